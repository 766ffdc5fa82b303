// Stand-in for Android.Webkit.IDownloadListener (Mono.Android).
using Android.Runtime;

namespace Android.Webkit
{
	[Register ("android/webkit/DownloadListener", "", "Android.Webkit.IDownloadListenerInvoker")]
	public interface IDownloadListener : IJavaObject
	{
		void OnDownloadStart (string url, string userAgent, string contentDisposition, string mimetype, long contentLength);
	}
}
