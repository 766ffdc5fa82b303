// Stand-in for Java.Net.HttpURLConnection (Mono.Android): the peer of java.net.HttpURLConnection.
using Android.Runtime;
using Java.Interop;

namespace Java.Net
{
	/// <summary>
	/// This stub lacks Mono.Android's request-method and response members.
	/// </summary>
	[Register ("java/net/HttpURLConnection", DoNotGenerateAcw = true)]
	public abstract class HttpURLConnection : Java.Net.URLConnection
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/net/HttpURLConnection", typeof (HttpURLConnection));

		public override JniPeerMembers JniPeerMembers => _members;

		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		protected override Type ThresholdType => _members.ManagedPeerType;

		protected HttpURLConnection (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}
