/*
 * Final screen of the signature-key change wizard after a successful change. After the base
 * initialization it sets its localized title and clears Filepath. The close command and back
 * navigation both send a RootViewPresentationHint to the navigation service rather than returning
 * one page.
 */
using TorteZa.Core.Presenters;
using MvvmCross.Commands;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class CambiarClaveFirmaConfirmacionViewModelArgs : BaseViewModelArgs
    {
    }

    public class CambiarClaveFirmaConfirmacionViewModel : BaseWizardViewModel<CambiarClaveFirmaConfirmacionViewModelArgs>
    {

        private IMvxAsyncCommand cerrarCommand;
        private string filepath;

        public override bool OcultarToolbarInferior => true;

        public CambiarClaveFirmaConfirmacionViewModel() { }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                Filepath = null;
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
        /// Back navigation runs CerrarCommand, so both ways out of this screen end the same way.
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



        /// <summary>
        /// Bindable path. Initialize resets it to null, and nothing else here assigns it.
        /// </summary>
        public string Filepath
        {
            get => filepath;
            set => SetProperty(ref filepath, value);
        }
    }
}
