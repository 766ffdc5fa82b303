// Stand-in for Java.Net.Socket (Mono.Android): the peer of java.net.Socket.
using Android.Runtime;
using Java.Interop;

namespace Java.Net
{
	/// <summary>
	/// This stub lacks Mono.Android's public constructors and stream methods.
	/// </summary>
	[Register ("java/net/Socket", DoNotGenerateAcw = true)]
	public class Socket : Java.Lang.Object
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/net/Socket", typeof (Socket));

		public override JniPeerMembers JniPeerMembers => _members;

		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		protected override Type ThresholdType => _members.ManagedPeerType;

		protected Socket (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}
