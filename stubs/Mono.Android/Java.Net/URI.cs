// Stand-in for Java.Net.URI (Mono.Android): the peer of java.net.URI.
using Android.Runtime;
using Java.Interop;

namespace Java.Net
{
	/// <summary>
	/// This stub lacks Mono.Android's public constructors and accessors.
	/// </summary>
	[Register ("java/net/URI", DoNotGenerateAcw = true)]
	public sealed class URI : Java.Lang.Object
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/net/URI", typeof (URI));

		public override JniPeerMembers JniPeerMembers => _members;

		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		protected override Type ThresholdType => _members.ManagedPeerType;

		protected URI (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}
