/*
 * Hosts a web-based card simulator in a portrait-only activity. On creation the web view gets
 * JavaScript, DOM storage and no caching. It also gets a bridge object that pages can call by the
 * name "BancaMovilInterface". When the view model publishes a non-empty Url, the page is loaded
 * with a POST of the view model's Body. Messages from the page's script reach the view model's
 * ProcesarMensajeSimulador. The back key first walks the web history, while the close icon leaves
 * directly. Handlers and the close icon are active only between OnResume and OnPause.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Webkit;
using TorteZa.Core.ViewModels;
using TorteZa.Droid.Views.Simuladores.WebViewHelpers;
using MvvmCross.ViewModels;
using System;
using System.ComponentModel;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// Because the activity handles orientation and screen-size changes itself, Android does not
    /// recreate it on those changes, so the loaded page is kept.
    /// </summary>
    [Activity(
    ScreenOrientation = ScreenOrientation.Portrait,
    ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize)]
    public class SimuladorContratarTarjetaView : BaseToolbarActivity<SimuladorContratarTarjetaViewModel>
    {
        private BindableWebView webView;
        private Android.Views.View loadingViewContainer;
        private Android.Views.View toolbarContainer;

        private Android.Widget.ImageView ivClose;

        // Javascript functions (https://developer.android.com/guide/webapps/webview#Communicating-JavaScriptAndroid)
        SimuladoresWebMessageJSInterface jsinterface;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // The content view must be set before the toolbar and other views can be found.
            SetContentView(Resource.Layout.simulador_contratar_tarjeta__view);

            SupportActionBar.SetDisplayHomeAsUpEnabled(true);

            this.loadingViewContainer = FindViewById(Resource.Id.v_loading);
            this.toolbarContainer = FindViewById(Resource.Id.customToolbarContainer);

            // The close icon is searched inside the custom toolbar container, not the whole
            // window.
            ivClose = this.toolbarContainer.FindViewById<Android.Widget.ImageView>(Resource.Id.ivClose);

            this.webView = FindViewById<BindableWebView>(Resource.Id.simulador);
            // The web view is drawn on a hardware layer.
            this.webView.SetLayerType(Android.Views.LayerType.Hardware, null);
            this.webView.Settings.JavaScriptEnabled = true;

            // Enable local storage
            this.webView.Settings.DomStorageEnabled = true;

            //disabled cache
            this.webView.Settings.CacheMode = CacheModes.NoCache;

            // One bridge object is created per activity. The page sees it under the given name,
            // and its OnJSMessageReceived event is subscribed only while the activity is resumed.
            this.jsinterface = new SimuladoresWebMessageJSInterface(this);
            this.webView.AddJavascriptInterface(jsinterface, "BancaMovilInterface");

            // The web client receives the loading overlay view.
            this.webView.SetWebViewClient(new EmbededWebClient(this.loadingViewContainer));
            this.webView.SetWebChromeClient(new SimuladoresWebChromeClient());
        }

        protected override void OnResume()
        {
            base.OnResume();
            this.ViewModel.PropertyChanged += ViewModel_PropertyChanged;

            // The close icon is visible and clickable only while resumed. OnPause hides it and
            // removes its handler.
            this.ivClose.Visibility = Android.Views.ViewStates.Visible;
            this.ivClose.Click += this.ivClose_Click;

            this.jsinterface.OnJSMessageReceived += SimuladorAhorroRentaView_OnJSMessageReceived;
        }

        protected override void OnPause()
        {
            this.ViewModel.PropertyChanged -= ViewModel_PropertyChanged;

            this.ivClose.Visibility = Android.Views.ViewStates.Gone;
            this.ivClose.Click -= this.ivClose_Click;

            this.jsinterface.OnJSMessageReceived -= SimuladorAhorroRentaView_OnJSMessageReceived;

            base.OnPause();
        }

        /// <summary>
        /// Only a change to Url triggers a load, and a null or empty Url is ignored. The request is
        /// a POST carrying Body, not a plain GET.
        /// </summary>
        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(ViewModel.Url) &&
                !string.IsNullOrEmpty(ViewModel.Url))
            {
                this.webView.PostUrl(ViewModel.Url, ViewModel.Body);
            }
        }

        /// <summary>
        /// Pages visited inside the simulator are undone first. The activity's normal back
        /// behaviour runs only when the web view has no history left.
        /// </summary>
        public override void OnBackPressed()
        {
            if (this.webView != null &&
                this.webView.CanGoBack())
            {
                this.webView.GoBack();
            }
            else
            {
                base.OnBackPressed();
            }
        }

        /// <summary>
        /// Calls the base back handling directly, so closing skips the web history that
        /// OnBackPressed would walk.
        /// </summary>
        private void ivClose_Click(object sender, EventArgs e)
        {
            base.OnBackPressed();
        }

        /// <summary>
        /// Hands each message string from the page's script to the view model unchanged.
        /// </summary>
        private void SimuladorAhorroRentaView_OnJSMessageReceived(object sender, string message)
        {
            this.ViewModel.ProcesarMensajeSimulador(message);
        }
    }
}
