using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Threading.Tasks;
namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// View model for adding a new device in the management of devices flow.
    /// The user can obtain information about the device requirements or how to enable it
    /// </summary>
    public class GestionDispositivosAgregarNuevoDispositivoViewModel : BaseReturnableWizardViewModel
    {
        #region private fields
        private IMvxAsyncCommand _noTengoDispositivoSeguroCommand;
        private IMvxAsyncCommand _necesitoAyudaCommand;
        #endregion

        /// <summary>
        /// This screen is a non-returnable checkpoint, unlike the two help screens it opens, which
        /// set the flag to false.
        /// </summary>
        protected override bool IsNonReturnableCheckpoint => true;

        #region constructor
        public GestionDispositivosAgregarNuevoDispositivoViewModel()
            : base()
        {
        }
        #endregion

        public async override Task Initialize()
        {
            // The base initialization runs before the try block, so a failure there is not passed
            // to HandleTalvotixError here.
            await base.Initialize();

            try
            {
                // IsBusy is set inside the try, and the finally block clears it on both the
                // success and the error path.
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

        #region commands
        /// <summary>
        /// Command releated to the action of click on the button that allows you to obtain information about how to define a device
        /// </summary>
        public IMvxAsyncCommand NoTengoDispositivoSeguroCommand =>
            _noTengoDispositivoSeguroCommand ?? (_noTengoDispositivoSeguroCommand =
            new MvxAsyncCommand(async () =>
            {
                // Both commands are created lazily and cached in their backing fields, so a
                // binding always gets the same instance.
                await ExecuteNoTengoDispositivoSeguroCommand();
            }));

        /// <summary>
        /// Obtains the information about how to enable a device
        /// </summary>
        /// <returns></returns>
        private async Task ExecuteNoTengoDispositivoSeguroCommand()
        {
            try
            {
                await _navigationService.Navigate<GestionDispositivosAgregarSinDispositivoViewModel>();
            }
            catch (Exception ex)
            {
                // Navigation errors are passed with false, while Initialize uses the default
                // overload.
                await HandleTalvotixError(ex, false);
            }
        }

        /// <summary>
        /// Command releated to the action of click on the button that allows you to obtain information about the device requirements
        /// </summary>
        public IMvxAsyncCommand NecesitoAyudaCommand =>
            _necesitoAyudaCommand ?? (_necesitoAyudaCommand =
            new MvxAsyncCommand(async () =>
            {
                await ExecuteNecesitoAyudaCommand();
            }));

        /// <summary>
        /// Obtains information about the device requirements
        /// </summary>
        /// <returns></returns>
        private async Task ExecuteNecesitoAyudaCommand()
        {
            try
            {
                await _navigationService.Navigate<GestionDispositivosAgregarNecesitoAyudaViewModel>();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        #endregion
    }
}
