/*
 * Shows a final screen with the bottom toolbar hidden, where both the close command and back
 * navigation send navigation back to the root view instead of returning to the previous step.
 * Initialize only sets the title and clears Filepath; errors there go to HandleTalvotixError with
 * true as its second argument.
 */
using TorteZa.Core.Presenters;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    public class OlvidaClaveFirmaConfirmacionViewModelArgs : BaseViewModelArgs
    {
        public OlvidaClaveFirmaConfirmacionViewModelArgs() : base()
        {
        }
    }

    public class OlvidaClaveFirmaConfirmacionViewModel : BaseWizardViewModel<OlvidaClaveFirmaConfirmacionViewModelArgs>
    {
        private IMvxAsyncCommand cerrarCommand;
        /// <summary>
        /// The bottom toolbar is hidden while this screen is shown.
        /// </summary>
        public override bool OcultarToolbarInferior => true;

        public OlvidaClaveFirmaConfirmacionViewModel() : base()
        {
        }

        string filepath;

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                Title = GetLocalizedText(nameof(Title));
                Filepath = null;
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

        /// <summary>
        /// Back navigation runs the same close command, so it also resets to the root rather than
        /// going to the previous screen.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await CerrarCommand.ExecuteAsync();
        }

        public IMvxAsyncCommand CerrarCommand
        {
            get
            {
                cerrarCommand = cerrarCommand ?? new MvxAsyncCommand(ExecuteCerrarCommand);
                return cerrarCommand;
            }
        }

        private async Task ExecuteCerrarCommand()
        {
            // The root presentation hint leaves the wizard and returns to the starting view.
            await _navigationService.ChangePresentation(new RootViewPresentationHint());
        }

        public string Filepath
        {
            get => filepath; set => SetProperty(ref filepath, value);
        }

    }
}
