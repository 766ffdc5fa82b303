/*
 * Hosts the ContratacionesSeguroOpinatorViewModel screen in MainViewModel's content_frame around a
 * BindableWebView. OnCreateView configures the web view (layer type by API level, JavaScript on,
 * cache off) and attaches an EmbededWebClient that receives the loading view container.
 */
using Android.App;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Webkit;
using TorteZa.Core.Services;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views.Main.ContratacionesSeguros
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Android.Runtime.Register("torteza.droid.views.ContratacionesSeguroOpinatorView")]
    public class ContratacionesSeguroOpinatorView : BaseFragment<ContratacionesSeguroOpinatorViewModel>
    {
        private BindableWebView webView;
        private Android.Views.View loadingViewContainer;
        private Android.Views.View toolbarContainer;
        private Android.Views.View view;

        protected override int FragmentId => Resource.Layout.contrataciones_seguro_opinator_activity;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);
            webView = view.FindViewById<BindableWebView>(Resource.Id.webview);

            // API level 18 and above renders the web view on a hardware layer; older levels fall
            // back to a software layer.
            if ((int)Build.VERSION.SdkInt >= 18)
            {
                webView.SetLayerType(LayerType.Hardware, null);
            }
            else
            {
                webView.SetLayerType(LayerType.Software, null);
            }

            // JavaScript is enabled so scripted pages run; NoCache makes every load go to the
            // network instead of the cache.
            webView.Settings.JavaScriptEnabled = true;
            webView.Settings.CacheMode = CacheModes.NoCache;
            loadingViewContainer = view.FindViewById(Resource.Id.loadingview_container);

            // The loading container is handed only to the client, so any showing or hiding of it
            // is driven from there.
            webView.SetWebViewClient(new EmbededWebClient(loadingViewContainer));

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
    }
}
