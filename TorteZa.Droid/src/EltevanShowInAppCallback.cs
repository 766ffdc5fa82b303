/*
 * Shows a container and its web view when an in-app message loads, and hides the container when
 * its display time ends, posting each change to the main thread. A load failure changes nothing.
 */
using Android.Graphics;
using Android.Views;
using Android.Webkit;
using Com.Eltevan.Android.Inapp.Callbacks;
using Microsoft.Maui.ApplicationModel;

namespace TorteZa.Droid
{
    public class EltevanShowInAppCallback : ShowInAppCallback
    {
        private readonly View holder;

        /// <summary>
        /// The webView argument is not kept; OnLoad acts on the web view the library passes to it.
        /// </summary>
        public EltevanShowInAppCallback(View holder, WebView webView)
        {
            this.holder = holder;
        }

        /// <summary>
        /// Both views must be non-null for anything to be shown.
        /// </summary>
        public override void OnLoad(string inAppCode, WebView webView)
        {
            if (webView != null && this.holder != null)
            {
                MainThread.BeginInvokeOnMainThread(() => 
                {
                    webView.Visibility = ViewStates.Visible;
                    this.holder.Visibility = ViewStates.Visible;
                });            
            }
        }

        public override void OnFail(string inAppCode, WebView webView, string message)
        {

        }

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
