/*
 * Portrait-only activity that hosts a web page in a WebView and connects it to its view model in
 * both directions. OnCreate configures the WebView with JavaScript, DOM storage and no cache, a
 * script interface, a client that receives the loading container, and a download listener. While
 * resumed, a change to the view model's Url posts Body to that address. Messages from the page are
 * handed to ProcesarMensajeSimulador. Downloads started by the page go to
 * DescargarYAbrirDocumento.
 */
using System;
using Android.App;
using Android.Content.PM;
using Android.Net.Http;
using Android.Webkit;
using MvvmCross.Platforms.Android.Views;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using TorteZa.Core.ViewModels;
using TorteZa.Droid.Views.Simuladores.WebViewHelpers;
using Android.Views;

namespace TorteZa.Droid.Views;

[Activity(ScreenOrientation = ScreenOrientation.Portrait, ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
public class SimuladorContratacionPlanPensionesView : BaseToolbarActivity<SimuladorContratacionPlanPensionesViewModel>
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
        // Page scripts reach the interface under the global name BancaMovilInterface, so the page
        // must call it by exactly that name.
        webView.AddJavascriptInterface(_jsinterface, "BancaMovilInterface");
        webView.SetWebViewClient(new EmbededWebClient(loadingViewContainer));
        webView.SetWebChromeClient(new SimuladoresWebChromeClient());
        // The listener captures the view model as it is when OnCreate runs.
        webView.SetDownloadListener(new SimuladorContratacionPlanPensionesDownloadListener(this.ViewModel));
    }

    protected override void OnResume()
    {
        base.OnResume();

        // Each handler is attached here and removed in OnPause in matching pairs. Because of this,
        // a resume never adds a second subscription, and no event reaches the activity while it is
        // paused.
        ViewModel.PropertyChanged += ViewModel_PropertyChanged;
        // The close icon lives in the shared toolbar layout, so it is shown only while this
        // activity is in the foreground.
        ivClose.Visibility = ViewStates.Visible;
        ivClose.Click += ivClose_Click;
        _jsinterface.OnJSMessageReceived += SimuladorContratacionPlanPensionesView_OnJSMessageReceived;
    }

    protected override void OnPause()
    {
        ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
        ivClose.Visibility = ViewStates.Gone;
        ivClose.Click -= ivClose_Click;
        _jsinterface.OnJSMessageReceived -= SimuladorContratacionPlanPensionesView_OnJSMessageReceived;
        base.OnPause();
    }

    private void ViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        // Only a Url change with a non-empty value loads the page, and Body is read at that
        // moment. A change to Body alone posts nothing, so Body has to be set before Url.
        if (e.PropertyName == nameof(ViewModel.Url) && !string.IsNullOrEmpty(ViewModel.Url))
        {
            webView.PostUrl(ViewModel.Url, ViewModel.Body);
        }
    }

    public override void OnBackPressed()
    {
        // Back first walks the WebView's history, and leaves the activity only when there is
        // nothing to go back to.
        if (webView != null && webView.CanGoBack())
            webView.GoBack();
        else
            base.OnBackPressed();
    }

    private void ivClose_Click(object sender, EventArgs e)
    {
        // Calls the base handler directly, so the close icon leaves the activity without stepping
        // back through the page history.
        base.OnBackPressed();
    }

    private void SimuladorContratacionPlanPensionesView_OnJSMessageReceived(object sender, string message)
    {
        ViewModel.ProcesarMensajeSimulador(message);
    }

    /// <summary>
    /// Forwards each download the WebView starts to the view model.
    /// </summary>
    private class SimuladorContratacionPlanPensionesDownloadListener : Java.Lang.Object, IDownloadListener
    {
        SimuladorContratacionPlanPensionesViewModel viewModel;

        public SimuladorContratacionPlanPensionesDownloadListener(SimuladorContratacionPlanPensionesViewModel viewModel)
            : base()
        {
            this.viewModel = viewModel;
        }

        public async void OnDownloadStart(string url, string userAgent, string contentDisposition, string mimetype, long contentLength)
        {
            // Passes the download URL and mime type, with an empty string as the second argument.
            // Because the method is async void, the WebView does not wait for it.
            await viewModel.DescargarYAbrirDocumento(url, string.Empty, mimetype);
        }
    }
}
