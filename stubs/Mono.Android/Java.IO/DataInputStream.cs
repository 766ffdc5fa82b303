// Stand-in for Java.IO.DataInputStream (Mono.Android): the peer of java.io.DataInputStream.
using Android.Runtime;
using Java.Interop;

namespace Java.IO
{
	[Register ("java/io/DataInputStream", DoNotGenerateAcw = true)]
	public class DataInputStream : Java.IO.InputStream
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/io/DataInputStream", typeof (DataInputStream));

		public override JniPeerMembers JniPeerMembers => _members;

		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		protected override Type ThresholdType => _members.ManagedPeerType;

		/// <summary>
		/// Only the JNI handle constructor exists here, so none can wrap another stream, unlike
		/// Mono.Android.
		/// </summary>
		protected DataInputStream (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}
