// Stand-in for Java.IO.RandomAccessFile (Mono.Android): the peer of java.io.RandomAccessFile.
using Android.Runtime;
using Java.Interop;

namespace Java.IO
{
	/// <summary>
	/// This stub lacks Mono.Android's public constructors and file methods.
	/// </summary>
	[Register ("java/io/RandomAccessFile", DoNotGenerateAcw = true)]
	public class RandomAccessFile : Java.Lang.Object
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/io/RandomAccessFile", typeof (RandomAccessFile));

		public override JniPeerMembers JniPeerMembers => _members;

		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		protected override Type ThresholdType => _members.ManagedPeerType;

		protected RandomAccessFile (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}
