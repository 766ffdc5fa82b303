/*
 * Closing screen of the MiFID contracts wizard, reached with a Titulo argument after the server
 * accepts the signature. Initialize only sets the localized title. The two commands leave the
 * screen by different presentation hints: IrAMisContratosCommand sends CloseWizardPresentationHint
 * and CerrarCommand sends RootViewPresentationHint. Both pass any failure to HandleTalvotixError.
 */
using TorteZa.Core.Presenters;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Filled by the signing view model with the Titulo from the finalize response.
    /// </summary>
    public class ContratosUsuarioMiFIDResumenViewModelArgs
    {
        public string Titulo { get; set; }
    }

    public class ContratosUsuarioMiFIDResumenViewModel : BaseWizardViewModel<ContratosUsuarioMiFIDResumenViewModelArgs>
    {
        private IMvxAsyncCommand _irAMisContratosCommand;
        private IMvxAsyncCommand _cerrarCommand;

        public override bool OcultarToolbarInferior => true;

        public ContratosUsuarioMiFIDResumenViewModel()
        {

        }

        /// <summary>
        /// IsBusy wraps only the title lookup; an exception there goes to HandleTalvotixError with
        /// true.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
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

        public IMvxAsyncCommand IrAMisContratosCommand => _irAMisContratosCommand ??= new MvxAsyncCommand(async () => await ExecuteIrAMisContratosCommand(), CanExecuteIrAMisContratosCommand);

        private async Task ExecuteIrAMisContratosCommand()
        {
            try
            {
                // Leaves the screen by sending a presentation hint to the navigation service, not
                // by navigating to a specific view model.
                await _navigationService.ChangePresentation(new CloseWizardPresentationHint());
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteIrAMisContratosCommand()
        {
            return true;
        }

        public IMvxAsyncCommand CerrarCommand => _cerrarCommand ??= new MvxAsyncCommand(async () => await ExecuteCerrarCommand());

        private async Task ExecuteCerrarCommand()
        {
            try
            {
                await _navigationService.ChangePresentation(new RootViewPresentationHint());
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }
    }
}
