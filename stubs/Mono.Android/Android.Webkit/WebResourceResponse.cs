// Stand-in for Android.Webkit.WebResourceResponse (Mono.Android).
using Android.Runtime;

namespace Android.Webkit
{
	[Register ("android/webkit/WebResourceResponse", DoNotGenerateAcw = true)]
	public class WebResourceResponse : Java.Lang.Object
	{
		public WebResourceResponse (string mimeType, string encoding, Stream data)
		{
			MimeType = mimeType;
			Encoding = encoding;
			Data = data;
		}

		public string MimeType { get; }

		public string Encoding { get; }

		public Stream Data { get; }

		public int StatusCode { get; set; } = 200;
	}
}
