// Stand-in for Android.Webkit.SslErrorHandler (Mono.Android).
using Android.Runtime;

namespace Android.Webkit
{
	[Register ("android/webkit/SslErrorHandler", DoNotGenerateAcw = true)]
	public class SslErrorHandler : Android.OS.Handler
	{
		/// <summary>
		/// Records the last Proceed or Cancel call; Android's handler has no such property.
		/// </summary>
		public bool Proceeded { get; private set; }

		public virtual void Proceed () => Proceeded = true;

		public virtual void Cancel () => Proceeded = false;
	}
}
