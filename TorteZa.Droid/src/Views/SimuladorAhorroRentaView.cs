/*
 * Activity that hosts a web simulator. Its WebView runs with JavaScript, DOM storage, no cache and
 * a JavaScript bridge. Whenever the view model's Url changes to a non-empty value, the page is
 * loaded by POST using Body. Messages from the page reach the view model through the bridge, but
 * only while the activity is resumed. Back walks the web history before leaving the screen, while
 * the close icon leaves at once.
 */
using System.ComponentModel;
using Android.App;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using TorteZa.Core.ViewModels;
using TorteZa.Droid.Views.Simuladores.WebViewHelpers;

namespace TorteZa.Droid.Views
{
    [Activity(ScreenOrientation = ScreenOrientation.Portrait,
        ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
    public class SimuladorAhorroRentaView : BaseToolbarActivity<SimuladorAhorroRentaViewModel>
    {
        private BindableWebView webView;
        private View loadingViewContainer;
        private View toolbarContainer;
        private ImageView ivClose;
        SimuladoresWebMessageJSInterface jsinterface;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.activity_simulator_renta);

            SupportActionBar.SetDisplayHomeAsUpEnabled(true);

            loadingViewContainer = FindViewById(Resource.Id.loadingViewContainer);

            toolbarContainer = FindViewById(Resource.Id.toolbarContainer);
            ivClose = toolbarContainer.FindViewById<ImageView>(Resource.Id.ivClose);
            webView = FindViewById<BindableWebView>(Resource.Id.webView);

            // Enable Hardware Acceleration
            webView.SetLayerType(LayerType.Hardware, null);
            webView.Settings.JavaScriptEnabled = true;
            webView.Settings.DomStorageEnabled = true;
            webView.Settings.CacheMode = CacheModes.NoCache;

            jsinterface = new SimuladoresWebMessageJSInterface(this);
            // Pages reach this object under that name; its messages raise OnJSMessageReceived,
            // which is subscribed only while resumed.
            webView.AddJavascriptInterface(jsinterface, "BancaMovilInterface");
            
            // The web client is given the loading container.
            webView.SetWebViewClient(new EmbededWebClient(loadingViewContainer));
            webView.SetWebChromeClient(new SimuladoresWebChromeClient());
        }

        protected override void OnResume()
        {
            base.OnResume();

            // Each subscription and the close icon's visibility are undone in OnPause, so a Url
            // change while paused is not loaded.
            ViewModel.PropertyChanged += ViewModel_PropertyChanged;
            ivClose.Visibility = ViewStates.Visible;
            ivClose.Click += ivClose_Click;
            jsinterface.OnJSMessageReceived += SimuladorAhorroRentaView_OnJSMessageReceived;
        }

        protected override void OnPause()
        {
            ViewModel.PropertyChanged -= ViewModel_PropertyChanged;

            ivClose.Visibility = ViewStates.Gone;
            ivClose.Click -= ivClose_Click;

            jsinterface.OnJSMessageReceived -= SimuladorAhorroRentaView_OnJSMessageReceived;

            base.OnPause();
        }

        #region Private Methods
        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(ViewModel.Url) && !string.IsNullOrEmpty(ViewModel.Url))
            {
                // The view model's Body is sent as the POST data for the Url.
                webView.PostUrl(ViewModel.Url, ViewModel.Body);
            }
        }
        #endregion

        public override void OnBackPressed()
        {
            // Goes back through the web history first and only leaves the activity when no page
            // remains.
            if (webView is not null && webView.CanGoBack())
            {
                webView.GoBack();
            }
            else
            {
                base.OnBackPressed();
            }
        }

        #region events
        private void ivClose_Click(object sender, System.EventArgs e)
        {
            // Calls the base handler directly so the close icon always leaves, skipping the web
            // history.
            base.OnBackPressed();
        }

        private void SimuladorAhorroRentaView_OnJSMessageReceived(object sender, string message)
        {
            ViewModel.ProcesarMensajeSimulador(message);
        }
        #endregion
    }
}
