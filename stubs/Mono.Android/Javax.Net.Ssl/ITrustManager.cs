// Stand-in for Javax.Net.Ssl.ITrustManager (Mono.Android): the binding of the interface javax.net.ssl.TrustManager.
using Android.Runtime;
using Java.Interop;

namespace Javax.Net.Ssl
{
	[Register ("javax/net/ssl/TrustManager", "", "Javax.Net.Ssl.ITrustManagerInvoker")]
	public interface ITrustManager : IJavaObject, IJavaPeerable
	{
	}
}
