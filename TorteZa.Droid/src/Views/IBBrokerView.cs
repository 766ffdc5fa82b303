/*
 * Hosts a web page for the view model. OnCreateView configures the web view. OnResume subscribes
 * to the view model's Url changes and to the view's downloads, and loads the page if none is
 * loaded yet; OnPause removes both subscriptions. Downloads are passed to the view model together
 * with the cookie stored for its CookieUrl.
 */
using System.ComponentModel;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Webkit;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The brokerage web session: the page opens at the address the view model gets, and the
    /// documents the page downloads are handed to the view model with the session cookie. Back
    /// walks the page's history first (MainView).
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.IBBrokerView")]
    public class IBBrokerView : BaseFragment<IBBrokerViewModel>
    {
        public BindableWebView webView;

        protected override int FragmentId => Resource.Layout.fragment_ibbroker;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            webView = view.FindViewById<BindableWebView>(Resource.Id.webView);
            webView.Settings.JavaScriptEnabled = true;
            webView.Settings.DomStorageEnabled = true;
            CookieManager.Instance.SetAcceptThirdPartyCookies(webView, true);
            // A plain WebViewClient makes links open inside this web view instead of an external
            // browser.
            webView.SetWebViewClient(new WebViewClient());

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();

            ViewModel.PropertyChanged += ViewModel_PropertyChanged;
            webView.Download += WebView_Download;
            // Url stays null until the first load, so resuming after a pause keeps the current
            // page and its history.
            if (webView.Url == null)
                CargarPagina();
        }

        public override void OnPause()
        {
            // Paired with OnResume so the handlers are never attached twice.
            ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
            webView.Download -= WebView_Download;
            base.OnPause();
        }

        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(ViewModel.Url))
                CargarPagina();
        }

        private void CargarPagina()
        {
            // A null or empty Url is skipped; the page then loads when the view model later raises
            // a Url change.
            if (!string.IsNullOrEmpty(ViewModel.Url))
                webView.LoadUrl(ViewModel.Url);
        }

        private async void WebView_Download(object sender, DownloadEventArgs e)
        {
            // The cookie is read for CookieUrl, not for the download address.
            var cookie = CookieManager.Instance.GetCookie(ViewModel.CookieUrl);
            await ViewModel.DescargarYAbrirDocumento(e.Url, cookie, e.Mimetype);
        }
    }
}
