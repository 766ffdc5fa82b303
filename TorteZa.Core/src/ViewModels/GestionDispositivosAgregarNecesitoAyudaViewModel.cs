using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Threading.Tasks; 
namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// View model for the process to device security management to participant
    /// The user is able to obtain information about how to access to the enabled device list
    /// </summary>
    public class GestionDispositivosAgregarNecesitoAyudaViewModel : BaseReturnableWizardViewModel
    {
        #region private fields
        private byte[] _rutaImagen;
        private IMvxAsyncCommand _volverAtrasCommand;
        #endregion

        /// <summary>
        /// Not a checkpoint, so the user can go back from this help screen to the previous step.
        /// </summary>
        protected override bool IsNonReturnableCheckpoint => false;

        #region constructors

        public GestionDispositivosAgregarNecesitoAyudaViewModel()
              : base()
        { }


        #endregion

        public async override Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                // The image is loaded by key as bytes; on failure RutaImagen keeps its previous
                // value, which is null on a fresh instance.
                RutaImagen = await ObtenerImagen("controldedispositivosayuda");
            }
            catch (Exception ex)
            {
                // Load errors are passed with true, unlike the navigation errors in this class,
                // which pass false.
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
        /// Command releated to the action of click on the return button which takes to the application root
        /// </summary>
        public IMvxAsyncCommand VolverAtrasCommand =>
            _volverAtrasCommand ?? (_volverAtrasCommand =
            new MvxAsyncCommand(async () =>
            {
                await ExecuteVolverAtrasCommand();
            }));

        /// <summary>
        /// Allows to go back to the application root
        /// </summary>
        /// <returns></returns>
        private async Task ExecuteVolverAtrasCommand()
        {
            try
            {
               // Going back leaves the wizard entirely and clears the navigation stack back to the
               // application root.
               await _navigationService.ChangePresentation(new Presenters.RootViewPresentationHint(false));
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        #endregion
    }
}
