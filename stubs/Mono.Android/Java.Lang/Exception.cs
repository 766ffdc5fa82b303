// Stand-in for Java.Lang.Exception (Mono.Android): java.lang.Exception, thrown as a .NET exception.
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
	/// <summary>
	/// This stub lacks Mono.Android's constructor that takes only a cause Throwable.
	/// </summary>
	[Register ("java/lang/Exception", DoNotGenerateAcw = true)]
	public class Exception : Throwable
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/lang/Exception", typeof (Exception));

		public override JniPeerMembers JniPeerMembers => _members;

		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		protected override Type ThresholdType => _members.ManagedPeerType;

		public Exception () { }

		public Exception (string message) : base (message) { }

		public Exception (string message, Throwable cause) : base (message, cause) { }

		public Exception (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}
}
