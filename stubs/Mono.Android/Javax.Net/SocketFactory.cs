// Stand-in for Javax.Net.SocketFactory (Mono.Android): the peer of javax.net.SocketFactory.
using Android.Runtime;
using Java.Interop;

namespace Javax.Net
{
	/// <summary>
	/// Unlike Mono.Android's class, this stub binds neither Default nor any CreateSocket overload.
	/// </summary>
	[Register ("javax/net/SocketFactory", DoNotGenerateAcw = true)]
	public abstract class SocketFactory : Java.Lang.Object
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("javax/net/SocketFactory", typeof (SocketFactory));

		public override JniPeerMembers JniPeerMembers => _members;

		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		protected override Type ThresholdType => _members.ManagedPeerType;

		protected SocketFactory (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}
