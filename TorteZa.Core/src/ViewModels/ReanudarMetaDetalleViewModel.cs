/*
 * Builds the read-only summary step of the "reanudar meta" wizard and then moves on to the signing
 * step. Initialize copies the goal passed in ReanudarMetaDetalleViewModelArgs into bindable
 * properties: titular, name, category, amount and status, plus one section for each saving method
 * attached to the goal (percentage of income, periodic transfer, card rounding). ConfirmarCommand
 * records an analytics state and then navigates to ReanudarMetaFirmaViewModel with the same Meta
 * and Flat. Every property notifies the view through SetProperty, so the screen fills in as
 * Initialize assigns values while IsBusy is set.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.Consulta;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas;
using MvvmCross.Commands;
using MvvmCross.Plugin.Messenger;
using TorteZa.Core.Converters;
using TorteZa.Core.Services;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Input for the summary step. Meta is the goal that Initialize reads; when it is null, the
    /// name, category, amount and all method sections stay null.
    /// </summary>
    public class ReanudarMetaDetalleViewModelArgs : BaseViewModelArgs
    {
        public MetaItemViewModel Meta { get; set; }
    }

    /// <summary>
    /// Wizard step typed on ReanudarMetaDetalleViewModelArgs, which it reads through
    /// InputParameter.
    /// </summary>
    public class ReanudarMetaDetalleViewModel : BaseWizardViewModel<ReanudarMetaDetalleViewModelArgs>
    {
        private IMvxAsyncCommand _confirmarCommand;
        private string titular;
        private string nombreObjetivo;
        private string nombreCategoria;
        private AmountViewModel importeAhorro;
        private string estado;
        /// <summary>
        /// Backing fields for the three saving-method sections. Each group is set only when
        /// Initialize finds that method, otherwise it stays null for the view.
        /// </summary>
        private string _TituloMetodosAhorro;
        private string _TituloAhorroPorcentual;
        private string _CuentaAsociadaPorcentual;
        private string _PorcentajePorcentual;
        private AmountViewModel _LimitePorcentual;
        private string fechaInicioAportacionPorcentual;
        private string _TituloAhorroPeriodico;
        private string _CuentaAsociadaPeriodico;
        private string periodicidadPeriodico;
        private AmountViewModel importePeriodico;
        private string fechaInicioAportacionPeriodico;
        private string _TituloAhorroRedondeo;
        private string _FactorMultiplicador;
        private string _TarjetasAsociadas;
        private string _FechaInicioAportacionRedondeo;
        /// <summary>
        /// Returns false so the bottom toolbar stays visible on this step.
        /// </summary>
        public override bool OcultarToolbarInferior => false;

        public ReanudarMetaDetalleViewModel()
        {
        }
        /// <summary>
        /// Loads the summary once. Any exception is routed to HandleTalvotixError and IsBusy is
        /// always cleared in finally.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                // IsBusy is raised before the first await below, so the busy state covers the
                // whole load.
                IsBusy = true;
                Title = GetLocalizedText("Title");
                await Task.Delay(1000);
                Titular = App.Usuario.NombreCompleto;
                NombreObjetivo = InputParameter?.Meta?.Nombre;
                NombreCategoria = InputParameter?.Meta?.NombreCategoria;
                ImporteAhorro = InputParameter?.Meta?.ImporteAhorro;
                // Estado is always the text of EstadoMeta.Activa and is not read from the goal.
                Estado = EstadoMeta.Activa.ToString();
                // aux counts how many method sections get filled; a count above one switches the
                // heading to the plural key.
                var aux = 0;
                // Only the first entry of each method list is shown; a null or empty list skips
                // that section.
                var metodoAhorro = InputParameter?.Meta?.MetodosAhorroAsociados?.AhorrosPorcentualesIngresos?.FirstOrDefault();
                if (metodoAhorro is not null)
                {
                    TituloMetodosAhorro = GetLocalizedText("Metodo");
                    TituloAhorroPorcentual = GetLocalizedText("AhorroPorcentual");
                    // Drops the first four characters of the IBAN before display.
                    CuentaAsociadaPorcentual = metodoAhorro.IbanCuentaOrigen.Substring(4);
                    PorcentajePorcentual = $"{metodoAhorro.Porcentaje} %";
                    // The limit and the amounts are converted to double and displayed with a euro
                    // sign.
                    LimitePorcentual = new AmountViewModel(Convert.ToDouble(metodoAhorro.LimiteAhorroMaximo), "€");
                    FechaInicioAportacionPorcentual = metodoAhorro.FechaInicio.ToString("dd/MM/yyyy");
                    aux++;
                }
                var metodoRetroProg = InputParameter?.Meta?.MetodosAhorroAsociados?.TransferenciasPeriodicas?.FirstOrDefault();
                if (metodoRetroProg is not null)
                {
                    TituloMetodosAhorro = GetLocalizedText("Metodo");
                    TituloAhorroPeriodico = GetLocalizedText("AhorroPeriodico");
                    CuentaAsociadaPeriodico = metodoRetroProg.CuentaOrigenCcc;
                    // A null Periodicidad gives an empty string, a value whose text is "Semanal"
                    // stays "Semanal", and any other value is displayed as "Mensual".
                    PeriodicidadPeriodico = metodoRetroProg.Periodicidad.HasValue ? (metodoRetroProg.Periodicidad.Value.ToString()== "Semanal" ? "Semanal" : "Mensual") : "";
                    ImportePeriodico = new AmountViewModel(Convert.ToDouble(metodoRetroProg.Importe), "€");
                    // FechaComienzo.Value throws when no start date is set; the catch below then
                    // reports it, and fields not yet assigned stay unset.
                    FechaInicioAportacionPeriodico = metodoRetroProg.FechaComienzo.Value.ToString("dd/MM/yyyy");
                    aux++;
                }
                var metodoRound = InputParameter?.Meta?.MetodosAhorroAsociados?.RedondeosTarjeta?.FirstOrDefault();
                if (metodoRound is not null)
                {
                    TituloMetodosAhorro = GetLocalizedText("Metodo");
                    TituloAhorroRedondeo = GetLocalizedText("AhorroRedondeo");
                    // The localized MultiplicarRedondeo text is used as a format string, and its
                    // first placeholder receives the factor formatted with N0, which groups digits
                    // and shows no decimals.
                    FactorMultiplicador = string.Format(GetLocalizedText("MultiplicarRedondeo"), metodoRound.FactorMultiplicador.ToString("N0"));
                    // Without cards, TarjetasAsociadas keeps its previous value, which is null on
                    // first load.
                    if (metodoRound?.PanTarjetasOrigen?.Any() == true)
                    {
                        var aux2 = string.Empty;
                        // Builds one line per card: each PAN goes through
                        // StringToShortOfuscadoTarjetaConverter.OfuscarNumero, and every entry
                        // except the last gets a trailing newline, so two cards A and B yield
                        // "A\nB".
                        foreach (var tarjeta in metodoRound?.PanTarjetasOrigen)
                        {
                            var index = metodoRound?.PanTarjetasOrigen.IndexOf(tarjeta);
                            if (index == metodoRound?.PanTarjetasOrigen.Count - 1)
                            {
                                aux2 += StringToShortOfuscadoTarjetaConverter.OfuscarNumero(tarjeta);
                            }
                            else
                            {
                                aux2 += $"{StringToShortOfuscadoTarjetaConverter.OfuscarNumero(tarjeta)}\n";
                            }
                        }
                        TarjetasAsociadas = aux2;
                    }
                    FechaInicioAportacionRedondeo = metodoRound.FechaComienzo.Value.ToString("dd/MM/yyyy");
                    aux++;
                }
                // Example: a percentage method plus a rounding method gives aux = 2, so the
                // heading becomes the Metodos text; a single method keeps Metodo, and none leaves
                // the heading null.
                if (aux > 1)
                {
                    TituloMetodosAhorro = GetLocalizedText("Metodos");
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, true, "Client Operation");
            }
            finally
            {
                IsBusy=false;
            }
        }

        public IMvxAsyncCommand ConfirmarCommand
        {
            get
            {
                // Created on first access and then reused. The false argument disallows concurrent
                // runs, so a second tap while navigation is pending does not start another one.
                _confirmarCommand = _confirmarCommand ?? new MvxAsyncCommand(
                    async () => await ExecuteContinuarCommand(), () => CanExecuteContinuarCommand(), false);
                return _confirmarCommand;
            }
        }

        private async Task ExecuteContinuarCommand()
        {
            try
            {
                // The analytics state is sent before navigating, so it is recorded even if the
                // navigation then fails.
                DetalleReanudarMetaAdobe();
                // Hands the same Meta and Flat on to the signing step; Flat is set on the args
                // through their base type.
                await _navigationService.Navigate<ReanudarMetaFirmaViewModel, ReanudarMetaFirmaViewModelArgs>(new ReanudarMetaFirmaViewModelArgs { Meta = this.InputParameter.Meta, Flat = InputParameter?.Flat });
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false);
            }
        }

        /// <summary>
        /// Always true, so this view model never disables the confirm action beyond the
        /// running-command guard.
        /// </summary>
        private bool CanExecuteContinuarCommand()
        {
            return true;
        }

        /// <summary>
        /// Returns null; this step reports its analytics through TrackState in
        /// DetalleReanudarMetaAdobe instead.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

        private void DetalleReanudarMetaAdobe()
        {
            // Describes the step as subsection "2 resumen orden", process step 2 of "reanudar
            // meta" with status "en curso", and event 2 keyed by the transaction id. Values taken
            // from Flat are passed as null when Flat is missing.
            TrackState(new AdobeAnalyticsService.DataLayerBuilder()
                .WithSubsections("mis finanzas", "mis metas", "reanudar meta"
                , "2 resumen orden")
                .WithProductName(InputParameter?.Flat?.ProductName).WithProductType("cuentas")
                .WithProductCode(InputParameter?.Flat?.ProductCode)
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .WithProcessStep("2").WithProcessType("operativa cliente")
                .WithProcessName("reanudar meta")
                .WithProcessStatus("en curso").WithProcessTerm(InputParameter?.Flat?.ProcessTerm)
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .WithEvent(2, InputParameter?.Flat?.TransactionId)
                .Build());
        }

        #region ' Properties '
        /// <summary>
        /// Each property stores its value through SetProperty, which notifies the bound view only
        /// when the value changes.
        /// </summary>
        public string Titular { get { return titular; } set { SetProperty(ref titular, value); } }
        public string NombreObjetivo { get { return nombreObjetivo; } set { SetProperty(ref nombreObjetivo, value); } }
        public string NombreCategoria { get { return nombreCategoria; } set { SetProperty(ref nombreCategoria, value); } }
        public AmountViewModel ImporteAhorro { get { return importeAhorro; } set { SetProperty(ref importeAhorro, value); } }
        public string Estado { get { return estado; } set { SetProperty(ref estado, value); } }
        public string TituloMetodosAhorro { get => _TituloMetodosAhorro; set => SetProperty(ref _TituloMetodosAhorro, value); }
        public string TituloAhorroPorcentual { get => _TituloAhorroPorcentual; set => SetProperty(ref _TituloAhorroPorcentual, value); }
        public string CuentaAsociadaPorcentual { get => _CuentaAsociadaPorcentual; set => SetProperty(ref _CuentaAsociadaPorcentual, value); }
        public string PorcentajePorcentual { get => _PorcentajePorcentual; set => SetProperty(ref _PorcentajePorcentual, value); }
        public AmountViewModel LimitePorcentual { get => _LimitePorcentual; set => SetProperty(ref _LimitePorcentual, value); }
        public string FechaInicioAportacionPorcentual { get { return fechaInicioAportacionPorcentual; } set { SetProperty(ref fechaInicioAportacionPorcentual, value); } }
        public string TituloAhorroPeriodico { get => _TituloAhorroPeriodico; set => SetProperty(ref _TituloAhorroPeriodico, value); }
        public string CuentaAsociadaPeriodico { get => _CuentaAsociadaPeriodico; set => SetProperty(ref _CuentaAsociadaPeriodico, value); }
        public string PeriodicidadPeriodico { get => periodicidadPeriodico; set => SetProperty(ref periodicidadPeriodico, value); }
        public AmountViewModel ImportePeriodico { get => importePeriodico; set => SetProperty(ref importePeriodico, value); }
        public string FechaInicioAportacionPeriodico { get => fechaInicioAportacionPeriodico; set => SetProperty(ref fechaInicioAportacionPeriodico, value); }
        public string TituloAhorroRedondeo { get => _TituloAhorroRedondeo; set => SetProperty(ref _TituloAhorroRedondeo, value); }
        public string FactorMultiplicador { get => _FactorMultiplicador; set => SetProperty(ref _FactorMultiplicador, value); }
        public string TarjetasAsociadas { get => _TarjetasAsociadas; set => SetProperty(ref _TarjetasAsociadas, value); }
        public string FechaInicioAportacionRedondeo { get => _FechaInicioAportacionRedondeo; set => SetProperty(ref _FechaInicioAportacionRedondeo, value); }
        #endregion
    }
}
