// Stand-in for Java.Security.Cert.CertificateParsingException (Mono.Android): the peer of
// java.security.cert.CertificateParsingException; bindings name it in their signatures and call
// none of its members yet.
using Android.Runtime;
using Java.Interop;

namespace Java.Security.Cert
{
	[Register ("java/security/cert/CertificateParsingException", DoNotGenerateAcw = true)]
	public class CertificateParsingException : CertificateException
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/security/cert/CertificateParsingException", typeof (CertificateParsingException));

		public override JniPeerMembers JniPeerMembers => _members;

		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		protected override Type ThresholdType => _members.ManagedPeerType;

		protected CertificateParsingException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}
