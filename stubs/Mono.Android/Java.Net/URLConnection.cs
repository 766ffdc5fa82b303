// Stand-in for Java.Net.URLConnection (Mono.Android): the peer of java.net.URLConnection.
using Android.Runtime;
using Java.Interop;

namespace Java.Net
{
	/// <summary>
	/// This stub lacks Mono.Android's Connect and stream methods.
	/// </summary>
	[Register ("java/net/URLConnection", DoNotGenerateAcw = true)]
	public abstract class URLConnection : Java.Lang.Object
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/net/URLConnection", typeof (URLConnection));

		public override JniPeerMembers JniPeerMembers => _members;

		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		protected override Type ThresholdType => _members.ManagedPeerType;

		protected URLConnection (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}
