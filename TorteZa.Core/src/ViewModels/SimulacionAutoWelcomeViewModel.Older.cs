/*
 * Drives the welcome screen that starts the car insurance quote. Initialize sets the localized
 * title and sends one analytics state from the input Flat, with IsBusy raised around the work and
 * errors passed to HandleTalvotixError. IniciarCommand moves the user to the vehicle data step.
 * The screen is a non-returnable checkpoint, so the wizard cannot go back from it.
 */
using TorteZa.Core.Services;


namespace TorteZa.Core.ViewModels
{
    public class SimulacionAutoWelcomeViewModelArgs : BaseViewModelArgs
    {

    }
    /// <summary>
    /// ViewModel para la vista de bienvenida de simulación de auto
    /// </summary>
    public class SimulacionAutoWelcomeViewModel : BaseReturnableWizardViewModel<SimulacionAutoWelcomeViewModelArgs>
    {
        private PropiedadesFlat _flat;
        /// <summary>
        /// The command is created lazily on first access and then reused by every binding.
        /// </summary>
        private IMvxAsyncCommand _iniciarCommand;

        /// <summary>
        /// Indica si estamos en un checkpoint donde no se puede volver atrás
        /// </summary>
        protected override bool IsNonReturnableCheckpoint
        {
            get { return true; } // Es la página inicial, no se puede volver atrás
        }

        public SimulacionAutoWelcomeViewModel()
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
                SimulacionAutoWelcomeFlat();
            }
            catch (Exception ex)
            {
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
                // Its can-execute check always returns true, so starting is never blocked.
                _iniciarCommand = _iniciarCommand ?? new MvxAsyncCommand(
                    async () => await ExecuteIniciarCommand(),
                    () => CanExecuteIniciarCommand());
                return _iniciarCommand;
            }
        }

        private async Task ExecuteIniciarCommand()
        {
            try
            {
                // Iniciar starts a new quote at the vehicle data step, passing on the tracking Flat.
                await _navigationService.Navigate<SimulacionAutoDatosVehiculoViewModel, SimulacionAutoDatosVehiculoViewModelArgs>(
                    new SimulacionAutoDatosVehiculoViewModelArgs { Flat = InputParameter?.Flat });
            }
            catch (Exception ex)
            {
                // A failed navigation is reported through HandleTalvotixError, and the user stays
                // on this screen.
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteIniciarCommand()
        {
            return true;
        }

        /// <summary>
        /// No data layer is produced here; tracking is sent directly in SimulacionAutoWelcomeFlat.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

        private void SimulacionAutoWelcomeFlat()
        {
            // Unlike the later steps, no process step, status or event is sent; only product,
            // process and transaction fields taken from the Flat.
            TrackState(new AdobeAnalyticsService.DataLayerBuilder()
                .WithSubsections("seguros", "seguro de auto", "simulacion", "", "", "")
                .WithProductName(InputParameter?.Flat?.ProductName)
                .WithProductArea("particulares")
                .WithProductCode(InputParameter?.Flat?.ProductCode)
                .WithProductType("seguros")
                .WithProcessType("simulacion")
                .WithProcessName("simulacion seguro de auto")
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .Build());
        }
    }
}
