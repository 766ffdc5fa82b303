// Stand-in for Javax.Net.Ssl.SSLSocketFactory (Mono.Android): the peer of javax.net.ssl.SSLSocketFactory.
using Android.Runtime;
using Java.Interop;

namespace Javax.Net.Ssl
{
	/// <summary>
	/// Unlike Mono.Android's class, no Default, cipher-suite or CreateSocket members are bound
	/// here.
	/// </summary>
	[Register ("javax/net/ssl/SSLSocketFactory", DoNotGenerateAcw = true)]
	public abstract class SSLSocketFactory : Javax.Net.SocketFactory
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("javax/net/ssl/SSLSocketFactory", typeof (SSLSocketFactory));

		public override JniPeerMembers JniPeerMembers => _members;

		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		protected override Type ThresholdType => _members.ManagedPeerType;

		protected SSLSocketFactory (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}
