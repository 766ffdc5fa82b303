/*
 * Asks for confirmation before deleting a pending multi-signature operation picked in the list.
 * Deleting calls the multi-signature manager, and the outcome alone decides between the
 * confirmation and error screens. Cancelling closes the screen without calling the manager.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.MultiFirma;
using TorteZa.Core.JaltatixManagers;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Asks whether to delete the pending operation picked in the list. Deleting it goes to the
    /// confirmation screen; a rejected or failed deletion goes to the error screen.
    /// </summary>
    public class MultiFirmaBorrarOperacionViewModel : BaseWizardViewModel<MultiFirmaBorrarOperacionViewModelArgs>
    {
        private IMvxAsyncCommand _borrarCommand;
        private IMvxAsyncCommand _cancelarCommand;

        public override bool UsarAspaParaCancelar => true;

        public FirmasPendientesItemViewModel FirmaSeleccionada => InputParameter?.FirmaSeleccionada;

        public override async Task Initialize()
        {
            await base.Initialize();
            Title = GetLocalizedText("Title");
        }

        /// <summary>
        /// Enabled only when an operation was passed in.
        /// </summary>
        public IMvxAsyncCommand BorrarCommand => _borrarCommand ??= new MvxAsyncCommand(ExecuteBorrarCommand, () => FirmaSeleccionada != null);

        private async Task ExecuteBorrarCommand()
        {
            // The outcome is decided inside the try, and navigation happens after the finally. So
            // the busy flag is cleared first, and navigation errors are not caught here.
            bool borrada;
            try
            {
                IsBusy = true;
                var request = new BorrarOperacionMultifirmaRequest { TipoOperacion = FirmaSeleccionada.TipoOperacion };
                // IdOperacion is parsed as a Guid. Text that is not a Guid throws, which the catch
                // turns into the error screen.
                var response = await Mvx.IoCProvider.Resolve<IMultifirmaManager>().BorrarOperacionMultifirma(request, new Guid(FirmaSeleccionada.IdOperacion));
                // A null response counts as a failure, just like a rejected one.
                borrada = response != null && !response.Rejected;
            }
            catch (Exception)
            {
                // Every exception is absorbed here without calling HandleTalvotixError, and leads
                // to the error screen.
                borrada = false;
            }
            finally
            {
                IsBusy = false;
            }

            if (borrada)
            {
                await _navigationService.Navigate<MultiFirmaBorrarOperacionConfirmacionViewModel>();
            }
            else
            {
                await _navigationService.Navigate<MultiFirmaBorrarOperacionErrorViewModel>();
            }
        }

        /// <summary>
        /// Closes without any request to the manager.
        /// </summary>
        public IMvxAsyncCommand CancelarCommand => _cancelarCommand ??= new MvxAsyncCommand(async () => await _navigationService.Close(this));
    }
}
