/*
 * Portrait-only activity that shows a web page in a WebView and exchanges data with it through the
 * view model. OnCreate enables JavaScript and DOM storage, disables caching, and registers a
 * script interface, a client given the loading container and a chrome client. From OnResume to
 * OnPause, a non-empty Url set on the view model triggers a POST of Body to it. Each string the
 * page sends is forwarded to ProcesarMensajeSimulador. Unlike the pension view, no download
 * listener is set.
 */
using System;
using Android.App;
using Android.Content.PM;
using Android.Net.Http;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using TorteZa.Core.ViewModels;
using TorteZa.Droid.Views.Simuladores.WebViewHelpers;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views.Simuladores.SimuladoresWebView
{
    [Activity(ScreenOrientation = ScreenOrientation.Portrait, ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
    public class SimuladorCalcularHipotecaView : BaseToolbarActivity<SimuladorCalcularHipotecaViewModel>
    {
        BindableWebView webView;
        Android.Views.View loadingViewContainer;
        Android.Views.View toolbarContainer;
        Android.Widget.ImageView ivClose;
        SimuladoresWebMessageJSInterface _jsinterface;

        protected override void OnCreate(Android.OS.Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.InAppWebView);
            this.SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            loadingViewContainer = this.FindViewById(Resource.Id.loadingViewContainer);
            toolbarContainer = this.FindViewById(Resource.Id.toolbar);
            ivClose = toolbarContainer.FindViewById<Android.Widget.ImageView>(Resource.Id.iv_close);

            webView = base.FindViewById<BindableWebView>(Resource.Id.wv_embeded);
            webView.SetLayerType(LayerType.Hardware, null);
            webView.Settings.JavaScriptEnabled = true;
            webView.Settings.DomStorageEnabled = true;
            // Does not use the cache; content is always loaded from the network.
            webView.Settings.CacheMode = CacheModes.NoCache;
            _jsinterface = new SimuladoresWebMessageJSInterface(this);
            // The page must call this object by the name BancaMovilInterface.
            webView.AddJavascriptInterface(_jsinterface, "BancaMovilInterface");
            webView.SetWebViewClient(new EmbededWebClient(loadingViewContainer));
            webView.SetWebChromeClient(new SimuladoresWebChromeClient());
        }

        protected override void OnResume()
        {
            base.OnResume();

            // Subscriptions are paired with removals in OnPause, so events are handled only while
            // resumed and are never doubled.
            ViewModel.PropertyChanged += ViewModel_PropertyChanged;
            ivClose.Visibility = ViewStates.Visible;
            ivClose.Click += ivClose_Click;
            _jsinterface.OnJSMessageReceived += SimuladorCalcularHipotecaView_OnJSMessageReceived;
        }

        protected override void OnPause()
        {
            ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
            ivClose.Visibility = ViewStates.Gone;
            ivClose.Click -= ivClose_Click;
            _jsinterface.OnJSMessageReceived -= SimuladorCalcularHipotecaView_OnJSMessageReceived;
            base.OnPause();
        }

        private void ViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Body is read when Url changes, so it must already hold its new value. Setting Url to
            // null or empty loads nothing.
            if(e.PropertyName == nameof(ViewModel.Url) && !string.IsNullOrEmpty(ViewModel.Url))
            {
                webView.PostUrl(ViewModel.Url, ViewModel.Body);
            }
        }

        public override void OnBackPressed()
        {
            // Hardware Back steps through page history first, and leaves the activity only when
            // there is none.
            if (webView != null && webView.CanGoBack())
                webView.GoBack();
            else
                base.OnBackPressed();
        }

        private void ivClose_Click(object sender, EventArgs e)
        {
            // Skips the WebView history check in OnBackPressed, so the close icon exits
            // immediately.
            base.OnBackPressed();
        }

        private void SimuladorCalcularHipotecaView_OnJSMessageReceived(object sender, string message)
        {
            ViewModel.ProcesarMensajeSimulador(message);
        }
    }
}
