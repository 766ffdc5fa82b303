/*
 * Holds one account's display and transfer data as bindable properties for a list item. Nearly
 * every property is a get/set pair over its own private field, with writes going through
 * SetProperty. The exceptions are NumCuentaAlias, which is computed on read, and the two
 * auto-properties with internal setters. Apart from NumCuentaAlias, no property reads another's
 * field. Related values such as Alias and AliasStr, or Disponible and DisponibleStr, must
 * therefore be set separately by whoever fills the item.
 */
using TorteZa.Core.Converters;
using TorteZa.Core.Models;
using System;

namespace TorteZa.Core.ViewModels
{
    public class CuentaItemViewModel : ParcialBaseViewModel
    {
        /// <summary>
        /// Backing fields for the properties below; the underscore-prefixed ones follow the same
        /// one-field-per-property pattern despite their different naming.
        /// </summary>
        private string alias;
        private bool isSelected;
        private string iban;
        private string ibanFormateado;
        private string codigoMoneda;
        private string simboloMoneda;
        private AmountViewModel saldoCapital;
        private string idInternoCuenta;
        private string idBanco;
        private string numCuenta;
        private bool _EsCuentaCredito;
        private string _BIC;
        private TipoProducto _Tipo;
        private string _NombreBeneficiario;
        private bool _AgregarAgenda;
        private bool _IsInternacional;
        private string _PaisDestinatario;
        private string _NombreEntidad;
        private string _PoblacionDestinatario;
        private bool _IsDestinoAgenda;
        private bool _EsProductoPropio;
        private bool _EsPropia;
        private string _Plastico;
        
        public string Alias
        {
            get => alias;
            set => SetProperty(ref alias, value);
        }

        /// <summary>
        /// Per-item selection state; nothing in this class reads it or changes it on its own.
        /// </summary>
        public bool IsSelected
        {
            get => isSelected;
            set => SetProperty(ref isSelected, value);
        }

        public string Iban
        {
            get => iban;
            set => SetProperty(ref iban, value);
        }

        public string IbanFormateado
        {
            get => ibanFormateado;
            set => SetProperty(ref ibanFormateado, value);
        }

        public string CodigoMoneda
        {
            get => codigoMoneda;
            set => SetProperty(ref codigoMoneda, value);
        }

        public string SimboloMoneda
        {
            get => simboloMoneda;
            set => SetProperty(ref simboloMoneda, value);
        }

        public AmountViewModel SaldoCapital
        {
            get => saldoCapital;
            set => SetProperty(ref saldoCapital, value);
        }

        public string IdInternoCuenta
        {
            get => idInternoCuenta;
            set => SetProperty(ref idInternoCuenta, value);
        }

        public string IdBanco
        {
            get => idBanco;
            set => SetProperty(ref idBanco, value);
        }

        public string NumCuenta
        {
            get => numCuenta;
            set => SetProperty(ref numCuenta, value);
        }

        public bool EsCuentaCredito
        {
            get => _EsCuentaCredito;
            set => SetProperty(ref _EsCuentaCredito, value);
        }

        /// <summary>
        /// Has no field or setter, so each read rebuilds it by passing NumCuenta through
        /// OfuscarNumero and appending " - " and Alias. String concatenation treats a null Alias as
        /// empty, so an item without alias reads as the masked number followed by " - ". Setting
        /// NumCuenta or Alias does not itself notify this property.
        /// </summary>
        public string NumCuentaAlias
        {
            get
            {
                return StringToShortOfuscadoCuentaConverter.OfuscarNumero(NumCuenta) + " - " + Alias;
            }
        }

        public string BIC
        {
            get => _BIC;
            set => SetProperty(ref _BIC, value);
        }

        public TipoProducto Tipo
        {
            get => _Tipo;
            set => SetProperty(ref _Tipo, value);
        }

        public string NombreBeneficiario
        {
            get => _NombreBeneficiario;
            set => SetProperty(ref _NombreBeneficiario, value);
        }

        public bool AgregarAgenda
        {
            get => _AgregarAgenda;
            set => SetProperty(ref _AgregarAgenda, value);
        }

        /// <summary>
        /// Stored in the _IsInternacional field, which has no other accessor, so reading or writing
        /// EsIbanSepa is the only way to reach that field.
        /// </summary>
        public bool EsIbanSepa
        {
            get => this._IsInternacional;
            set => SetProperty(ref _IsInternacional, value);
        }

        public string PaisDestinatario
        {
            get => this._PaisDestinatario;
            set => SetProperty(ref _PaisDestinatario, value);
        }

        public string NombreEntidad
        {
            get => this._NombreEntidad;
            set => SetProperty(ref _NombreEntidad, value);
        }

        public string PoblacionDestinatario
        {
            get => this._PoblacionDestinatario;
            set => SetProperty(ref _PoblacionDestinatario, value);
        }

        public bool IsDestinoAgenda
        {
            get => this._IsDestinoAgenda;
            set => SetProperty(ref _IsDestinoAgenda, value);
        }

        public bool EsProductoPropio
        {
            get => _EsProductoPropio;
            set => SetProperty(ref _EsProductoPropio, value);
        }

        public bool EsPropia
        {
            get => _EsPropia;

            set => SetProperty(ref _EsPropia, value);
        }

        public string Plastico
        {
            get => this._Plastico;
            set => SetProperty(ref _Plastico, value);
        }

        /// <summary>
        /// Auto-properties with internal setters: only code in this assembly can change them, and
        /// their setters do not call SetProperty as the others do.
        /// </summary>
        public bool IsCuentasYTarjetas { get; internal set; }

        public bool IsNuevoDestinatario { get; internal set; }
        
        /// <summary>
        /// Second group of backing fields; like the first, each belongs to exactly one property
        /// below and is written only through SetProperty.
        /// </summary>
        private AmountViewModel disponible;
        private DateTime fechaApertura;
        private string importeDiscreto;
        private string aliasStr;
        private bool _esCuentaConfianza;
        private string disponibleStr;

        /// <summary>
        /// Disponible and DisponibleStr are separate stores; setting one leaves the other
        /// unchanged, so a caller showing both must keep them consistent itself.
        /// </summary>
        public AmountViewModel Disponible
        {
            get => this.disponible;
            set => this.SetProperty(ref this.disponible, value);
        }
        /// <summary>
        /// DateTime is a value type, so an item whose opening date was never set reports
        /// DateTime.MinValue rather than null.
        /// </summary>
        public DateTime FechaApertura
        {
            get => this.fechaApertura;
            set => this.SetProperty(ref this.fechaApertura, value);
        }

        /// <summary>
        /// Independent string; no property here derives it from SaldoCapital or Disponible.
        /// </summary>
        public string ImporteDiscreto
        {
            get => this.importeDiscreto;
            set => this.SetProperty(ref this.importeDiscreto, value);
        }

        /// <summary>
        /// Kept apart from Alias; NumCuentaAlias reads Alias only, so AliasStr has no effect on it.
        /// </summary>
        public string AliasStr
        {
            get => this.aliasStr;
            set => this.SetProperty(ref this.aliasStr, value);
        }

        public bool EsCuentaConfianza
        {
            get => this._esCuentaConfianza;
            set => this.SetProperty(ref this._esCuentaConfianza, value);
        }

        public string DisponibleStr
        {
            get => this.disponibleStr;
            set => this.SetProperty(ref this.disponibleStr, value);
        }
    }
}
