/*
 * Shows the failure screen that the password change steps open when the server rejects
 * IniciarCambioPassword or FinalizarCambioPassword. Initialize sets the localized title while
 * IsBusy is raised. Closing and going back run the same lazily built command, which returns to the
 * root view, so the user never lands back on the rejected step.
 */
using TorteZa.Core.Presenters;
using MvvmCross.Commands;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class CambiarClaveAccesoErrorViewModelArgs : BaseViewModelArgs
    {

    }

    public class CambiarClaveAccesoErrorViewModel : BaseWizardViewModel<CambiarClaveAccesoErrorViewModelArgs>
    {

        public CambiarClaveAccesoErrorViewModel()
        {
        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                this.Title = this.GetLocalizedText("Title");
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }

        #region GENERAL

        public override bool OcultarToolbarInferior
        {
            get { return true; }
        }

        public override async Task OnBackNavigation()
        {
            await CerrarCommand.ExecuteAsync();
        }

        private IMvxAsyncCommand cerrarCommand;
        public IMvxAsyncCommand CerrarCommand
        {
            get
            {
                // The command is built on first read and then cached, so every binding and
                // OnBackNavigation share one instance.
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

        #endregion
    }
}
