// Stand-in for Android.Webkit.IWebResourceRequest (Mono.Android).
using Android.Runtime;

namespace Android.Webkit
{
	[Register ("android/webkit/WebResourceRequest", "", "Android.Webkit.IWebResourceRequestInvoker")]
	public interface IWebResourceRequest : IJavaObject
	{
		Android.Net.Uri Url { get; }

		string Method { get; }

		bool IsForMainFrame { get; }

		IDictionary<string, string> RequestHeaders { get; }
	}
}
