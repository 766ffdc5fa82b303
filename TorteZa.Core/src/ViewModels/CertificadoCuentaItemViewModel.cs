/*
 * Holds the bindable state of one account certificate entry: its type, identifiers, date, status,
 * accounts, signature flags and the download and detail actions. Every property except
 * UltimoDelMes stores its value through SetProperty. Two setters also fill a display string:
 * TipoCertificado fills TipoCertificadoStr and FechaOpercion fills FechaStr. Each of the two
 * commands is assigned from outside and is typed to take this item as its parameter.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas;
using MvvmCross.Commands;
using System;

namespace TorteZa.Core.ViewModels
{
    public class CertificadoCuentaItemViewModel : ParcialBaseViewModel
    {
        #region DESCARGAR CERTIFICADO
        private bool _DescargarVisible;
        public bool DescargarVisible
        {
            get => _DescargarVisible;
            set => SetProperty(ref _DescargarVisible, value);
        }

        /// <summary>
        /// Typed to receive a CertificadoCuentaItemViewModel, so the handler can be given the entry
        /// being downloaded.
        /// </summary>
        private IMvxAsyncCommand<CertificadoCuentaItemViewModel> _DescargarCommand;
        public IMvxAsyncCommand<CertificadoCuentaItemViewModel> DescargarCommand
        {
            get => _DescargarCommand;
            set => SetProperty(ref _DescargarCommand, value);
        }

        private string _DescargarTitle;
        public string DescargarTitle
        {
            get => _DescargarTitle;
            set => SetProperty(ref _DescargarTitle, value);
        }

        /// <summary>
        /// Kept apart from DescargarVisible, so whether the entry has been downloaded and whether
        /// the download action is shown are two separate values.
        /// </summary>
        private bool _Descargado;
        public bool Descargado
        {
            get => _Descargado;
            set => SetProperty(ref _Descargado, value);
        }
        #endregion

        #region CERTIFICADO INFO
        private TipoCertificadoEnum _TipoCertificado;
        public TipoCertificadoEnum TipoCertificado
        {
            get => _TipoCertificado;
            // The display text is rebuilt on every assignment, even when SetProperty finds the
            // value unchanged, so assigning TipoCertificadoStr directly is overwritten the next
            // time this is set.
            set
            {
                SetProperty(ref _TipoCertificado, value);
                // The enum is formatted with ToString, so a defined member contributes its name
                // and an undefined numeric value contributes the number.
                TipoCertificadoStr = $"Certificado de {value}";
            }
        }

        private string _tipoCertificadoStr;
        public string TipoCertificadoStr
        {
            get => _tipoCertificadoStr;
            set => SetProperty(ref _tipoCertificadoStr, value);
        }

        private string _IdCertificado;
        public string IdCertificado
        {
            get => _IdCertificado;
            set => SetProperty(ref _IdCertificado, value);
        }

        private Guid _IdOperacion;
        public Guid IdOperacion
        {
            get => _IdOperacion;
            set => SetProperty(ref _IdOperacion, value);
        }

        private DateTime _FechaOpercion;
        public DateTime FechaOpercion
        {
            get => _FechaOpercion;
            // FechaStr is always recomputed from the new value, so it only follows this property
            // when the date is set through here.
            set
            {
                SetProperty(ref _FechaOpercion, value);
                // Day and month are zero-padded to two digits and the year has four, but "/" is
                // the current culture's date separator, so the text can differ between cultures.
                FechaStr = value.ToString("dd/MM/yyyy");
            }
        }

        private string _FechaStr;
        public string FechaStr
        {
            get => _FechaStr;
            set => SetProperty(ref _FechaStr, value);
        }

        private bool _mostrarFecha;
        public bool MostrarFecha
        {
            get => _mostrarFecha;
            set => SetProperty(ref _mostrarFecha, value);
        }

        /// <summary>
        /// An auto-property with no SetProperty call, so changing it after binding raises no change
        /// notification.
        /// </summary>
        public bool UltimoDelMes { get; set; }

        private EstadosOperacionCertificadosDto _Estado;
        public EstadosOperacionCertificadosDto Estado
        {
            get => _Estado;
            set => SetProperty(ref _Estado, value);
        }

        private string _EstadoStr;
        public string EstadoStr
        {
            get => _EstadoStr;
            set => SetProperty(ref _EstadoStr, value);
        }

        private string _Cuenta;
        public string Cuenta
        {
            get => _Cuenta;
            set => SetProperty(ref _Cuenta, value);
        }

        private string _CuentaCargo;
        public string CuentaCargo
        {
            get => _CuentaCargo;
            set => SetProperty(ref _CuentaCargo, value);
        }

        private bool _IsFirmaUsuarioPendiente;
        public bool IsFirmaUsuarioPendiente
        {
            get => _IsFirmaUsuarioPendiente;
            set => SetProperty(ref _IsFirmaUsuarioPendiente, value);
        }

        private string _TipoOperacionFirma;
        public string TipoOperacionFirma
        {
            get => _TipoOperacionFirma;
            set => SetProperty(ref _TipoOperacionFirma, value);
        }

        /// <summary>
        /// Like DescargarCommand, typed to take the entry itself as the command parameter.
        /// </summary>
        private IMvxAsyncCommand<CertificadoCuentaItemViewModel> _VerDetalleCommand;
        public IMvxAsyncCommand<CertificadoCuentaItemViewModel> VerDetalleCommand
        {
            get => _VerDetalleCommand;
            set => SetProperty(ref _VerDetalleCommand, value);
        }

        private string _VerDetalleTitle;
        public string VerDetalleTitle
        {
            get => _VerDetalleTitle;
            set => SetProperty(ref _VerDetalleTitle, value);
        }
        #endregion
    }
}
