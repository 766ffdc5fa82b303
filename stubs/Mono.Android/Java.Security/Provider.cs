// Stand-in for Java.Security.Provider (Mono.Android): the peer of java.security.Provider; bindings
// name it in their signatures and call none of its members yet.
using Android.Runtime;
using Java.Interop;

namespace Java.Security
{
	[Register ("java/security/Provider", DoNotGenerateAcw = true)]
	public abstract class Provider : Java.Lang.Object
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/security/Provider", typeof (Provider));

		public override JniPeerMembers JniPeerMembers => _members;

		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		protected override Type ThresholdType => _members.ManagedPeerType;

		protected Provider (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}
