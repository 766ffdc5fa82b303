// Stand-in for Java.Lang.Error (Mono.Android): the peer of java.lang.Error.
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
	/// <summary>
	/// This stub lacks the public constructors that Mono.Android's Error has.
	/// </summary>
	[Register ("java/lang/Error", DoNotGenerateAcw = true)]
	public class Error : Java.Lang.Throwable
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/lang/Error", typeof (Error));

		public override JniPeerMembers JniPeerMembers => _members;

		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		protected override Type ThresholdType => _members.ManagedPeerType;

		protected Error (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}
