/*
 * Shows the notice that follows a confirmed registration request and sets its title from localized
 * text in Initialize. It is a non-returnable checkpoint. Its close command closes the current
 * Android activity or, on other platforms, returns to the root view.
 */
using TorteZa.Core.Presenters;
using MvvmCross.Commands;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class GestionDispositivosAgregarConfirmarAntiguoSolicitudConfirmacionViewModel : BaseReturnableWizardViewModel
    {
        protected override bool IsNonReturnableCheckpoint => true;

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                // An error here is shown with the flag set to true, and IsBusy is cleared either
                // way.
                Title = GetLocalizedText(@"Title");
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private IMvxAsyncCommand _CerrarCommand;
        public IMvxAsyncCommand CerrarCommand
        {
            get
            {
                return _CerrarCommand ??
                       (_CerrarCommand = new MvxAsyncCommand(async () =>
                           {
                               await ExecuteCerrarCommand();
                           }
                       ));
            }
        }

        private async Task ExecuteCerrarCommand()
        {
            try
            {
                // Android closes the activity hosting the flow instead of changing to the root
                // view.
                if (App.IsAndroid())
                {
                    await _navigationService.ChangePresentation(new CloseCurrentAndroidActivityPresentationHint());
                }
                else
                {
                    await _navigationService.ChangePresentation(new RootViewPresentationHint());
                }
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
        }
    }
}
