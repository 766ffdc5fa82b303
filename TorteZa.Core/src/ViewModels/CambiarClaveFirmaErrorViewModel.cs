/*
 * Screen shown when a signature-key request comes back with Rejected set. During initialization it
 * only sets a localized title. Any error there goes to HandleTalvotixError, and IsBusy is cleared
 * in a finally block either way. Its close command and back navigation both hand a
 * RootViewPresentationHint to the navigation service.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario;
using TorteZa.Core.JaltatixManagers.Usuario;
using TorteZa.Core.Messages;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class CambiarClaveFirmaErrorViewModelArgs : BaseViewModelArgs
    {
    }

    public class CambiarClaveFirmaErrorViewModel : BaseWizardViewModel<CambiarClaveFirmaErrorViewModelArgs>
    {

        private IMvxAsyncCommand cerrarCommand;

        public override bool OcultarToolbarInferior => true;

        public CambiarClaveFirmaErrorViewModel() { }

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
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Back does the same as the close button rather than returning to the previous wizard
        /// step.
        /// </summary>
        public override Task OnBackNavigation()
        {
            return CerrarCommand.ExecuteAsync();
        }

        public IMvxAsyncCommand CerrarCommand => cerrarCommand ?? (cerrarCommand = new MvxAsyncCommand(
        async () => await ExecuteCerrarCommand()));

        private async Task ExecuteCerrarCommand()
        {
            await _navigationService.ChangePresentation(new RootViewPresentationHint());
        }
    }
}
