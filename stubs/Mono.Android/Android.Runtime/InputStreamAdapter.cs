// Stand-in for Android.Runtime.InputStreamAdapter (Mono.Android): a Java InputStream peer that hands
// a .NET stream to Java.
namespace Android.Runtime
{
	public class InputStreamAdapter : Java.IO.InputStream
	{
		public InputStreamAdapter (Stream stream)
		{
			BaseStream = stream;
		}

		public Stream BaseStream { get; }

		/// <summary>The handle of a new adapter over the stream, or zero for null.</summary>
		public static IntPtr ToLocalJniHandle (Stream value)
		{
			return value == null ? IntPtr.Zero : new InputStreamAdapter (value).Handle;
		}
	}
}
