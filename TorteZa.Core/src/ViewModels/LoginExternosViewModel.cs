using System;
using System.Threading.Tasks;
using System.Web;
using MvvmCross;
using MvvmCross.Commands;
using TorteZa.Core.Managers;
using TorteZa.Core.Models;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Access of an outside site through the app's fingerprint. The site opens the app with its
    /// request (RequestUrl), which carries the token to sign and the address to return to; the
    /// remembered user's password, kept under the fingerprint, signs the token, the request is then
    /// followed on the web and the return to the site ends with the result screen. Without
    /// fingerprint access, or when signing fails, the user is told and the app closes.
    /// </summary>
    public class LoginExternosViewModel : BaseViewModel
    {
        public event EventHandler MostrarHuellaRequested;
        public event EventHandler CerrarAppRequested;
        public event EventHandler<string> IniciarVerificadorWeb;

        public string RequestUrl { get; set; }

        public string RedirectUri => ParametroRequest("redirect_uri");

        private string ParametroRequest(string nombre) => string.IsNullOrEmpty(RequestUrl) ? null : HttpUtility.ParseQueryString(new Uri(RequestUrl).Query)[nombre];

        private IMvxCommand _accederCommand;
        public IMvxCommand AccederCommand => _accederCommand ??= new MvxCommand(ExecuteAccederCommand);

        private void ExecuteAccederCommand()
        {
            if (!string.IsNullOrEmpty(RequestUrl) && App.RememberUser?.TouchIdStatus == TouchIdSelectedAccess.Touchidfiles)
            {
                MostrarHuellaRequested?.Invoke(this, EventArgs.Empty);
            }
            else
            {
                MostrarErrorAccesoBiometrico();
            }
        }

        public async void MostrarErrorAccesoBiometrico()
        {
            await _navigationService.ShowAlertDialogAsync(GetLocalizedText("ErrorAccesoBiometrico"), GetLocalizedSharedText("ErrorTitle"));
            CerrarAppRequested?.Invoke(this, EventArgs.Empty);
        }

        public async void IniciarVerificacionWeb(string password)
        {
            try
            {
                IsBusy = true;
                await Mvx.IoCProvider.Resolve<ILoginExternosManager>().LoginPSD2(password, ParametroRequest("token"));
                IniciarVerificadorWeb?.Invoke(this, RequestUrl);
            }
            catch (Exception)
            {
                MostrarErrorAccesoBiometrico();
            }
            finally
            {
                IsBusy = false;
            }
        }

        public async Task FinalizarAutenticacion()
        {
            await _navigationService.Navigate<LoginExternosResultadoViewModel>();
        }
    }
}
