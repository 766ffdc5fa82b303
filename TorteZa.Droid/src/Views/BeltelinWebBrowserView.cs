/*
 * Shows a web page from the view model's UrlBase in an embedded WebView. The URL is loaded once,
 * during OnCreateView, so later UrlBase changes are not picked up. The main activity's menu is
 * hidden while the fragment is attached and shown again on detach.
 */
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(BeltelinMainViewModel), Resource.Id.fragment_container, true)]
    [Register("torteza.droid.views.BeltelinWebBrowserView")]
	public class BeltelinWebBrowserView : BaseFragment<BeltelinWebBrowserViewModel>
    {
        View? view;
        Android.Webkit.WebView? webView;

        protected override int FragmentId => Resource.Layout.BeltelinWebBrowserView;

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			view = base.OnCreateView(inflater, container, savedInstanceState);
			webView = view.FindViewById<Android.Webkit.WebView>(Resource.Id.webView);
			
			// JavaScript is on, but pages loaded from file URLs may not reach other files or other
			// origins.
			webView.Settings.AllowUniversalAccessFromFileURLs = false;
			webView.Settings.AllowFileAccessFromFileURLs = false;
			webView.Settings.JavaScriptEnabled = true;
			
            // Hardware layer on API 18 and above; older versions fall back to a software layer.
            if (Build.VERSION.SdkInt >= BuildVersionCodes.JellyBeanMr2)
            {
				webView.SetLayerType(LayerType.Hardware, null);
			}
			else
			{
				webView.SetLayerType(LayerType.Software, null);
			}

			webView.LoadUrl(ViewModel.UrlBase);
			return view;
		}

		public override void OnResume()
		{
            base.OnResume();
        }

        public override void OnPause()
        {
            base.OnPause();
        }

        public override void OnAttach(Android.Content.Context context)
        {
            base.OnAttach(context);
            // Attach and detach bracket the fragment's whole stay in the activity, not each resume
            // and pause.
            if (Activity is BeltelinMainView mainActivity)
            {
                mainActivity.SetMenuVisibility(ViewStates.Gone);
            }
        }

        public override void OnDetach()
        {
            base.OnDetach();
            if (Activity is BeltelinMainView mainActivity)
            {
                mainActivity.SetMenuVisibility(ViewStates.Visible);
            }
        }

    }
}
