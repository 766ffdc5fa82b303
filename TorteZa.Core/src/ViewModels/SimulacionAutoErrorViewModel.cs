/*
 * Drives the error screen of the car insurance quote flow. Initialize sets the localized title and
 * sends one analytics state built from the input Flat and the stored payment form, with IsBusy
 * raised around the work and any exception passed to HandleTalvotixError. The user leaves through
 * one of two commands. IniciarCommand opens the welcome screen to start a new quote, and
 * VolverAInicioCommand asks the presenter for the root view. Back navigation reuses
 * VolverAInicioCommand, so it never returns to the previous wizard step.
 */
using TorteZa.Core.Services;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// ViewModel para la vista de error de simulación de auto
    /// Vista puramente informativa sin eventos
    /// </summary>
    public class SimulacionAutoErrorViewModel : BaseReturnableWizardViewModel<SimulacionAutoErrorViewModelArgs>
    {
        private PropiedadesFlat _flat;
        private IMvxAsyncCommand _IniciarCommand;
        private IMvxAsyncCommand _volverAInicioCommand;

        /// <summary>
        /// Indica si estamos en un checkpoint donde no se puede volver atrás
        /// </summary>
        protected override bool IsNonReturnableCheckpoint
        {
            get { return true; } // Es como un resumen, no se puede volver a atrás fácilmente
        }

        /// <summary>
        /// Indica si debe funcionar como Android
        /// </summary>
        public override bool UsarAspaParaCancelar
        {
            get { return true; } // Usar aspa para cancelar en vez de back
        }

        public SimulacionAutoErrorViewModel()
        {
        }

        public override async Task Initialize()
        {
            // Base initialization runs outside the try, so an exception there reaches the caller
            // instead of HandleTalvotixError.
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");

                // Track adobe
                SimulacionAutoErrorFlat();
            }
            catch (Exception ex)
            {
                // A failure in the localized text lookups or in the tracking payload ends here;
                // finally still clears IsBusy.
                await HandleTalvotixError(ex, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        public IMvxAsyncCommand IniciarCommand
        {
            get
            {
                // The command is built on first access and cached, so every binding gets the same
                // instance; it can always execute.
                _IniciarCommand = _IniciarCommand ?? new MvxAsyncCommand(async () =>
                      await ExecuteIniciarCommand(),
                      () => CanExecuteIniciarCommand());
                return _IniciarCommand;
            }
        }

        private async Task ExecuteIniciarCommand()
        {
            try
            {
                // The welcome screen gets new, empty args; nothing from this screen's
                // InputParameter is passed on.
                await _navigationService.Navigate<SimulacionAutoWelcomeViewModel, SimulacionAutoWelcomeViewModelArgs>(new SimulacionAutoWelcomeViewModelArgs());
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteIniciarCommand()
        {
            return true;
        }

        public IMvxAsyncCommand VolverAInicioCommand
        {
            get
            {
                _volverAInicioCommand = _volverAInicioCommand ?? new MvxAsyncCommand(async () =>
                    await ExecuteVolverAInicioCommand(),
                    () => CanExecuteVolverAInicioCommand());
                return _volverAInicioCommand;
            }
        }

        private async Task ExecuteVolverAInicioCommand()
        {
            try
            {
                // The presenter changes to the root view instead of pushing a new screen on the
                // stack.
                await _navigationService.ChangePresentation(new Presenters.RootViewPresentationHint(false));
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteVolverAInicioCommand()
        {
            return true;
        }

        /// <summary>
        /// Back (button or gesture) goes to the root view instead of the previous step, because the
        /// error screen is a non-returnable checkpoint.
        /// </summary>
        public override Task OnBackNavigation()
        {
            // Si estamos en un error, volver al inicio
            return ExecuteVolverAInicioCommand();
        }

        /// <summary>
        /// No data layer is produced here; this screen sends its tracking directly through
        /// TrackState in SimulacionAutoErrorFlat.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

        private void SimulacionAutoErrorFlat()
        {
            // The localized Descripcion and Titulo texts become part of the tracked page, for
            // example a content type of "error: " followed by the description text.
            var dataLayerBuilder = new AdobeAnalyticsService.DataLayerBuilder()
                .WithPageContentType("error: " + GetLocalizedText("Descripcion"))
                .WithSubsections("seguros", "seguro de auto", "error", GetLocalizedText("Titulo"), "", "")
                .WithProductName(InputParameter?.Flat?.ProductName)
                .WithProductArea("particulares")
                .WithProductCode(InputParameter?.Flat?.ProductCode)
                .WithProductType("seguros")
                .WithProcessType("simulacion")
                .WithProcessName("simulacion seguro de auto");

            // The payment form is interpolated, so a null anywhere in the chain becomes an empty
            // string; otherwise it is the enum value's name.
            TrackState(dataLayerBuilder
                .WithProcessRate($"{InputParameter?.DatosSeguroAuto?.Simulacion?.PreferenciasNuevaPoliza?.FormaPago}")
                .WithProcessTerm(InputParameter?.Flat?.ProcessTerm)
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .Build());
        }
    }
}
