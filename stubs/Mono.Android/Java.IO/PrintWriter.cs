// Stand-in for Java.IO.PrintWriter (Mono.Android): the peer of java.io.PrintWriter.
using Android.Runtime;
using Java.Interop;

namespace Java.IO
{
	/// <summary>
	/// This stub lacks Mono.Android's public constructors and print methods.
	/// </summary>
	[Register ("java/io/PrintWriter", DoNotGenerateAcw = true)]
	public class PrintWriter : Java.IO.Writer
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/io/PrintWriter", typeof (PrintWriter));

		public override JniPeerMembers JniPeerMembers => _members;

		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		protected override Type ThresholdType => _members.ManagedPeerType;

		protected PrintWriter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}
