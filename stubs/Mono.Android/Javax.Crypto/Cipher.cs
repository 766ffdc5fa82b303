// Stand-in for Javax.Crypto.Cipher (Mono.Android): the peer of javax.crypto.Cipher; bindings name
// it in their signatures and call none of its members yet.
using Android.Runtime;
using Java.Interop;

namespace Javax.Crypto
{
	[Register ("javax/crypto/Cipher", DoNotGenerateAcw = true)]
	public class Cipher : Java.Lang.Object
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("javax/crypto/Cipher", typeof (Cipher));

		public override JniPeerMembers JniPeerMembers => _members;

		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		protected override Type ThresholdType => _members.ManagedPeerType;

		protected Cipher (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}
