// Stand-in for Java.Security.Cert.CertificateException (Mono.Android): the peer of
// java.security.cert.CertificateException; bindings name it in their signatures and call none of
// its members yet.
using Android.Runtime;
using Java.Interop;

namespace Java.Security.Cert
{
	[Register ("java/security/cert/CertificateException", DoNotGenerateAcw = true)]
	public class CertificateException : Java.Lang.Exception
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/security/cert/CertificateException", typeof (CertificateException));

		public override JniPeerMembers JniPeerMembers => _members;

		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		protected override Type ThresholdType => _members.ManagedPeerType;

		protected CertificateException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}
