// Stand-in for Java.Security.Cert.CRLException (Mono.Android): the peer of
// java.security.cert.CRLException; bindings name it in their signatures and call none of its
// members yet.
using Android.Runtime;
using Java.Interop;

namespace Java.Security.Cert
{
	[Register ("java/security/cert/CRLException", DoNotGenerateAcw = true)]
	public class CRLException : Java.Lang.Exception
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/security/cert/CRLException", typeof (CRLException));

		public override JniPeerMembers JniPeerMembers => _members;

		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		protected override Type ThresholdType => _members.ManagedPeerType;

		protected CRLException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}
