// Stand-in for Javax.Net.Ssl.HttpsURLConnection (Mono.Android): the peer of javax.net.ssl.HttpsURLConnection.
using Android.Runtime;
using Java.Interop;

namespace Javax.Net.Ssl
{
	[Register ("javax/net/ssl/HttpsURLConnection", DoNotGenerateAcw = true)]
	public abstract class HttpsURLConnection : Java.Net.HttpURLConnection
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("javax/net/ssl/HttpsURLConnection", typeof (HttpsURLConnection));

		public override JniPeerMembers JniPeerMembers => _members;

		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		protected override Type ThresholdType => _members.ManagedPeerType;

		protected HttpsURLConnection (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}
