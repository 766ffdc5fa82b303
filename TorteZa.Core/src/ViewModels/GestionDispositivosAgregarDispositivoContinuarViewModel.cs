using MvvmCross.Commands;
using TorteZa.Core.Helpers;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Step 2 of adding a device, opened from the welcome step: going on leads to step 3, which asks
    /// whether this phone is the one to register; closing asks first whether the customer is sure.
    /// </summary>
    public class GestionDispositivosAgregarDispositivoContinuarViewModel : BaseReturnableWizardViewModel<GestionDispositivosAgregarDispositivoContinuarViewModelArgs>
    {
        private byte[] _rutaImagen;
        private IMvxAsyncCommand _continuarCommand;
        private IMvxAsyncCommand _cerrarCommand;

        protected override bool IsNonReturnableCheckpoint => false;

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                // The picture between the welcome's and step 3's of the same series.
                RutaImagen = await ObtenerImagen(Imagenes.ControlDispositivos.AltaPrimerDispositivo.WELCOME_HASTA);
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

        public IMvxAsyncCommand ContinuarCommand => _continuarCommand ??= new MvxAsyncCommand(ExecuteContinuarCommand);

        private async Task ExecuteContinuarCommand()
        {
            try
            {
                await _navigationService.Navigate<GestionDispositivosAgregarDispositivoViewModel, GestionDispositivosAgregarDispositivoViewModelArgs>(
                    new GestionDispositivosAgregarDispositivoViewModelArgs { Flat = InputParameter?.Flat });
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        public IMvxAsyncCommand CerrarCommand => _cerrarCommand ??= new MvxAsyncCommand(ExecuteCerrarCommand);

        private async Task ExecuteCerrarCommand()
        {
            try
            {
                await _navigationService.Navigate<GestionDispositivosAgregarDispositivoEstasSeguroViewModel>();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }
    }
}
