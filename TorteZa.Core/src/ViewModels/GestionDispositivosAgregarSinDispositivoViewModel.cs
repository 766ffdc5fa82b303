using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Threading.Tasks;
 
namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// View model for the process to device security management to participant
    /// The user is able to obtain information about the conditions he needs to fulfill in order to enable a security device
    /// </summary>
    public class GestionDispositivosAgregarSinDispositivoViewModel : BaseReturnableWizardViewModel
    {
        #region private fields
        private byte[] _rutaImagen;
        private IMvxAsyncCommand _volverAInicioCommand;
        #endregion

        /// <summary>
        /// Not a checkpoint, so the user can step back to the screen that opened this one.
        /// </summary>
        protected override bool IsNonReturnableCheckpoint => false;

        #region constructors
        public GestionDispositivosAgregarSinDispositivoViewModel()
              : base()
        { }
        #endregion 

        public async override Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                // On failure RutaImagen stays null, so the view has to handle a missing image.
                RutaImagen = await ObtenerImagen("controldedispositivosnotengodispositivoseguro");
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
            get { return _rutaImagen; }
            set { SetProperty(ref _rutaImagen, value); }
        }

        #region commands

        /// <summary>
        /// Command releated to the action of click on the go back button which takes to the application root
        /// </summary>
        public IMvxAsyncCommand VoverlAInicioCommand =>
            _volverAInicioCommand ?? (_volverAInicioCommand =
            new MvxAsyncCommand(async () =>
            {
                // The can-execute check always returns true, so the command is never disabled.
                await ExecuteVoverlAInicioCommand();
            }, CanExecuteVoverlAInicioCommand));

        /// <summary>
        /// Allows to go back to the application root
        /// </summary>
        /// <returns></returns>
        private async Task ExecuteVoverlAInicioCommand()
        {
            try
            {
                await _navigationService.ChangePresentation(new Presenters.RootViewPresentationHint(false));
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        private bool CanExecuteVoverlAInicioCommand()
        {
            return true;
        }

        #endregion
    }
}
