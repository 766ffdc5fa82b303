/*
 * Shows a summary of a savings goal before it is paused, then moves on to the signing step.
 * Initialize reads the goal passed in InputParameter and fills bindable properties for the holder,
 * the goal, its amount and up to three savings methods: percentage of income, periodic transfer
 * and card rounding. For each method it uses only the first entry of that method's list.
 * ConfirmarCommand records an analytics state and then navigates to PausarMetaFirmaViewModel,
 * passing on the same goal and Flat data. Failures in either step go to HandleTalvotixError.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using TorteZa.Core.Converters;
using TorteZa.Core.Services;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.Consulta;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas;
using MvvmCross.Commands;
using MvvmCross.Plugin.JsonLocalization;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Wizard step whose input type is PausarMetaDetalleViewModelArgs. Its code reads the Meta and
    /// Flat members of that input.
    /// </summary>
    public class PausarMetaDetalleViewModel : BaseWizardViewModel<PausarMetaDetalleViewModelArgs>
    {
        /// <summary>
        /// Returning false keeps the lower toolbar visible on this step.
        /// </summary>
        public override bool OcultarToolbarInferior => false;

        /// <summary>
        /// The base initialization runs first. The summary is then filled inside try, so any
        /// exception is passed to HandleTalvotixError, and finally still clears IsBusy.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");
                // Waits one second with IsBusy set before any summary field is assigned.
                await Task.Delay(1000);

                // Desde aqui se carga el resumen general del objetivo
                Titular = App.Usuario.NombreCompleto;
                // The null-conditional chain leaves these fields null, instead of throwing, when
                // InputParameter or Meta is null.
                NombreObjetivo = InputParameter?.Meta?.Nombre;
                NombreCategoria = InputParameter?.Meta?.NombreCategoria;
                ImporteAhorro = InputParameter?.Meta?.ImporteAhorro;
                // Estado is always the member name of EstadoMeta.Pausada, whatever state the
                // incoming goal reports, because an enum's ToString gives its member name.
                Estado = EstadoMeta.Pausada.ToString();

                // Counts how many of the three method blocks found an entry. The count picks the
                // singular or plural heading at the end.
                int numMetodos = 0;

                // 1. Validar si es porcentual
                var porcentual = InputParameter?.Meta?.MetodosAhorroAsociados?.AhorrosPorcentualesIngresos?.FirstOrDefault();
                // Only the first percentage-of-income entry is shown; further entries in the list
                // are ignored.
                if (porcentual != null)
                {
                    TituloMetodosAhorro = GetLocalizedText("Metodo");
                    TituloAhorroPorcentual = GetLocalizedText("AhorroPorcentual");
                    // Substring(4) keeps everything after the first four characters of the source
                    // IBAN, which in the IBAN format are the country code and the check digits.
                    CuentaAsociadaPorcentual = porcentual.IbanCuentaOrigen.Substring(4);
                    // Example: a Porcentaje of 10 produces "10 %".
                    PorcentajePorcentual = $"{porcentual.Porcentaje} %";
                    // The maximum saving limit is converted to double and wrapped in an
                    // AmountViewModel in euros.
                    LimitePorcentual = new AmountViewModel(Convert.ToDouble(porcentual.LimiteAhorroMaximo), "€");
                    FechaInicioAportacionPorcentual = porcentual.FechaInicio.ToString("dd/MM/yyyy");
                    numMetodos++;
                }

                // 2. Validar si es periodico
                var periodico = InputParameter?.Meta?.MetodosAhorroAsociados?.TransferenciasPeriodicas?.FirstOrDefault();
                if (periodico != null)
                {
                    // Every block that finds an entry sets the singular heading. The check after
                    // the three blocks replaces it with the plural one when more than one method
                    // was found.
                    TituloMetodosAhorro = GetLocalizedText("Metodo");
                    TituloAhorroPeriodico = GetLocalizedText("AhorroPeriodico");
                    CuentaAsociadaPeriodico = periodico.CuentaOrigenCcc;
                    // A Periodicidad whose name is "Semanal" shows "Semanal". Any other value
                    // shows "Mensual", and a null value shows an empty string.
                    PeriodicidadPeriodico = periodico.Periodicidad.HasValue ? (periodico.Periodicidad.Value.ToString() == "Semanal" ? "Semanal" : "Mensual") : "";
                    // The transfer amount is converted to double and shown in euros, like the
                    // percentage limit.
                    ImportePeriodico = new AmountViewModel(Convert.ToDouble(periodico.Importe), "€");
                    // FechaComienzo is nullable, so a transfer without a start date shows no date.
                    FechaInicioAportacionPeriodico = periodico.FechaComienzo?.ToString("dd/MM/yyyy");
                    numMetodos++;
                }

                // 3. Validar si es redondeo
                var redondeo = InputParameter?.Meta?.MetodosAhorroAsociados?.RedondeosTarjeta?.FirstOrDefault();
                if (redondeo != null)
                {
                    TituloMetodosAhorro = GetLocalizedText("Metodo");
                    TituloAhorroRedondeo = GetLocalizedText("AhorroRedondeo");
                    // N0 formats the factor with no decimals and with group separators. For
                    // example, a factor of 3 becomes "3" and is inserted into the localized
                    // MultiplicarRedondeo template.
                    FactorMultiplicador = string.Format(GetLocalizedText("MultiplicarRedondeo"), redondeo.FactorMultiplicador.ToString("N0"));
                    // When the card list is null or empty this block is skipped, and
                    // TarjetasAsociadas keeps whatever value it already had.
                    if(redondeo?.PanTarjetasOrigen?.Any() == true)
                    {
                        string tarjetas = String.Empty;
                        foreach (var card in redondeo?.PanTarjetasOrigen)
                        {
                            // Each masked card is followed by a newline unless IndexOf places it
                            // at the last position. Example: with cards A and B the result is
                            // masked A, a newline, then masked B, with no trailing newline.
                            tarjetas += redondeo?.PanTarjetasOrigen.IndexOf(card) == redondeo?.PanTarjetasOrigen.Count - 1 ? StringToShortOfuscadoTarjetaConverter.OfuscarNumero(card) : StringToShortOfuscadoTarjetaConverter.OfuscarNumero(card) + "\n";
                        }
                        TarjetasAsociadas = tarjetas;
                    }
                    
                    // Same as the periodic block: a null start date shows no date.
                    FechaInicioAportacionRedondeo = redondeo.FechaComienzo?.ToString("dd/MM/yyyy");
                    numMetodos++;
                }

                // Example: a goal with a percentage entry and a rounding entry reaches 2 here and
                // gets the "Metodos" heading. With no entries at all, TituloMetodosAhorro is not
                // assigned by this method.
                if (numMetodos > 1)
                {
                    TituloMetodosAhorro = GetLocalizedText("Metodos");
                }
            }
            catch (Exception ex)
            {
                // Initialize passes true as the second argument, while the confirm command passes
                // false for the same kind of failure.
                await HandleTalvotixError(ex, true, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
            finally
            {
                // Runs on success and on failure, so the busy indicator never stays on after
                // Initialize.
                IsBusy = false;
            }
        }

        #region Properties
        /// <summary>
        /// Backing field for the command; it is created on first access and then reused.
        /// </summary>
        private IMvxAsyncCommand _confirmarCommand;
        /// <summary>
        /// The command runs ExecuteContinuarCommand. Its can-execute check always returns true, so
        /// the command is never disabled.
        /// </summary>
        public IMvxAsyncCommand ConfirmarCommand => _confirmarCommand ?? (_confirmarCommand = new MvxAsyncCommand(async () => await ExecuteContinuarCommand(), () => CanExecuteContinuarCommand()));

        /// <summary>
        /// Each property below goes through SetProperty, which stores the value and raises a change
        /// notification when the value differs from the current one.
        /// </summary>
        private string titular;
        public string Titular
        {
            get { return titular; }
            set { SetProperty(ref titular, value); }
        }

        private string nombreObjetivo;
        public string NombreObjetivo
        {
            get { return nombreObjetivo; }
            set { SetProperty(ref nombreObjetivo, value); }
        }

        private string nombreCategoria;
        public string NombreCategoria
        {
            get { return nombreCategoria; }
            set { SetProperty(ref nombreCategoria, value); }
        }

        private AmountViewModel importeAhorro;
        public AmountViewModel ImporteAhorro
        {
            get { return importeAhorro; }
            set { SetProperty(ref importeAhorro, value); }
        }

        private string estado;
        public string Estado
        {
            get { return estado; }
            set { SetProperty(ref estado, value); }
        }

        /// <summary>
        /// Shared heading above all three method sections. Initialize sets it to "Metodo" or
        /// "Metodos".
        /// </summary>
        private string _TituloMetodosAhorro;
        public string TituloMetodosAhorro
        {
            get { return _TituloMetodosAhorro; }
            set { SetProperty(ref _TituloMetodosAhorro, value); }
        }

        private string _TituloAhorroPorcentual;
        public string TituloAhorroPorcentual
        {
            get { return _TituloAhorroPorcentual; }
            set { SetProperty(ref _TituloAhorroPorcentual, value); }
        }

        private string _CuentaAsociadaPorcentual;
        public string CuentaAsociadaPorcentual
        {
            get { return _CuentaAsociadaPorcentual; }
            set { SetProperty(ref _CuentaAsociadaPorcentual, value); }
        }

        private string _PorcentajePorcentual;
        public string PorcentajePorcentual
        {
            get { return _PorcentajePorcentual; }
            set { SetProperty(ref _PorcentajePorcentual, value); }
        }

        private AmountViewModel _LimitePorcentual;
        public AmountViewModel LimitePorcentual
        {
            get { return _LimitePorcentual; }
            set { SetProperty(ref _LimitePorcentual, value); }
        }

        /// <summary>
        /// Dates are kept as preformatted dd/MM/yyyy strings, not as DateTime values.
        /// </summary>
        private string fechaInicioAportacionPorcentual;
        public string FechaInicioAportacionPorcentual
        {
            get { return fechaInicioAportacionPorcentual; }
            set { SetProperty(ref fechaInicioAportacionPorcentual, value); }
        }

        private string _TituloAhorroPeriodico;
        public string TituloAhorroPeriodico
        {
            get { return _TituloAhorroPeriodico; }
            set { SetProperty(ref _TituloAhorroPeriodico, value); }
        }

        private string _CuentaAsociadaPeriodico;
        public string CuentaAsociadaPeriodico
        {
            get { return _CuentaAsociadaPeriodico; }
            set { SetProperty(ref _CuentaAsociadaPeriodico, value); }
        }

        private string periodicidadPeriodico;
        public string PeriodicidadPeriodico
        {
            get { return periodicidadPeriodico; }
            set { SetProperty(ref periodicidadPeriodico, value); }
        }

        private AmountViewModel importePeriodico;
        public AmountViewModel ImportePeriodico
        {
            get { return importePeriodico; }
            set { SetProperty(ref importePeriodico, value); }
        }

        private string fechaInicioAportacionPeriodico;
        public string FechaInicioAportacionPeriodico
        {
            get { return fechaInicioAportacionPeriodico; }
            set { SetProperty(ref fechaInicioAportacionPeriodico, value); }
        }

        private string _TituloAhorroRedondeo;
        public string TituloAhorroRedondeo
        {
            get { return _TituloAhorroRedondeo; }
            set { SetProperty(ref _TituloAhorroRedondeo, value); }
        }

        private string _FactorMultiplicador;
        public string FactorMultiplicador
        {
            get { return _FactorMultiplicador; }
            set { SetProperty(ref _FactorMultiplicador, value); }
        }

        /// <summary>
        /// Masked card numbers, one per line, built by the rounding block of Initialize.
        /// </summary>
        private string _TarjetasAsociadas;
        public string TarjetasAsociadas
        {
            get { return _TarjetasAsociadas; }
            set { SetProperty(ref _TarjetasAsociadas, value); }
        }

        private string _FechaInicioAportacionRedondeo;
        public string FechaInicioAportacionRedondeo
        {
            get { return _FechaInicioAportacionRedondeo; }
            set { SetProperty(ref _FechaInicioAportacionRedondeo, value); }
        }
        #endregion
        #region datalayer
        /// <summary>
        /// Returns null for this step. The analytics data for the step is built in
        /// DetallePausarMetaAdobe when the user confirms.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

        /// <summary>
        /// Builds a data layer that marks step 2 of the "pausar meta" process as "en curso".
        /// Product and transaction values are taken from InputParameter.Flat and left null when it
        /// is missing.
        /// </summary>
        void DetallePausarMetaAdobe()
        {
            var dataLayer = new AdobeAnalyticsService.DataLayerBuilder()
                            .WithSubsections("mis finanzas", "mis metas", "pausar meta", "2 resumen orden", "", "")
                            .WithProductName(InputParameter?.Flat?.ProductName)
                            .WithProductType("cuentas")
                            .WithProductCode(InputParameter?.Flat?.ProductCode)
                            .WithTransactionID(InputParameter?.Flat?.TransactionId)
                            .WithProcessStep("2")
                            .WithProcessType("operativa cliente")
                            .WithProcessName("pausar meta")
                            .WithProcessStatus("en curso")
                            .WithProcessTerm(InputParameter?.Flat?.ProcessTerm)
                            .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                            .WithEvent(2, InputParameter?.Flat?.TransactionId)
                            .Build();

            // Sends the data layer. Because ExecuteContinuarCommand calls this before navigating,
            // a state is recorded every time the user confirms.
            TrackState(dataLayer);
        }
        #endregion
        #region Command Execution
        /// <summary>
        /// Tracking and navigation share one try, so an exception in either is passed to
        /// HandleTalvotixError and navigation does not happen.
        /// </summary>
        private async Task ExecuteContinuarCommand()
        {
            try
            {
                DetallePausarMetaAdobe();
                // The signing step receives the same Meta and Flat objects that this step was
                // given, with no changes made here.
                await _navigationService.Navigate<PausarMetaFirmaViewModel, PausarMetaFirmaViewModelArgs>(new PausarMetaFirmaViewModelArgs() { Meta = InputParameter.Meta, Flat = InputParameter?.Flat }, null);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
        }
        /// <summary>
        /// No validation is needed on this screen, so confirmation is always allowed.
        /// </summary>
        private bool CanExecuteContinuarCommand()
        {
            return true;
        }
        #endregion
    }

    /// <summary>
    /// Input type for the signing step, carrying the goal to pause. The Flat data is set on it in
    /// ExecuteContinuarCommand.
    /// </summary>
    public class PausarMetaFirmaViewModelArgs : BaseViewModelArgs
    {
        public MetaItemViewModel Meta { get; set; }
    }
}
