/*
 * Shows the error screen of the account contracting flow, which only sets its localized title on
 * initialization. Both CerrarCommand and VolverCommand run the same navigation, passing a
 * RootViewPresentationHint(false) to ChangePresentation. Each reports any failure through
 * HandleTalvotixError with false.
 */
using TorteZa.Core.Presenters;
using MvvmCross.Commands;
using MvvmCross.Presenters;

namespace TorteZa.Core.ViewModels
{
    public class ContratarCuentaConTuCasaErrorViewModel : BaseReturnableWizardViewModel
    {
        protected override bool IsNonReturnableCheckpoint => true;
        #region Constructor
        public ContratarCuentaConTuCasaErrorViewModel()
        {
        }
        #endregion

        #region Inicializar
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
                // Initialization failures are passed with true, unlike the commands below.
                await HandleTalvotixError(ex, true);
            }
            finally
            {
                IsBusy = false;
            }
        }
        #endregion        

        #region Commands        
        IMvxAsyncCommand _cerrarCommand;
        public IMvxAsyncCommand CerrarCommand => _cerrarCommand ??= new MvxAsyncCommand(async () => await ExecuteCerrarCommand());

        private async Task ExecuteCerrarCommand()
        {
            try
            {
                await _navigationService.ChangePresentation(new RootViewPresentationHint(false));
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        IMvxAsyncCommand _volverCommand;
        public IMvxAsyncCommand VolverCommand => _volverCommand ??= new MvxAsyncCommand(async () => await ExecuteVolverCommand(), CanExecuteVolverCommand);

        private async Task ExecuteVolverCommand()
        {
            try
            {
                // Identical to ExecuteCerrarCommand, so both buttons lead to the same place;
                // changing one without the other makes them diverge.
                await _navigationService.ChangePresentation(new RootViewPresentationHint(false));
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }
        /// <summary>
        /// Always true, so the command never disables itself.
        /// </summary>
        private bool CanExecuteVolverCommand()
        {
            return true;
        }
        #endregion
    }
}
