// Stand-in for Android.Runtime.InputStreamInvoker (Mono.Android): a .NET stream over a Java
// InputStream. A stream that an adapter handed to Java comes back as itself; any other Java stream
// is read through JNI, which goes nowhere here, so it gives no bytes.
namespace Android.Runtime
{
	public class InputStreamInvoker : Stream
	{
		InputStreamInvoker () { }

		public static Stream FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
		{
			if (handle == IntPtr.Zero)
				return null;
			return JniHandles.PeerOf (handle) is InputStreamAdapter adapter ? adapter.BaseStream : new InputStreamInvoker ();
		}

		public override bool CanRead => true;
		public override bool CanSeek => false;
		public override bool CanWrite => false;
		public override long Length => throw new NotSupportedException ();
		public override long Position { get => throw new NotSupportedException (); set => throw new NotSupportedException (); }

		public override int Read (byte [] buffer, int offset, int count) => 0;
		public override void Flush () { }
		public override long Seek (long offset, SeekOrigin origin) => throw new NotSupportedException ();
		public override void SetLength (long value) => throw new NotSupportedException ();
		public override void Write (byte [] buffer, int offset, int count) => throw new NotSupportedException ();
	}
}
