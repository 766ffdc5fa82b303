// Stand-in for Javax.Net.Ssl.SSLContext (Mono.Android): the peer of javax.net.ssl.SSLContext.
using Android.Runtime;
using Java.Interop;

namespace Javax.Net.Ssl
{
	/// <summary>
	/// Only the JNI peer plumbing is here; Mono.Android's SSLContext also binds GetInstance, Init
	/// and SocketFactory.
	/// </summary>
	[Register ("javax/net/ssl/SSLContext", DoNotGenerateAcw = true)]
	public class SSLContext : Java.Lang.Object
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("javax/net/ssl/SSLContext", typeof (SSLContext));

		public override JniPeerMembers JniPeerMembers => _members;

		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		protected override Type ThresholdType => _members.ManagedPeerType;

		protected SSLContext (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}
