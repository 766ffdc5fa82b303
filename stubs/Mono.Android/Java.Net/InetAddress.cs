// Stand-in for Java.Net.InetAddress (Mono.Android): the peer of java.net.InetAddress.
using Android.Runtime;
using Java.Interop;

namespace Java.Net
{
	/// <summary>
	/// This stub lacks Mono.Android's static lookup methods such as GetByName.
	/// </summary>
	[Register ("java/net/InetAddress", DoNotGenerateAcw = true)]
	public class InetAddress : Java.Lang.Object
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/net/InetAddress", typeof (InetAddress));

		public override JniPeerMembers JniPeerMembers => _members;

		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		protected override Type ThresholdType => _members.ManagedPeerType;

		protected InetAddress (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}
