using Android.Graphics;
using Android.Views;
using Android.Webkit;

namespace TorteZa.Droid
{
    /// <summary>
    /// Web client for the pages shown inside a screen, written from its callers: the loading view
    /// handed in is shown while a page loads and hidden once it has finished.
    /// </summary>
    public class EmbededWebClient : WebViewClient
    {
        private readonly View loadingView;

        public EmbededWebClient(View loadingView)
        {
            this.loadingView = loadingView;
        }

        public override void OnPageStarted(WebView view, string url, Bitmap favicon)
        {
            base.OnPageStarted(view, url, favicon);
            if (loadingView != null)
            {
                loadingView.Visibility = ViewStates.Visible;
            }
        }

        public override void OnPageFinished(WebView view, string url)
        {
            base.OnPageFinished(view, url);
            if (loadingView != null)
            {
                loadingView.Visibility = ViewStates.Gone;
            }
        }
    }
}
