/*
 * Plays a linked video in an embedded WebView and lets the page take it full screen. OnCreateView
 * configures the WebView, rewrites short YouTube links to the embed form and loads the URL.
 * CustomWebChromeClient then swaps the WebView for the page's full-screen view in
 * customViewContainer and back again. After each swap the client calls the fragment's OnResume,
 * which reads the container's visibility to decide whether the activity toolbar stays hidden.
 * Orientation follows the sensor while the fragment is resumed and returns to portrait on pause.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;

namespace TorteZa.Droid.Views
{
    [Activity(
            ScreenOrientation = ScreenOrientation.Portrait,
            LaunchMode = LaunchMode.SingleTask,
            Exported = true
    )]
    [MvxFragmentPresentation(
        typeof(MainViewModel),
        Resource.Id.FragmentNavHostContentMain,
        true)]
    [Register("torteza.droid.views.AsiDeFacilVideoView")]
    public class AsiDeFacilVideoView : BaseFragment<AsiDeFacilVideoViewModel>
    {
        View view;
        WebView webView;
        FrameLayout customViewContainer;
        WebChromeClient.ICustomViewCallback _customViewCallback;

        Toolbar toolbar;

        protected override int FragmentId
        {
            get { return Resource.Layout.asi_de_facil_video_fragment; }
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);
            toolbar = Activity.FindViewById<Toolbar>(Resource.Id.toolbar);
            webView = view.FindViewById<WebView>(Resource.Id.webView);
            customViewContainer = view.FindViewById<FrameLayout>(Resource.Id.customViewContainer);
            webView.Settings.AllowUniversalAccessFromFileURLs = false;
            webView.Settings.AllowFileAccessFromFileURLs = false;
            webView.Settings.JavaScriptEnabled = true;
            webView.Settings.CacheMode = CacheModes.NoCache;

            // The client keeps the container, the WebView, the root view and this fragment, so it
            // can swap them and re-run OnResume when the page enters or leaves full screen.
            webView.SetWebChromeClient(new CustomWebChromeClient(customViewContainer, webView, view, this));

            Activity.RequestedOrientation = ScreenOrientation.Sensor;

            if ((int)Android.OS.Build.VERSION.SdkInt >= 18)
            {
                webView.SetLayerType(Android.Views.LayerType.Hardware, null);
            }
            else
            {
                webView.SetLayerType(Android.Views.LayerType.Software, null);
            }

            var url = ViewModel.UrlVideo;

            if (url.Contains("youtu.be"))
            {
                url = url.Replace("youtu.be", "www.youtube.com/embed");
            }

            var parametros = "?rel=0&modestbranding=1&showinfo=0";
            webView.LoadUrl(url + parametros);
            return view;
        }
        public override void OnResume()
        {
            base.OnResume();
            Activity.RequestedOrientation = ScreenOrientation.Sensor;

            // A visible container means a full-screen video is showing, so the toolbar is hidden.
            // This branch is also reached when CustomWebChromeClient calls OnResume directly.
            if (customViewContainer.Visibility == ViewStates.Visible)
            {
                toolbar.Visibility = ViewStates.Gone;
            }

        }

        public override void OnStop()
        {
            base.OnStop();
            toolbar.Visibility = ViewStates.Visible;
        }

        public override void OnPause()
        {
            base.OnPause();
            // Sensor orientation is set in OnCreateView and OnResume, so pausing here puts the
            // activity back in portrait for the screens that follow.
            Activity.RequestedOrientation = ScreenOrientation.Portrait;
        }
    }

    public class CustomWebChromeClient : WebChromeClient
    {
        readonly FrameLayout _customViewContainer;
        readonly WebView _webView;
        readonly View _rootView;
        readonly AsiDeFacilVideoView _fragment;
        View _customView;
        ICustomViewCallback _customViewCallback;
        Toolbar toolbar;
        public CustomWebChromeClient(FrameLayout customViewContainer, WebView webView, View rootView, AsiDeFacilVideoView fragment)
        {
            _customViewContainer = customViewContainer;
            _webView = webView;
            _rootView = rootView;
            _fragment = fragment;


        }
        public override void OnShowCustomView(View view, ICustomViewCallback callback)
        {
            // Only one full-screen view is held at a time. A second request is refused by telling
            // its callback at once that the view was hidden.
            if (_customView != null)
            {
                callback.OnCustomViewHidden();
                return;
            }
            _customView = view;
            _customViewCallback = callback;
            _customViewContainer.AddView(_customView);
            _customViewContainer.Visibility = ViewStates.Visible;
            _webView.Visibility = ViewStates.Gone;
            // Re-running OnResume with the container now visible hides the toolbar and re-applies
            // sensor orientation, along with the base class resume steps.
            _fragment.OnResume();
            _rootView.SystemUiVisibility = (StatusBarVisibility)(SystemUiFlags.Fullscreen | SystemUiFlags.ImmersiveSticky | SystemUiFlags.HideNavigation);

        }

        public override void OnHideCustomView()
        {
            if (_customView == null)
            {
                return;
            }

            _customViewContainer.Visibility = ViewStates.Gone;
            _webView.Visibility = ViewStates.Visible;
            _customViewContainer.RemoveView(_customView);
            _customView = null;
            _customViewCallback?.OnCustomViewHidden();
            // The toolbar is fetched from the activity on each hide and null-checked, because the
            // fragment's toolbar field is private to it.
            toolbar = _fragment.Activity.FindViewById<Toolbar>(Resource.Id.toolbar);
            if (toolbar != null) toolbar.Visibility = ViewStates.Visible;
            _fragment.OnResume();
            // Clears the fullscreen, immersive and hide-navigation flags set in OnShowCustomView.
            _rootView.SystemUiVisibility = (StatusBarVisibility)SystemUiFlags.Visible;

        }
    }

}
