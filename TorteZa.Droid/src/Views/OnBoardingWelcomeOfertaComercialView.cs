/*
 * Activity that hosts a bindable web view and configures it for scripted, file-based pages.
 * JavaScript is on, and pages loaded from file URLs may read other file URLs and content from any
 * origin. The layer type is chosen from the OS version, and page loads go through
 * EmbededWebClientOnBoarding, which receives the rlLoading field.
 */
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Views;
using TorteZa.Core.ViewModels;
using Android.Webkit;
using Android.Graphics;
using Android.Runtime;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using Android.Content.PM;

namespace TorteZa.Droid.Views
{
    [Activity(ScreenOrientation = Android.Content.PM.ScreenOrientation.Behind, ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
    [Register("torteza.droid.views.OnBoardingWelcomeOfertaComercialView")]
    public class OnBoardingWelcomeOfertaComercialView : BaseToolbarActivity<OnBoardingWelcomeOfertaComercialViewModel>
    {

        BindableWebView webView;
        RelativeLayout rlLoading;
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.on_boarding_welcome_oferta_comercial_view);

            webView = FindViewById<BindableWebView>(Resource.Id.wvOfertaComercial);
            webView.Settings.AllowUniversalAccessFromFileURLs = true;
            webView.Settings.AllowFileAccessFromFileURLs = true;
            webView.Settings.JavaScriptEnabled = true;


            // On API level 18 (JellyBeanMr2) and newer, the web view is hardware-layered; older
            // versions use a software layer.
            if (Build.VERSION.SdkInt >= BuildVersionCodes.JellyBeanMr2)
            {
                webView.SetLayerType(LayerType.Hardware, null);
            }
            else
            {
                webView.SetLayerType(LayerType.Software, null);
            }

            webView.SetWebViewClient(new EmbededWebClientOnBoarding(rlLoading));
        }
        public override void OnConfigurationChanged(Configuration newConfig)
        {
            base.OnConfigurationChanged(newConfig);
        }

    }

    /// <summary>
    /// WebViewClient that keeps the layout passed to its constructor; its page-start and
    /// page-finish callbacks only forward to the base.
    /// </summary>
    public class EmbededWebClientOnBoarding : WebViewClient
    {
        RelativeLayout rlloading;
        Com.Airbnb.Lottie.LottieAnimationView ivLoaderLottie;
        public EmbededWebClientOnBoarding(RelativeLayout loadginView)
        {
            rlloading = loadginView;
        }

        public override void OnPageStarted(WebView view, string url, Bitmap favicon)
        {
            base.OnPageStarted(view, url, favicon);
        }

        public override void OnPageFinished(WebView view, string url)
        {
            base.OnPageFinished(view, url);
        }
    }
}
