// Stand-in for Java.Lang.IllegalArgumentException (Mono.Android).
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
	/// <summary>
	/// This stub lacks Mono.Android's constructors that take a cause Throwable.
	/// </summary>
	[Register ("java/lang/IllegalArgumentException", DoNotGenerateAcw = true)]
	public class IllegalArgumentException : RuntimeException
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/lang/IllegalArgumentException", typeof (IllegalArgumentException));

		public override JniPeerMembers JniPeerMembers => _members;

		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		protected override Type ThresholdType => _members.ManagedPeerType;

		public IllegalArgumentException () { }

		public IllegalArgumentException (string message) : base (message) { }

		public IllegalArgumentException (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}
}
