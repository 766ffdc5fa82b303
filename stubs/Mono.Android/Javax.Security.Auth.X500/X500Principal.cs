// Stand-in for Javax.Security.Auth.X500.X500Principal (Mono.Android): the peer of
// javax.security.auth.x500.X500Principal; bindings name it in their signatures and call none of its
// members yet.
using Android.Runtime;
using Java.Interop;

namespace Javax.Security.Auth.X500
{
	[Register ("javax/security/auth/x500/X500Principal", DoNotGenerateAcw = true)]
	public sealed class X500Principal : Java.Lang.Object, Java.IO.ISerializable
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("javax/security/auth/x500/X500Principal", typeof (X500Principal));

		public override JniPeerMembers JniPeerMembers => _members;

		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		protected override Type ThresholdType => _members.ManagedPeerType;

		internal X500Principal (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}
