// Stand-in for Android.Runtime.OutputStreamAdapter (Mono.Android): a Java OutputStream peer that
// hands a .NET stream to Java.
namespace Android.Runtime
{
	public class OutputStreamAdapter : Java.IO.OutputStream
	{
		public OutputStreamAdapter (Stream stream)
		{
			BaseStream = stream;
		}

		public Stream BaseStream { get; }

		public override void Write (int b)
		{
			BaseStream.WriteByte ((byte) b);
		}

		/// <summary>The handle of a new adapter over the stream, or zero for null.</summary>
		public static IntPtr ToLocalJniHandle (Stream value)
		{
			return value == null ? IntPtr.Zero : new OutputStreamAdapter (value).Handle;
		}
	}
}
