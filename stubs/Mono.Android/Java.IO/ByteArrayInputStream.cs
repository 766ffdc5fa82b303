// Stand-in for Java.IO.ByteArrayInputStream (Mono.Android): the peer of java.io.ByteArrayInputStream.
using Android.Runtime;
using Java.Interop;

namespace Java.IO
{
	[Register ("java/io/ByteArrayInputStream", DoNotGenerateAcw = true)]
	public class ByteArrayInputStream : Java.IO.InputStream
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/io/ByteArrayInputStream", typeof (ByteArrayInputStream));

		public override JniPeerMembers JniPeerMembers => _members;

		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		protected override Type ThresholdType => _members.ManagedPeerType;

		/// <summary>
		/// Only the JNI handle constructor exists here, so no stream can be made from a byte array,
		/// unlike Mono.Android.
		/// </summary>
		protected ByteArrayInputStream (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}
