// Stand-in for Java.Lang.Short (Mono.Android): the peer of java.lang.Short; bindings name it in
// their signatures and call none of its members yet.
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
	[Register ("java/lang/Short", DoNotGenerateAcw = true)]
	public sealed class Short : Object
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/lang/Short", typeof (Short));

		public override JniPeerMembers JniPeerMembers => _members;

		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		protected override Type ThresholdType => _members.ManagedPeerType;

		internal Short (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}
