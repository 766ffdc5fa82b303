using System.Threading;
using System.Threading.Tasks;
using TorteZa.Core.Managers;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// The screen that hosts the signed-in customer's screens: it opens the side menu and the
    /// home summary, tells a deep link already handled from a new one, and asks before logging
    /// out when Back is pressed on the home summary.
    /// </summary>
    public class MainViewModel : BaseOperativesViewModel<MainViewModelArgs>
    {
        /// <summary>The data of the last deep link handled; kept across main screens.</summary>
        private static string _ultimoDeeplink;

        public void ShowMenu()
        {
            _navigationService.Navigate<MenuViewModel>();
        }

        public void ShowHomeResumen()
        {
            _navigationService.Navigate<HomeResumenViewModel>();
        }

        /// <summary>True for a deep link whose data differs from the last one handled.</summary>
        public bool ComprobarDataDeeplinking(string data)
        {
            if (string.IsNullOrEmpty(data) || data == _ultimoDeeplink)
                return false;
            _ultimoDeeplink = data;
            return true;
        }

        public async Task ShowBackButtonLogoutDilog()
        {
            var salir = await _navigationService.ShowConfirmationCustomDialogAsync(GetLocalizedSharedText("ConfirmarSalir"),
                GetLocalizedSharedText("TituloSalir"), GetLocalizedSharedText("Si"), GetLocalizedSharedText("No"), false, false);
            if (salir)
            {
                ApiSettings.CancelApiCalls();
                await Mvx.IoCProvider.Resolve<IUserManager>().LogOut(true);
                await _navigationService.ChangePresentation(new LogOutPresenterHint<HomePublicV2ViewModel>(), default(CancellationToken));
            }
        }
    }
}
