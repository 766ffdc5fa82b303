/*
 * Builds the general-data screen for one fund found by the fund search. Initialize reads the fund
 * item from the navigation arguments, turns its fields into display strings on bindable
 * properties, and then records a page view. Missing optional values show as "--", and percentages
 * get a " %" suffix. The refund-commission text joins the base rate, one line per tier and any
 * exemption dates. Errors go to HandleTalvotixError, and IsBusy is cleared at the end.
 * CerrarCommand closes the screen through the navigation service.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using TorteZa.Core.Services.AdobeAnalyticsService;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Navigation arguments for this screen; Initialize reads only Fondo from them, plus Flat for
    /// analytics.
    /// </summary>
    public class BuscadorFondosDatosGeneralesViewModelArgs : BaseViewModelArgs
    {
        /// <summary>
        /// May be null, in which case Initialize leaves every display property at its default but
        /// still records the page view.
        /// </summary>
        public FondoItemViewModel Fondo { get; set; }
    }

    public class BuscadorFondosDatosGeneralesViewModel : BaseViewModel<BuscadorFondosDatosGeneralesViewModelArgs>
    {
        /// <summary>
        /// Placeholder shown for the subscription amount and the returns when the source value is
        /// null.
        /// </summary>
        private string noData = "--";
        /// <summary>
        /// Backing field for CerrarCommand, created on first access.
        /// </summary>
        private IMvxAsyncCommand _cerrarCommand;
        public BuscadorFondosDatosGeneralesViewModel()
        { }

        /// <summary>
        /// Fills the display properties from InputParameter.Fondo and records the page view. Any
        /// exception is passed to HandleTalvotixError, and IsBusy is cleared in every case by the
        /// finally block.
        /// </summary>
        public override async Task Initialize()
        {
            // Awaited before the try, so a failure here is not passed to HandleTalvotixError and
            // IsBusy is never set.
            await base.Initialize();

            try
            {
                // Set inside the try so that the finally block always resets it, even when mapping
                // throws.
                IsBusy = true;

                // If InputParameter itself is null this access throws, and the catch below handles
                // it.
                FondoItemViewModel fondo = InputParameter.Fondo;
                if (fondo != null)
                {
                    Nombre = fondo.Nombre;
                    CodigoISIN = fondo.CodigoISIN;
                    CategoriaGama = fondo.Familia;
                    ValorLiquidativo = fondo.ValorLiquidativoStr;
                    Volatilidad = fondo.VolatilidadStr;
                    Fecha = fondo.FechaCotizacionStr;
                    // The amount uses its default ToString with no fixed decimals, so 1000 becomes
                    // "1000 €" and null becomes "--".
                    ImporteSuscripcion = fondo.ImporteMinimoSuscripcionInicial == null
                        ? $"{noData}"
                        : $"{fondo.ImporteMinimoSuscripcionInicial} €";

                    // With no refund commission the text falls back to a fixed zero "resto" label;
                    // otherwise two decimals in the current culture, e.g. 1.5 gives "1.50 %" or
                    // "1,50 %".
                    string txtComision = fondo.ComisionReembolso == null
                        ? "0,00 % resto"
                        : $"{fondo.ComisionReembolso.Value.ToString("N2")} %";
                    string txtTramosComision = string.Empty;
                    // Tiers are listed only when a base refund commission exists and the tier list
                    // is non-empty, so a null commission hides any tiers.
                    if (fondo.ComisionReembolso != null && fondo.TramosComisionRembolso != null && fondo.TramosComisionRembolso.Any())
                        foreach (TramoComisionRembolso tramo in fondo.TramosComisionRembolso)
                        {
                            string txtComisionTramo = string.Empty;
                            // A tier whose maximum day count equals 99999 or 0 is labelled
                            // "resto"; any other count is shown as "hasta N días".
                            if (tramo.DiasMaximoCobrarComision == 99999M || tramo.DiasMaximoCobrarComision == 0)
                                txtComisionTramo = $"resto";
                            else
                                txtComisionTramo = $"hasta {tramo.DiasMaximoCobrarComision} días";
                            // Each tier starts with a newline, so tiers of 2 % up to 365 days and
                            // 0 % with 99999 days add "\n2.00 % hasta 365 días\n0.00 % resto"
                            // after the base rate.
                            txtTramosComision = $"{txtTramosComision}" + $"\n{tramo.PorcentajeComision.ToString("N2")} % {txtComisionTramo}";
                        }
                    string txtExcepcion = string.Empty;
                    string txtExcepcionHasta = string.Empty;

                    // The start date opens a new line as "Excepción dd/MM/yyyy"; with no start
                    // date this part stays empty.
                    if (fondo != null)
                        if (fondo.FechaDesdeExencionDeComisionReembolso.HasValue)
                            if (fondo.FechaDesdeExencionDeComisionReembolso.HasValue )
                                txtExcepcion = $"\nExcepción " + fondo?.FechaDesdeExencionDeComisionReembolso.Value.ToString("dd/MM/yyyy");
                    // The end date gives "al dd/MM/yyyy" with no newline, so on its own it follows
                    // the last tier on the same line.
                    if (fondo != null)
                        if (fondo.FechaHastaExencionDeComisionReembolso.HasValue)
                            if (fondo.FechaHastaExencionDeComisionReembolso.HasValue)
                                txtExcepcionHasta = $"al " + fondo?.FechaHastaExencionDeComisionReembolso.Value.ToString("dd/MM/yyyy");

                    // The space between the two exemption parts is always inserted, so with
                    // neither date the text ends in a single space.
                    ComisionReembolso = $"{txtComision}{txtTramosComision}{txtExcepcion} {txtExcepcionHasta}";

                    // Both commissions are formatted with two decimals unconditionally, so they
                    // never show the "--" placeholder.
                    ComisionSuscripcion = $"{fondo.ComisionSuscripcion.ToString("N2")} %";
                    ComisionCustodia = $"{fondo.ComisionCustodia.ToString("N2")} %";
                    // Recurring costs and time horizon are copied as given, with no placeholder or
                    // suffix added.
                    GastosRecurrentes = fondo.PorcentajeCostesRecurrentes;
                    HorizonteTemporal = fondo.HorizonteTemporalStr;
                    Sostenible = fondo.Sostenible;
                    VolatilidadInferior3Anios = fondo.VolatilidadInferior3Anios;

                    IsCambioPoliticaInversora = fondo.IsCambioPoliticaInversora;

                    // Each current return shows "--" when the value or DatosRentabilidadActual is
                    // null; otherwise the value's default text followed by " %".
                    RentabilidadSimple1Mes = fondo?.DatosRentabilidadActual?.Rentabilidad1Mes != null ? $"{fondo?.DatosRentabilidadActual?.Rentabilidad1Mes} %" : noData;
                    RentabilidadSimple3Mes = fondo?.DatosRentabilidadActual?.Rentabilidad3Meses != null ? $"{fondo?.DatosRentabilidadActual?.Rentabilidad3Meses} %" : noData;
                    RentabilidadSimpleActual = fondo?.DatosRentabilidadActual?.RentabilidadActual != null ? $"{fondo?.DatosRentabilidadActual?.RentabilidadActual} %" : noData;
                    RentabilidadSimple12Meses = fondo?.DatosRentabilidadActual?.Rentabilidad12Meses != null ? $"{fondo?.DatosRentabilidadActual?.Rentabilidad12Meses} %" : noData;
                    RentabilidadTae3Anios = fondo?.DatosRentabilidadActual?.RentabilidadTae3Anios != null ? $"{fondo?.DatosRentabilidadActual?.RentabilidadTae3Anios} %" : noData;
                    RentabilidadTae5Anios = fondo?.DatosRentabilidadActual?.RentabilidadTae5Anios != null ? $"{fondo?.DatosRentabilidadActual?.RentabilidadTae5Anios} %" : noData;

                    // The localized "RentabilidadTae" text is used as a format with the year in
                    // place of {0}; in year N the five labels get N-1 down to N-5.
                    RentabilidadTaeAnioAnteriorStr = string.Format(GetLocalizedText("RentabilidadTae"), DateTime.Now.Year - 1);
                    RentabilidadTae2AnioStr = string.Format(GetLocalizedText("RentabilidadTae"), DateTime.Now.Year - 2);
                    RentabilidadTae3AnioStr = string.Format(GetLocalizedText("RentabilidadTae"), DateTime.Now.Year - 3);
                    RentabilidadTae4AnioStr = string.Format(GetLocalizedText("RentabilidadTae"), DateTime.Now.Year - 4);
                    RentabilidadTae5AnioStr = string.Format(GetLocalizedText("RentabilidadTae"), DateTime.Now.Year - 5);

                    // RentabilidadTae1Anio feeds the previous-year value, pairing with
                    // RentabilidadTaeAnioAnteriorStr; each historical value falls back to "--"
                    // when it or DatosHistoricos is null.
                    RentabilidadTaeAnioAnterior = fondo?.DatosHistoricos?.RentabilidadTae1Anio != null ? $"{fondo?.DatosHistoricos?.RentabilidadTae1Anio} %" : noData;
                    RentabilidadTae2Anio = fondo?.DatosHistoricos?.RentabilidadTae2Anio != null ? $"{fondo?.DatosHistoricos?.RentabilidadTae2Anio} %" : noData;
                    RentabilidadTae3Anio = fondo?.DatosHistoricos?.RentabilidadTae3Anio != null ? $"{fondo?.DatosHistoricos?.RentabilidadTae3Anio} %" : noData;
                    RentabilidadTae4Anio = fondo?.DatosHistoricos?.RentabilidadTae4Anio != null ? $"{fondo?.DatosHistoricos?.RentabilidadTae4Anio} %" : noData;
                    RentabilidadTae5Anio = fondo?.DatosHistoricos?.RentabilidadTae5Anio != null ? $"{fondo?.DatosHistoricos?.RentabilidadTae5Anio} %" : noData;
                }

                // Runs after mapping, even when Fondo is null, and inside the try so a tracking
                // failure also reaches HandleTalvotixError.
                DatosGeneralesFondoAdobe();
            }
            catch (Exception ex)
            {
                // Passes true as the second argument, unlike the close handler, which uses the
                // single-argument call.
                await HandleTalvotixError(ex, true);
            }
            finally { IsBusy = false; }
        }

        /// <summary>
        /// The command is created once and cached in _cerrarCommand, so every binding gets the same
        /// instance.
        /// </summary>
        public IMvxAsyncCommand CerrarCommand
            => _cerrarCommand ?? (_cerrarCommand = new MvxAsyncCommand(async () => await ExecuteCerrarCommand()));

        /// <summary>
        /// Closes this screen. If the close fails, the error goes to HandleTalvotixError rather
        /// than to the caller.
        /// </summary>
        private async Task ExecuteCerrarCommand()
        {
            try
            {
                // Asks the navigation service to close this view model; any exception is handled
                // below instead of reaching the command.
                await _navigationService.Close(this);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private string datosGeneralesFondo;
        /// <summary>
        /// Like every bindable property in this class, the setter goes through SetProperty, which
        /// stores the value and notifies bindings only when it changes.
        /// </summary>
        public string DatosGeneralesFondo
        {
            get => datosGeneralesFondo;
            set => SetProperty(ref datosGeneralesFondo, value);
        }

        private string nombre;
        public string Nombre
        {
            get => nombre;
            set => SetProperty(ref nombre, value);
        }

        private string codigoISIN;
        public string CodigoISIN
        {
            get => codigoISIN;
            set => SetProperty(ref codigoISIN, value);
        }

        private string categoriaGama;
        public string CategoriaGama
        {
            get => categoriaGama;
            set => SetProperty(ref categoriaGama, value);
        }
        private string valorLiquidativo;
        public string ValorLiquidativo
        {
            get => valorLiquidativo;
            set => SetProperty(ref valorLiquidativo, value);
        }
        private string volatilidad;
        public string Volatilidad
        {
            get => volatilidad;
            set => SetProperty(ref volatilidad, value);
        }
        private string fecha;
        public string Fecha
        {
            get => fecha;
            set => SetProperty(ref fecha, value);
        }
        private string importeSuscripcion;
        public string ImporteSuscripcion
        {
            get => importeSuscripcion;
            set => SetProperty(ref importeSuscripcion, value);
        }
        private string comisionReembolso;
        public string ComisionReembolso
        {
            get => comisionReembolso;
            set => SetProperty(ref comisionReembolso, value);
        }
        private string comisionSuscripcion;
        public string ComisionSuscripcion
        {
            get => comisionSuscripcion;
            set => SetProperty(ref comisionSuscripcion, value);
        }

        private string comisionCustodia;
        public string ComisionCustodia
        {
            get => comisionCustodia;
            set => SetProperty(ref comisionCustodia, value);
        }

        private string _gastosRecurrentes;
        public string GastosRecurrentes
        {
            get => _gastosRecurrentes;
            set => SetProperty(ref _gastosRecurrentes, value);
        }

        private string _HorizonteTemporal;
        public string HorizonteTemporal
        {
            get => _HorizonteTemporal;
            set => SetProperty(ref _HorizonteTemporal, value);
        }

        /// <summary>
        /// Copied directly from the fund item as a flag, with no text formatting.
        /// </summary>
        private bool _Sostenible;
        public bool Sostenible
        {
            get => _Sostenible;
            set => SetProperty(ref _Sostenible, value);
        }

        /// <summary>
        /// The six current-return properties hold ready-to-show text, either "value %" or "--".
        /// </summary>
        private string _RentabilidadSimple1Mes;
        public string RentabilidadSimple1Mes
        {
            get => _RentabilidadSimple1Mes;
            set => SetProperty(ref _RentabilidadSimple1Mes, value);
        }

        private string _RentabilidadSimple3Mes;
        public string RentabilidadSimple3Mes
        {
            get => _RentabilidadSimple3Mes;
            set => SetProperty(ref _RentabilidadSimple3Mes, value);
        }

        private string _RentabilidadSimpleActual;
        public string RentabilidadSimpleActual
        {
            get => _RentabilidadSimpleActual;
            set => SetProperty(ref _RentabilidadSimpleActual, value);
        }

        private string _RentabilidadSimple12Meses;
        public string RentabilidadSimple12Meses
        {
            get => _RentabilidadSimple12Meses;
            set => SetProperty(ref _RentabilidadSimple12Meses, value);
        }

        private string _RentabilidadTae3Anios;
        public string RentabilidadTae3Anios
        {
            get => _RentabilidadTae3Anios;
            set => SetProperty(ref _RentabilidadTae3Anios, value);
        }

        private string _RentabilidadTae5Anios;
        public string RentabilidadTae5Anios
        {
            get => _RentabilidadTae5Anios;
            set => SetProperty(ref _RentabilidadTae5Anios, value);
        }

        /// <summary>
        /// The five Str properties hold year labels built from the current date, not returns; each
        /// pairs with the value property of the same year.
        /// </summary>
        private string _RentabilidadTaeAnioAnteriorStr;
        public string RentabilidadTaeAnioAnteriorStr
        {
            get => _RentabilidadTaeAnioAnteriorStr;
            set => SetProperty(ref _RentabilidadTaeAnioAnteriorStr, value);
        }

        private string _RentabilidadTae2AnioStr;
        public string RentabilidadTae2AnioStr
        {
            get => _RentabilidadTae2AnioStr;
            set => SetProperty(ref _RentabilidadTae2AnioStr, value);
        }

        private string _RentabilidadTae3AnioStr;
        public string RentabilidadTae3AnioStr
        {
            get => _RentabilidadTae3AnioStr;
            set => SetProperty(ref _RentabilidadTae3AnioStr, value);
        }

        private string _RentabilidadTae4AnioStr;
        public string RentabilidadTae4AnioStr
        {
            get => _RentabilidadTae4AnioStr;
            set => SetProperty(ref _RentabilidadTae4AnioStr, value);
        }

        private string _RentabilidadTae5AnioStr;
        public string RentabilidadTae5AnioStr
        {
            get => _RentabilidadTae5AnioStr;
            set => SetProperty(ref _RentabilidadTae5AnioStr, value);
        }

        /// <summary>
        /// Shown next to RentabilidadTaeAnioAnteriorStr, though its value comes from the fund's
        /// RentabilidadTae1Anio.
        /// </summary>
        private string _RentabilidadTaeAnioAnterior;
        public string RentabilidadTaeAnioAnterior
        {
            get => _RentabilidadTaeAnioAnterior;
            set => SetProperty(ref _RentabilidadTaeAnioAnterior, value);
        }

        private string _RentabilidadTae2Anio;
        public string RentabilidadTae2Anio
        {
            get => _RentabilidadTae2Anio;
            set => SetProperty(ref _RentabilidadTae2Anio, value);
        }

        private string _RentabilidadTae3Anio;
        public string RentabilidadTae3Anio
        {
            get => _RentabilidadTae3Anio;
            set => SetProperty(ref _RentabilidadTae3Anio, value);
        }

        private string _RentabilidadTae4Anio;
        public string RentabilidadTae4Anio
        {
            get => _RentabilidadTae4Anio;
            set => SetProperty(ref _RentabilidadTae4Anio, value);
        }

        private string _RentabilidadTae5Anio;
        public string RentabilidadTae5Anio
        {
            get => _RentabilidadTae5Anio;
            set => SetProperty(ref _RentabilidadTae5Anio, value);
        }

        /// <summary>
        /// Flag copied directly from the fund item during Initialize.
        /// </summary>
        private bool _volatilidadInferior3Anios;

        public bool VolatilidadInferior3Anios
        {
            get { return _volatilidadInferior3Anios; }
            set { SetProperty(ref _volatilidadInferior3Anios, value); }
        }
        /// <summary>
        /// Set from the fund item's flag of the same name; nothing else in this class changes it.
        /// </summary>
        private bool isCambioPoliticaInversora;

        public bool IsCambioPoliticaInversora
        {
            get { return isCambioPoliticaInversora; }
            set { SetProperty(ref isCambioPoliticaInversora, value); }
        }

        /// <summary>
        /// Tags the page view with the fund section, search, the origin from InputParameter.Flat
        /// when present, product type and process type, then sends it through TrackState.
        /// </summary>
        private void DatosGeneralesFondoAdobe()
        {
            DataLayerBuilder _dataLayerBuilder = new DataLayerBuilder()
                .WithSubsections("fondos", "buscador", InputParameter?.Flat?.ProcessOrigin, "datos del fondo", "", "")
                .WithProductType("fondos")
                .WithProcessType("operativa cliente");

            TrackState(_dataLayerBuilder.Build());
        }
    }
}
