// Stand-in for Java.IO.Writer (Mono.Android): the peer of java.io.Writer.
using Android.Runtime;
using Java.Interop;

namespace Java.IO
{
	/// <summary>
	/// This stub lacks Mono.Android's Write, Flush and Close methods.
	/// </summary>
	[Register ("java/io/Writer", DoNotGenerateAcw = true)]
	public abstract class Writer : Java.Lang.Object
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/io/Writer", typeof (Writer));

		public override JniPeerMembers JniPeerMembers => _members;

		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		protected override Type ThresholdType => _members.ManagedPeerType;

		protected Writer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}
