/*
 * Shows the terms of deferring one card purchase before it is signed. Initialize copies the card
 * number, the movement's amount, merchant and date, and the financing data from the arguments into
 * bindable properties. It also turns each installment into a formatted date and a euro amount. The
 * setters of Plazo, TipoInteres and TAE build PlazoStr, TipoInteresStr and TAEStr, so assigning
 * the number is what keeps the matching text up to date. AplazarComprasCommand passes the card,
 * movement and month count unchanged to the signing screen.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Financiacion;
using TorteZa.Core.ViewModels.Tarjetas.AplazarCompra.Parcial;
using MvvmCross.Commands;
using System;
using System.Collections.Generic;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Input for the detail step. It carries the same three values as the signing and summary
    /// arguments, and the detail step forwards them unchanged.
    /// </summary>
    public class AplazarCompraTarjetaDetalleViewModelArgs : BaseViewModelArgs
    {
        public TarjetasItemViewModel TarjetaSeleccionada { get; set; }
        public MovimientoAplazadoItemViewModel MovimientoAplazado { get; set; }
        /// <summary>
        /// Number of months the purchase is deferred. It is a double and is rounded only for
        /// display, in Plazo's setter.
        /// </summary>
        public double MesesAplazamiento { get; set; }
    }
    public class AplazarCompraTarjetaDetalleViewModel : BaseReturnableWizardViewModel<AplazarCompraTarjetaDetalleViewModelArgs>
    {
        public AplazarCompraTarjetaDetalleViewModel() : base()
        {
        }

        /// <summary>
        /// False here, as in the signing step; the confirmation and error steps set it to true.
        /// </summary>
        protected override bool IsNonReturnableCheckpoint => false;
        public override bool UsarAspaParaCancelar => true;


        private AmountViewModel _importe;
        private string _numeroTarjeta;
        private string _concepto;
        private string _fechaOperacion;
        private string _ConceptoMovimientoAplazado;
        private AmountViewModel _importeMovimientoAplazado;
        private string _fechaOperacionMovimientoAplazado;

        private AmountViewModel _importeFinanciacion;
        private double _Plazo;
        private string _PlazoStr;
        private Nullable<decimal> _tipoInteres;
        private string _tipoInteresStr;
        private Nullable<decimal> _TAE;
        private string _tAEStr;

        /// <summary>
        /// Starts as an empty list, so the view has a non-null source before Initialize replaces
        /// it.
        /// </summary>
        List<VencimientoItemModel> _Vencimientos = new List<VencimientoItemModel>();


        private IMvxCommand _aplazarComprasCommand;

        //## AVISO: INDEPENDIENTEMENTE DE UTILIZAR LIFECYCLE U OTROS MÉTODOS DE INICIALIZAR, MANTENER ESTE CÓDIGO PARA QUE SE EJECUTE EL METODO INITIALIZE DE LA CLASE BASE

        public async override System.Threading.Tasks.Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");

                // Importe and ImporteMovimientoAplazado are both filled from the movement's
                // Importe.
                Importe = InputParameter?.MovimientoAplazado?.Importe;
                NumeroTarjeta = InputParameter?.TarjetaSeleccionada?.Numero;
                // Concepto is a fixed localized text and is not taken from the movement.
                Concepto = GetLocalizedText("ConceptoDescripcion");
                // The operation date is today, using the current culture's abbreviated month. Any
                // dots in the abbreviation are removed and the result is lowercased, so an
                // abbreviation written "Ene." shows as "ene".
                FechaOperacion = DateTime.Now.ToString("dd/MMM/yyyy").Replace(".", "").ToLower();
                ConceptoMovimientoAplazado = InputParameter?.MovimientoAplazado?.Establecimiento;
                ImporteMovimientoAplazado = InputParameter?.MovimientoAplazado?.Importe;
                FechaOperacionMovimientoAplazado = InputParameter?.MovimientoAplazado?.FechaOperacionStr;

                var datosOperacionFinanciada = InputParameter?.MovimientoAplazado?.DatosOperacionFinanciada;

                ImporteFinanciacion = new AmountViewModel(Convert.ToDouble(datosOperacionFinanciada?.Interes), "€");
                // Assigning Plazo also fills PlazoStr through its setter; TipoInteres and TAE
                // below do the same for their strings.
                Plazo = InputParameter.MesesAplazamiento;
                TipoInteres = datosOperacionFinanciada?.TipoInteres;
                TAE = datosOperacionFinanciada?.TasaAnualEquivalente;

                // The list is built apart and assigned whole, because adding to an existing List
                // raises no change notification.
                List<VencimientoItemModel> _lstVencimientos = new List<VencimientoItemModel>();
                // When Plazos is null, no rows are added and Vencimientos becomes an empty list.
                if (datosOperacionFinanciada.Plazos != null)
                {
                    foreach (PlazoFinanciacion plazoFinanciacion in datosOperacionFinanciada.Plazos)
                    {
                        // Each installment date uses the same format and cleanup as
                        // FechaOperacion, and its amount is converted to double and tagged with €.
                        _lstVencimientos.Add(new VencimientoItemModel()
                        {
                            Fecha = plazoFinanciacion.Fecha.ToString("dd/MMM/yyyy").Replace(".", "").ToLower(),
                            Importe = new AmountViewModel(Convert.ToDouble(plazoFinanciacion.Importe), "€")
                        });
                    }
                }
                Vencimientos = _lstVencimientos;
            }
            catch (System.Exception exception)
            {
                await HandleTalvotixError(exception, true);
            }
            finally
            {
                IsBusy = false;
            }
        }
        public AmountViewModel Importe
        {
            get { return _importe; }
            set
            {
                SetProperty(ref _importe, value);
            }
        }
        public string NumeroTarjeta
        {
            get { return _numeroTarjeta; }
            set
            {
                SetProperty(ref _numeroTarjeta, value);
            }
        }
        public string Concepto
        {
            get { return _concepto; }
            set
            {
                SetProperty(ref _concepto, value);
            }
        }
        public string FechaOperacion
        {
            get { return _fechaOperacion; }
            set
            {
                SetProperty(ref _fechaOperacion, value);
            }
        }
        public string ConceptoMovimientoAplazado
        {
            get { return _ConceptoMovimientoAplazado; }
            set
            {
                SetProperty(ref _ConceptoMovimientoAplazado, value);
            }
        }
        public AmountViewModel ImporteMovimientoAplazado
        {
            get { return _importeMovimientoAplazado; }
            set
            {
                SetProperty(ref _importeMovimientoAplazado, value);
            }
        }
        public string FechaOperacionMovimientoAplazado
        {
            get { return _fechaOperacionMovimientoAplazado; }
            set
            {
                SetProperty(ref _fechaOperacionMovimientoAplazado, value);
            }
        }
        public AmountViewModel ImporteFinanciacion
        {
            get { return _importeFinanciacion; }
            set
            {
                SetProperty(ref _importeFinanciacion, value);
            }
        }
        public double Plazo
        {
            get { return _Plazo; }
            set
            {
                SetProperty(ref _Plazo, value);
                // Rounds only the number shown, and picks the plural text when the unrounded value
                // exceeds 1. For example, 3 gives "3 " plus Meses, 1 gives "1 " plus Mes, and 1.4
                // gives "1 " plus Meses. Math.Round uses banker's rounding, so 2.5 shows as 2.
                PlazoStr = Math.Round(value).ToString() + " " + (value > 1 ? GetLocalizedText("Meses") : GetLocalizedText("Mes"));
            }
        }
        public string PlazoStr
        {
            get { return _PlazoStr; }
            set
            {
                SetProperty(ref _PlazoStr, value);
            }
        }
        public Nullable<decimal> TipoInteres
        {
            get { return _tipoInteres; }
            set
            {
                SetProperty(ref _tipoInteres, value);
                // Rounds to two decimals and appends the localized NominalMes text with no space.
                // For example, 1.2345 becomes "1.23" followed by that text, written with the
                // current culture's decimal separator.
                TipoInteresStr = Math.Round((decimal)TipoInteres, 2).ToString() + GetLocalizedText("NominalMes");
            }
        }
        public string TipoInteresStr
        {
            get { return _tipoInteresStr; }
            set
            {
                SetProperty(ref _tipoInteresStr, value);
            }
        }
        public Nullable<decimal> TAE
        {
            get { return _TAE; }
            set
            {
                SetProperty(ref _TAE, value);
                // Same two-decimal rounding, with " %" appended; for example, 19.5678 shows as
                // "19.57 %".
                TAEStr = Math.Round((decimal)_TAE, 2).ToString() + " %";
            }
        }
        public string TAEStr
        {
            get { return _tAEStr; }
            set
            {
                SetProperty(ref _tAEStr, value);
            }
        }
        public List<VencimientoItemModel> Vencimientos
        {
            get { return _Vencimientos; }
            set
            {
                SetProperty(ref _Vencimientos, value);
            }
        }
        public IMvxCommand AplazarComprasCommand
        {
            get
            {
                // Exposed as IMvxCommand, but the instance built is an MvxAsyncCommand, created on
                // first read and then cached.
                _aplazarComprasCommand = _aplazarComprasCommand ?? new MvxAsyncCommand(async () => { await ExecuteAplazarComprasCommand(); }, () => { return CanExecuteAplazarComprasCommand(); });
                return _aplazarComprasCommand;
            }
        }

        /// <summary>
        /// Click en el botón de "Aplazar mis compras". 
        /// Navegación a la vista "Firma"
        /// </summary>
        private async System.Threading.Tasks.Task ExecuteAplazarComprasCommand()
        {
            try
            {
                // The signing step later starts the operation with
                // MovimientoAplazado.DatosOperacionFinanciada.IdOperacion, so the movement must
                // carry its financing data.
                AplazarCompraTarjetaFirmaViewModelArgs args = new AplazarCompraTarjetaFirmaViewModelArgs()
                {
                    TarjetaSeleccionada = InputParameter?.TarjetaSeleccionada,
                    MovimientoAplazado = InputParameter?.MovimientoAplazado,
                    MesesAplazamiento = InputParameter.MesesAplazamiento
                };

                await _navigationService.Navigate<AplazarCompraTarjetaFirmaViewModel, AplazarCompraTarjetaFirmaViewModelArgs>(args);
            }
            catch (System.Exception exception)
            {
                await HandleTalvotixError(exception);
            }
        }

        /// <summary>
        /// Indica si se puede ejecutar el comando de "Aplazar mis compras"
        /// </summary>
        private bool CanExecuteAplazarComprasCommand()
        {
            return true;
        }

    }

    /// <summary>
    /// One installment row: Fecha is already formatted for display, and Importe holds the amount
    /// with the € symbol.
    /// </summary>
    public class VencimientoItemModel
    {
        public string Fecha { get; set; }
        public AmountViewModel Importe { get; set; }

    }
}
