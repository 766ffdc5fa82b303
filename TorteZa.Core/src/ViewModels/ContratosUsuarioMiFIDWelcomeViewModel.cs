/*
 * Entry screen of the MiFID contracts wizard. Initialize sets the title and loads an image through
 * ObtenerImagen for binding. RevisarContratoCommand moves on to
 * ContratosUsuarioMiFIDDetalleViewModel, and its can-execute check always returns true.
 */
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    public class ContratosUsuarioMiFIDWelcomeViewModel : BaseWizardViewModel
    {
        private byte[] _rutaImagen;
        private IMvxAsyncCommand _revisarContratoCommand;

        public ContratosUsuarioMiFIDWelcomeViewModel()
        {

        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                // RutaImagen receives the image content as a byte array from ObtenerImagen, not a
                // file path; a failure here goes to HandleTalvotixError with true.
                RutaImagen = await ObtenerImagen("contratosusuariosMiFIDwelcome");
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

        public byte[] RutaImagen
        {
            get => _rutaImagen;
            set => SetProperty(ref _rutaImagen, value);
        }

        // Command Buttons
        public IMvxAsyncCommand RevisarContratoCommand => _revisarContratoCommand ??= new MvxAsyncCommand(async () => await ExecuteRevisarContratoCommand(), CanExecuteRevisarContratoCommand);

        private async Task ExecuteRevisarContratoCommand()
        {
            try
            {
                await _navigationService.Navigate<ContratosUsuarioMiFIDDetalleViewModel>();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteRevisarContratoCommand()
        {
            return true;
        }
    }
}
