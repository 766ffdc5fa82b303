/*
 * Shows a fragment in the main view model's content frame whose layout holds a BindableWebView,
 * configured once in OnCreateView before any page is loaded. The WebView renders in software, runs
 * JavaScript with DOM storage, skips the HTTP cache, accepts third-party cookies and allows file
 * access while keeping file-URL cross access off. Page and browser-chrome events go to two nested
 * client classes that keep the default WebView behavior.
 */
using Android.App;
using Android.Graphics;
using Android.Runtime;
using Android.Views;
using Android.Webkit;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The true argument adds this fragment to the back stack when it is placed in content_frame,
    /// so Back returns to the previous fragment.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel),
        Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.ConsultaTestMiFIDView")]
    public class ConsultaTestMiFIDView : BaseFragment<ConsultaTestMIFIDViewModel>
    {
        public BindableWebView webView;
        View view;

        protected override int FragmentId => Resource.Layout.fragment_consultatestmifid;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            this.view = base.OnCreateView(inflater, container, savedInstanceState);

            // The layout must contain a BindableWebView with id webView; every settings call below
            // assumes it was found.
            this.webView = view.FindViewById<BindableWebView>(Resource.Id.webView);
            // Software layering turns off hardware acceleration for this view only, not for the
            // whole window.
            this.webView.SetLayerType(LayerType.Software, null);

            webView.Settings.JavaScriptEnabled = true;
            webView.Settings.CacheMode = Android.Webkit.CacheModes.NoCache;
            webView.Settings.SetPluginState(WebSettings.PluginState.On);
            // Third-party cookie acceptance is set per WebView instance, so it can only be applied
            // after the view has been looked up.
            CookieManager.Instance.SetAcceptThirdPartyCookies(webView, true);
            webView.Settings.AllowFileAccess = true;
            webView.Settings.AllowFileAccessFromFileURLs = false;
            webView.Settings.AllowUniversalAccessFromFileURLs = false;
            webView.Settings.DomStorageEnabled = true;

            webView.SetWebViewClient(new SGVWebClient());
            webView.SetWebChromeClient(new SGVWebViewChromeClient());

            return view;
        }

        class SGVWebClient : Android.Webkit.WebViewClient
        {
            public override void OnPageFinished(Android.Webkit.WebView view, string url)
            {
                base.OnPageFinished(view, url);
            }

            public override bool ShouldOverrideUrlLoading(Android.Webkit.WebView view, string url)
            {
                return base.ShouldOverrideUrlLoading(view, url);
            }
        }

        class SGVWebViewChromeClient : Android.Webkit.WebChromeClient
        {
        }
    }
}
