// Stand-in for Java.Lang.RuntimeException (Mono.Android).
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
	/// <summary>
	/// This stub lacks Mono.Android's constructor that takes only a cause Throwable.
	/// </summary>
	[Register ("java/lang/RuntimeException", DoNotGenerateAcw = true)]
	public class RuntimeException : Exception
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/lang/RuntimeException", typeof (RuntimeException));

		public override JniPeerMembers JniPeerMembers => _members;

		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		protected override Type ThresholdType => _members.ManagedPeerType;

		public RuntimeException () { }

		public RuntimeException (string message) : base (message) { }

		public RuntimeException (string message, Throwable cause) : base (message, cause) { }

		public RuntimeException (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}
}
