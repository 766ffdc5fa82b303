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
    /// The Euro 6000 web page: once the view model has the page's address and the form with the
    /// token, the page is opened with a POST of that form. Back walks the page's history first
    /// (MainView).
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.Euro6000WebView")]
    public class Euro6000WebView : BaseFragment<Euro6000WebViewModel>
    {
        public BindableWebView webView;

        protected override int FragmentId => Resource.Layout.fragment_euro6000_web;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            webView = view.FindViewById<BindableWebView>(Resource.Id.webView);
            webView.Settings.JavaScriptEnabled = true;
            webView.Settings.DomStorageEnabled = true;
            webView.SetWebViewClient(new WebViewClient());

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();

            ViewModel.PropertyChanged += ViewModel_PropertyChanged;
            if (webView.Url == null)
                CargarPagina();
        }

        public override void OnPause()
        {
            ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
            base.OnPause();
        }

        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Body is set after UrlBase, so the page opens when the form is ready.
            if (e.PropertyName == nameof(ViewModel.Body))
                CargarPagina();
        }

        private void CargarPagina()
        {
            if (!string.IsNullOrEmpty(ViewModel.UrlBase) && ViewModel.Body != null)
                webView.PostUrl(ViewModel.UrlBase, ViewModel.Body);
        }
    }
}
