/*
 * Shows a URL passed in by the caller, after the user's session has been prepared for it.
 * Initialize copies the title and checks that both user tokens and the URL are present. It then
 * fetches identity cookies if the user has none and registers them with the web service for the
 * identity base URL. Only after that does it publish the URL through the bindable Url property. If
 * any required value is missing, an alert is shown and the screen closes.
 */
using Microsoft.Maui.ApplicationModel;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Text.Json;
using MvvmCross.Navigation;
using MvvmCross.Plugin.Messenger;
using TorteZa.Core.Managers;
using TorteZa.Core.Services;
using TorteZa.Core.Services.Jaltatix;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class ConsultaTestMIFIDViewModel : BaseReturnableWizardViewModel<ConsultaTestMIFIDViewModelArgs>
    {
        private string _url = string.Empty;

        protected override bool IsNonReturnableCheckpoint => false;

        public ConsultaTestMIFIDViewModel()
        {

        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                Title = InputParameter.Title;

                BypassIdleTimeoutKick = true;

                // A missing token or an empty URL from the arguments stops here. The early return
                // still passes through finally, so IsBusy is reset.
                if (string.IsNullOrEmpty(App.Usuario?.TokenIdentity) ||
                    string.IsNullOrEmpty(App.Usuario?.SessionToken) ||
                    string.IsNullOrEmpty(InputParameter.Url))
                {
                    await _navigationService.ShowAlertDialogAsync(GetLocalizedSharedText("ErrorServicioNoDisponible"), GetLocalizedSharedText("LoSentimos"));
                    await _navigationService.Close(this);
                    return;
                }

                // Cookies are fetched only when the user has none yet; a non-empty value that is
                // already present is reused as it is.
                if (string.IsNullOrEmpty(App.Usuario?.CookiesIdentity))
                {
                    await Mvx.IoCProvider.Resolve<IIdentidadCookieService>().GetCookiesIdentidad();
                }

                await _webService.SetCookies(ApiSettings.JaltatixIdentidadBaseUrl, App.Usuario?.CookiesIdentity);
                // Url is assigned last, so it changes only after the cookies have been handed to
                // the web service. If any earlier await throws, Url stays empty.
                Url = InputParameter.Url;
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

        public override bool UsarAspaParaCancelar => true;


        public string Url
        {
            get { return _url; }
            set { SetProperty(ref _url, value); }
        }

    }
}
