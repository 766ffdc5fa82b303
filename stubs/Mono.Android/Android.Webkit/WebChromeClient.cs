// Stand-in for Android.Webkit.WebChromeClient (Mono.Android): hears a web view's progress, title and
// full-screen views.
using Android.Runtime;
using Android.Views;

namespace Android.Webkit
{
	[Register ("android/webkit/WebChromeClient", DoNotGenerateAcw = true)]
	public class WebChromeClient : Java.Lang.Object
	{
		public WebChromeClient () { }

		protected WebChromeClient (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public virtual void OnProgressChanged (WebView view, int newProgress) { }

		public virtual void OnReceivedTitle (WebView view, string title) { }

		public virtual void OnShowCustomView (View view, ICustomViewCallback callback) { }

		public virtual void OnHideCustomView () { }

		public virtual bool OnCreateWindow (WebView view, bool isDialog, bool isUserGesture, Android.OS.Message resultMsg) => false;

		public virtual void OnPermissionRequest (PermissionRequest request) => request?.Deny ();

		public virtual bool OnConsoleMessage (ConsoleMessage consoleMessage) => false;

		[Register ("android/webkit/WebChromeClient$CustomViewCallback", "", "Android.Webkit.WebChromeClient/ICustomViewCallbackInvoker")]
		public interface ICustomViewCallback : IJavaObject
		{
			void OnCustomViewHidden ();
		}
	}
}
