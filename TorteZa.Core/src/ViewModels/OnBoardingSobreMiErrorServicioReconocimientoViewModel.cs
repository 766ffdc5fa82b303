/*
 * Error screen reached when the domicile confirmation fails, built on the shared failure view
 * model that supplies its title and message. It offers two ways out. Cerrar asks the base class to
 * go to the public home. The back arrow closes only this view model through the navigation
 * service. Both commands are created lazily on first access and kept in their fields, their
 * can-execute checks always return true, and any exception goes to HandleTalvotixError.
 */
using MvvmCross.Commands;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class OnBoardingSobreMiErrorServicioReconocimientoViewModel : OnBoardingSobreMiFalloBaseViewModel
    {

        #region Cerrar

        private IMvxAsyncCommand _cerrarCommand;
        public IMvxAsyncCommand CerrarCommand
        {
            get
            {
                // The false argument disallows concurrent execution, so a second tap while the
                // command is still running is ignored.
                _cerrarCommand = _cerrarCommand ?? new MvxAsyncCommand(async () => await ExecuteCerrarCommand(), () => CanExecuteCerrarCommand(), false);
                return _cerrarCommand;
            }
        }

        private async Task ExecuteCerrarCommand()
        {
            try
            {
                RequestNavigateToHomePublica(false);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteCerrarCommand()
        {
            return true;
        }

        #endregion Cerrar        

        #region Flecha Atrás

        private IMvxAsyncCommand navigationBackCommand;
        public IMvxAsyncCommand NavigationBackCommand
        {
            get
            {
                navigationBackCommand = navigationBackCommand ?? new MvxAsyncCommand(async () => await ExecuteNavigationBackCommand(), () => CanExecuteNavigationBackCommand(), false);
                return navigationBackCommand;
            }
        }

        private async Task ExecuteNavigationBackCommand()
        {
            try
            {
                // Closing this view model returns to whatever screen is below it in the navigation
                // stack.
                await _navigationService.Close(this);
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
        }

        private bool CanExecuteNavigationBackCommand()
        {
            return true;
        }

        #endregion
    }
}
