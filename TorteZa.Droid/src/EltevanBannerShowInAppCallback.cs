/*
 * Drives a banner container and its close button from the events of an in-app message library. A
 * failed load hides both views. A successful load shows the web view, container and button, then
 * sets the container's height from its width. When the display time ends, only the container is
 * hidden. Each change is posted through MainThread.BeginInvokeOnMainThread, so the library may
 * raise these callbacks from any thread, and the null checks are repeated inside each posted
 * action.
 */
using Android.Graphics;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Com.Eltevan.Android.Inapp.Callbacks;
using Microsoft.Maui.ApplicationModel;

namespace TorteZa.Droid
{
    public class EltevanBannerShowInAppCallback : ShowInAppCallback
    {
        private readonly View holder;
        private readonly ImageButton bannerBtnClose;

        /// <summary>
        /// Either view may be null. If holder is null every handler does nothing, and if the close
        /// button is null the load and fail handlers do nothing.
        /// </summary>
        public EltevanBannerShowInAppCallback(View holder, ImageButton btnClose)
        {
            this.holder = holder;
            this.bannerBtnClose = btnClose;
        }

        public override void OnFail(string inAppCode, WebView webView, string message)
        {
            if (this.holder != null && this.bannerBtnClose != null)
            {
                MainThread.BeginInvokeOnMainThread(() => 
                { 
                    if (this.holder != null && this.bannerBtnClose != null) {
                        this.holder.Visibility = ViewStates.Gone;
                        this.bannerBtnClose.Visibility = ViewStates.Gone;
                    }
                });            
            }
        }

        /// <summary>
        /// A null web view skips the whole update, so the banner stays in its previous state.
        /// </summary>
        public override void OnLoad(string inAppCode, WebView webView)
        {
            if (webView != null && this.holder != null && this.bannerBtnClose != null)
            {
                MainThread.BeginInvokeOnMainThread(() => 
                {
                    if (webView != null && this.holder != null && this.bannerBtnClose != null) {
                        webView.Visibility = ViewStates.Visible;
                        this.holder.Visibility = ViewStates.Visible;
                        this.bannerBtnClose.Visibility = ViewStates.Visible;            

                        var width = webView.MeasuredWidth;
                        // The value read here is the container's measured width, not its height.
                        var height = this.holder.MeasuredWidth;
                        if (height > 0)
                        {
                            var layoutParams = this.holder.LayoutParameters;
                            // Height becomes width times 160/480, that is one third in integer
                            // arithmetic: a container 1080 px wide gets 360 px. A width of 0,
                            // before measurement, skips the resize.
                            layoutParams.Height = height * 160 / 480;
                            this.holder.LayoutParameters = layoutParams;
                        }
                    }
                });            
            }
        }

        /// <summary>
        /// Hides the container only. The close button keeps whatever visibility it had.
        /// </summary>
        public override void OnShowTimeFinished(string p0, WebView p1, int p2)
        {
            if (this.holder != null)
            {
                MainThread.BeginInvokeOnMainThread(() => 
                { 
                    this.holder.Visibility = ViewStates.Gone; 
                });            
            }
        }
    }
}
