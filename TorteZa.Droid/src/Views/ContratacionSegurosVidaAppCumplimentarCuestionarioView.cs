/*
 * Shows a web page inside a fragment placed in the main content frame. OnCreateView inflates the
 * layout through the base class, finds the web view, and configures it before returning the view.
 * JavaScript and DOM storage are on and caching is off. Third-party cookies are accepted. File
 * access is allowed, but pages loaded from file URLs get no cross-origin access. Page and chrome
 * events go to two nested clients that defer to the platform defaults.
 */
using Android.App;
using Android.Content.PM;
using Android.Graphics;
using Android.Net.Http;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Webkit;
using AndroidX.AppCompat.Widget;
using AndroidX.Core.Content;
using AndroidX.Core.View;
using TorteZa.Core.Managers;
using TorteZa.Core.Models;
using TorteZa.Core.ViewModels;
using MvvmCross;
using MvvmCross.Base;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Commands;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.ViewModels;
using MvvmCross.WeakSubscription;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.ContratacionSegurosVidaAppCumplimentarCuestionarioView")]
    public class ContratacionSegurosVidaAppCumplimentarCuestionarioView : BaseFragment<ContratacionSegurosVidaAppCumplimentarCuestionarioViewModel>
    {
        public BindableWebView webView;
        private View view;

        protected override int FragmentId => Resource.Layout.ContratacionSegurosVidaAppCumplimentarCuestionarioView;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);
            webView = view.FindViewById<BindableWebView>(Resource.Id.webView);
            // Draws the web view with a software layer rather than through hardware acceleration.
            webView.SetLayerType(LayerType.Software, null);
           
            webView.Settings.JavaScriptEnabled = true;
            // NoCache makes each load fetch from the network instead of reusing stored copies.
            webView.Settings.CacheMode = CacheModes.NoCache;
            webView.Settings.SetPluginState(WebSettings.PluginState.On);
            CookieManager.Instance.SetAcceptThirdPartyCookies(webView, true);
            webView.Settings.AllowFileAccess = true;
            // Pages loaded from file URLs may not read other file URLs or any other origin.
            webView.Settings.AllowFileAccessFromFileURLs = false;
            webView.Settings.AllowUniversalAccessFromFileURLs = false;
            webView.Settings.DomStorageEnabled = true;
            // The client must be set before a page loads so that navigation events reach it from
            // the first request.
            webView.SetWebViewClient(new SGVWebClient());
            webView.SetWebChromeClient(new SGVWebViewChromeClient());
            return view;
        }

        class SGVWebClient : WebViewClient
        {
            public override void OnPageFinished(WebView view, string url)
            {
                base.OnPageFinished(view, url);
            }

            /// <summary>
            /// Returning the base result lets each link load inside this web view rather than being
            /// handed elsewhere.
            /// </summary>
            public override bool ShouldOverrideUrlLoading(WebView view, string url)
            {
                return base.ShouldOverrideUrlLoading(view, url);
            }
        }

        class SGVWebViewChromeClient : WebChromeClient
        {

        }
    }
}
