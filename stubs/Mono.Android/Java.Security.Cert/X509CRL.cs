// Stand-in for Java.Security.Cert.X509CRL (Mono.Android): the peer of java.security.cert.X509CRL;
// bindings name it in their signatures and call none of its members yet.
using Android.Runtime;
using Java.Interop;

namespace Java.Security.Cert
{
	[Register ("java/security/cert/X509CRL", DoNotGenerateAcw = true)]
	public abstract class X509CRL : Java.Lang.Object
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/security/cert/X509CRL", typeof (X509CRL));

		public override JniPeerMembers JniPeerMembers => _members;

		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		protected override Type ThresholdType => _members.ManagedPeerType;

		protected X509CRL (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}
