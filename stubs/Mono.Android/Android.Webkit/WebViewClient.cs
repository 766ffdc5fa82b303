// Stand-in for Android.Webkit.WebViewClient (Mono.Android): hears a web view's page loads.
using Android.Graphics;
using Android.Runtime;

namespace Android.Webkit
{
	[Register ("android/webkit/WebViewClient", DoNotGenerateAcw = true)]
	public class WebViewClient : Java.Lang.Object
	{
		public WebViewClient () { }

		protected WebViewClient (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		[Obsolete]
		public virtual bool ShouldOverrideUrlLoading (WebView view, string url) => false;

		public virtual bool ShouldOverrideUrlLoading (WebView view, IWebResourceRequest request) => ShouldOverrideUrlLoading (view, request?.Url?.ToString ());

		public virtual void OnPageStarted (WebView view, string url, Bitmap favicon) { }

		public virtual void OnPageFinished (WebView view, string url) { }

		public virtual void OnLoadResource (WebView view, string url) { }

		public virtual void OnReceivedError (WebView view, IWebResourceRequest request, WebResourceError error) { }

		public virtual void OnReceivedHttpError (WebView view, IWebResourceRequest request, WebResourceResponse errorResponse) { }

		public virtual void OnReceivedSslError (WebView view, SslErrorHandler handler, Android.Net.Http.SslError error) => handler?.Cancel ();

		public virtual WebResourceResponse ShouldInterceptRequest (WebView view, IWebResourceRequest request) => null;

		public virtual void DoUpdateVisitedHistory (WebView view, string url, bool isReload) { }
	}
}
