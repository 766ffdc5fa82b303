// Stand-in for Android.Runtime.OutputStreamInvoker (Mono.Android): a .NET stream over a Java
// OutputStream. A stream that an adapter handed to Java comes back as itself; any other Java stream
// is written through JNI, which goes nowhere here.
namespace Android.Runtime
{
	public class OutputStreamInvoker : Stream
	{
		OutputStreamInvoker () { }

		public static Stream FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
		{
			if (handle == IntPtr.Zero)
				return null;
			return JniHandles.PeerOf (handle) is OutputStreamAdapter adapter ? adapter.BaseStream : new OutputStreamInvoker ();
		}

		public override bool CanRead => false;
		public override bool CanSeek => false;
		public override bool CanWrite => true;
		public override long Length => throw new NotSupportedException ();
		public override long Position { get => throw new NotSupportedException (); set => throw new NotSupportedException (); }

		public override int Read (byte [] buffer, int offset, int count) => throw new NotSupportedException ();
		public override void Flush () { }
		public override long Seek (long offset, SeekOrigin origin) => throw new NotSupportedException ();
		public override void SetLength (long value) => throw new NotSupportedException ();
		public override void Write (byte [] buffer, int offset, int count) { }
	}
}
