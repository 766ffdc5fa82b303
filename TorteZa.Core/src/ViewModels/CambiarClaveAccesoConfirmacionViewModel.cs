/*
 * Shows the last screen of the access password change, which the signature step opens once the
 * server accepts the new password. Initialize runs the base setup. Then, with IsBusy raised, it
 * sets the localized title and clears Filepath, and hands any exception to HandleTalvotixError.
 * Closing the screen, through CerrarCommand or through back navigation, asks the navigation
 * service for the root view instead of stepping back into the wizard. The screen takes no input,
 * because its argument type adds nothing to BaseViewModelArgs.
 */
using TorteZa.Core.Presenters;
using MvvmCross.Commands;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{

    public class CambiarClaveAccesoConfirmacionViewModelArgs : BaseViewModelArgs
    {

    }

    public class CambiarClaveAccesoConfirmacionViewModel : BaseWizardViewModel<CambiarClaveAccesoConfirmacionViewModelArgs>
    {

        private string filepath;

        public CambiarClaveAccesoConfirmacionViewModel()
        {
        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                this.Title = this.GetLocalizedText("Title");
                this.Filepath = null;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
            finally
            {
                // The finally block clears IsBusy even when the title lookup throws, so the screen
                // is never left marked busy.
                IsBusy = false;
            }
        }

        #region GENERAL

        public override bool OcultarToolbarInferior
        {
            get { return true; }
        }

        /// <summary>
        /// Back navigation goes through CerrarCommand, so the back action and the close button both
        /// leave the flow for the root view rather than returning to the signature step.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await CerrarCommand.ExecuteAsync();
        }

        private IMvxAsyncCommand cerrarCommand;
        public IMvxAsyncCommand CerrarCommand
        {
            get
            {
                return cerrarCommand != null ? cerrarCommand : cerrarCommand = new MvxAsyncCommand(async () =>
                {
                    await ExecuteCerrarCommand();
                });
            }
        }

        private async Task ExecuteCerrarCommand()
        {
            await _navigationService.ChangePresentation(new RootViewPresentationHint());
        }

        public string Filepath
        {
            get { return filepath; }
            set
            {
                SetProperty(ref filepath, value);
            }
        }

        #endregion
    }
}
