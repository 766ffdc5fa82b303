// Stand-in for Java.Net.MalformedURLException (Mono.Android).
using Android.Runtime;

namespace Java.Net
{
	/// <summary>
	/// This class has no JniPeerMembers override of its own.
	/// </summary>
	[Register ("java/net/MalformedURLException", DoNotGenerateAcw = true)]
	public class MalformedURLException : Java.IO.IOException
	{
		public MalformedURLException (string message) : base (message) { }
	}
}
