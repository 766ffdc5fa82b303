// Stand-in for Android.Net.Http.SslError (Mono.Android).
using Android.Runtime;

namespace Android.Net.Http
{
	[Register ("android/net/http/SslError", DoNotGenerateAcw = true)]
	public class SslError : Java.Lang.Object
	{
		/// <summary>
		/// The real constructor also takes an SslCertificate.
		/// </summary>
		public SslError (int error, string url)
		{
			PrimaryError = error;
			Url = url;
		}

		public int PrimaryError { get; }

		public string Url { get; }
	}
}
