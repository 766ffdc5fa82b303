/*
 * Runs a portrait-only activity that hosts a web page in a BindableWebView, with a close button on
 * a custom toolbar and a JavaScript bridge to the view model. OnCreate configures the WebView
 * once, exposes the bridge to page scripts as BancaMovilInterface, and sends downloads to the view
 * model's document command. Subscriptions to the bridge, the close button and the view model are
 * added in OnResume and removed in OnPause. As a result, page messages reach
 * ProcesarMensajeSimulador only while the activity is in the foreground. Back navigation first
 * walks the WebView history before leaving the activity.
 */
using Android.Views;
using Android.Runtime;
using Android.App;
using Android.Content.PM;
using Android.OS;
using TorteZa.Core.ViewModels;
using MvvmCross.Binding.Attributes;
using System.ComponentModel;
using MvvmCross;
using Android.Webkit;
using TorteZa.Droid.Views.Simuladores.WebViewHelpers;
using TorteZa.Core.Services;
using MvvmCross.ViewModels;
using Android.Gms.Tasks;
using System;
using Android.Widget;
using Android.Graphics;

namespace TorteZa.Droid.Views
{
    #region Activity
    /// <summary>
    /// Declaring orientation and screen-size changes as handled stops Android from recreating the
    /// activity, and reloading the page, when they occur.
    /// </summary>
    [Activity(ScreenOrientation = ScreenOrientation.Portrait, ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize)]
    [Register("torteza.droid.views.ContratarCuentaConTuCasaWelcomeView")]
    public class ContratarCuentaConTuCasaWelcomeView : BaseToolbarActivity<ContratarCuentaConTuCasaWelcomeViewModel>
    {
        private BindableWebView webView;
        private View loadingViewContainer;
        private View toolbarContainer;
        private ImageView ivClose;
        SimuladoresWebMessageJSInterface jsInterface;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.contratarcuentaconcasa_fragment_welcome);

            // The null-conditional skips this step when the theme provides no support action bar.
            SupportActionBar?.SetDisplayHomeAsUpEnabled(true);

            loadingViewContainer = FindViewById(Resource.Id.loading_indicator_container);
            toolbarContainer = FindViewById(Resource.Id.toolbarSimulador);
            // The close image is looked up inside the toolbarSimulador container, not in the whole
            // activity layout.
            ivClose = toolbarContainer.FindViewById<ImageView>(Resource.Id.imageViewClose);

            webView = FindViewById<BindableWebView>(Resource.Id.webView);
            // Download is subscribed once here, not in OnResume, so it stays attached for the
            // activity's whole lifetime.
            webView.Download += WebView_Download;
            webView.SetLayerType(LayerType.Software, null);
            webView.Settings.JavaScriptEnabled = true;
            webView.Settings.DomStorageEnabled = true;
            webView.Settings.CacheMode = CacheModes.NoCache;
            jsInterface = new SimuladoresWebMessageJSInterface(this);
            // A JavaScript interface added this way becomes visible to page scripts only from the
            // next page load on, so it must be registered before the first URL is loaded.
            webView.AddJavascriptInterface(jsInterface, "BancaMovilInterface");
            webView.SetWebViewClient(new EmbededWebClient(loadingViewContainer));

            webView.SetWebChromeClient(new SimuladoresWebChromeClient());
        }

        private void WebView_Download(object sender, DownloadEventArgs e)
        {
            // The URL string is parsed by Android.Net.Uri, written back to a string, and then
            // wrapped in a System.Uri, which is the type handed to the command.
            var uri = new System.Uri(Android.Net.Uri.Parse(e.Url).ToString());
            // The returned task is not awaited, so the handler returns as soon as the command has
            // started.
            ViewModel.LeerDocumentoCommand.ExecuteAsync(uri);
        }

        protected override void OnResume()
        {
            base.OnResume();

            // Each subscription here has a matching removal in OnPause, so repeated pause and
            // resume cycles never attach a handler twice.
            ViewModel.PropertyChanged += ViewModel_PropertyChanged;
            ivClose.Visibility = ViewStates.Visible;
            ivClose.Click += ivClose_Click;

            jsInterface.OnJSMessageReceived += ContratarCuentaConTuCasaWelcomeView_OnJSMessageReceived;
        }

        protected override void OnPause()
        {
            ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
            ivClose.Visibility = ViewStates.Gone;
            ivClose.Click -= ivClose_Click;
            jsInterface.OnJSMessageReceived -= ContratarCuentaConTuCasaWelcomeView_OnJSMessageReceived;
            base.OnPause();
        }

        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {

        }

        public override void OnBackPressed()
        {
            // When the page has history, Back steps within the WebView and consumes the press;
            // only on the first page does the activity handle it.
            if (webView != null && webView.CanGoBack())
            {
                webView.GoBack();
                return;
            }
            base.OnBackPressed();
        }

        private void ivClose_Click(object sender, EventArgs e)
        {
            // Calls the base OnBackPressed directly, skipping the history check in the override,
            // so the close button leaves at once even when the WebView has history.
            base.OnBackPressed();
        }

        private void ContratarCuentaConTuCasaWelcomeView_OnJSMessageReceived(object sender, string message)
        {
            // The message string is passed to the view model unchanged.
            ViewModel.ProcesarMensajeSimulador(message);
        }
    }
    #endregion
}
