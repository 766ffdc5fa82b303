/*
 * Opens the side menu and the home summary, and handles logout from the back button.
 * ConfirmLogoutAsync shows a yes/no dialog. Only on a yes answer are pending API calls cancelled,
 * the user logged out and the presentation switched to the public home view.
 */
using TorteZa.Core.Managers;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using Microsoft.Extensions.Logging;
using MvvmCross;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class BeltelinMainViewModel : BaseViewModel
    {
        private IUserManager _userManager;

        public BeltelinMainViewModel()
        {
            _userManager = Mvx.IoCProvider.Resolve<IUserManager>();
        }

        public override async Task Initialize()
        {
            await base.Initialize();
        }

        public void ShowMenu()
        {
            _navigationService.Navigate<BeltelinMenuViewModel>();
        }

        public void ShowHomeResumen()
        {
            _navigationService.Navigate<BeltelinHomeResumenViewModel>();
        }


        /// <summary>
        /// Pending API calls are cancelled before LogOut runs. Any exception, including one from
        /// the dialog, is only traced by its message and is never shown to the user.
        /// </summary>
        public async Task ShowBackButtonLogoutDialog()
        {
            try
            {
                bool confirmacion = await ConfirmLogoutAsync();
                if (confirmacion)
                {
                    ApiSettings.CancelApiCalls();
                    await _userManager.LogOut(true);
                    await _navigationService.ChangePresentation(new LogOutPresenterHint<HomePublicV2ViewModel>());
                }
            }
            catch (Exception ex)
            {
                var exceptionString = ex.Message;
                _log.LogTrace(exceptionString);
            }
        }


        public async Task<bool> ConfirmLogoutAsync()
        {
            var res = await _navigationService.ShowConfirmationCustomDialogAsync(GetLocalizedSharedText("ConfirmarSalir"), GetLocalizedSharedText("TituloSalir"), GetLocalizedSharedText("Si"), GetLocalizedSharedText("No"));

            return res;
        }
    }
}
