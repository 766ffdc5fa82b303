// Stand-in for Android.Webkit.DownloadEventArgs (Mono.Android): a download a web page starts.
namespace Android.Webkit
{
	public class DownloadEventArgs : EventArgs
	{
		public DownloadEventArgs (string url, string userAgent, string contentDisposition, string mimetype, long contentLength)
		{
			Url = url;
			UserAgent = userAgent;
			ContentDisposition = contentDisposition;
			Mimetype = mimetype;
			ContentLength = contentLength;
		}

		public string Url { get; }

		public string UserAgent { get; }

		public string ContentDisposition { get; }

		public string Mimetype { get; }

		public long ContentLength { get; }
	}
}
