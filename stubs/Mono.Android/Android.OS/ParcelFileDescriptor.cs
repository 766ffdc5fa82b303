// Stand-in for Android.OS.ParcelFileDescriptor (Mono.Android): an open file, handed as a stream.
using Android.Runtime;

namespace Android.OS
{
	[Register ("android/os/ParcelFileDescriptor", DoNotGenerateAcw = true)]
	public class ParcelFileDescriptor : Java.Lang.Object
	{
		/// <summary>
		/// Android opens through the static Open with mode flags, not a string.
		/// </summary>
		internal ParcelFileDescriptor (string path, string mode)
		{
			Stream = mode.Contains ('w') ? System.IO.File.Open (path, mode.Contains ('a') ? FileMode.Append : FileMode.Create) : System.IO.File.OpenRead (path);
		}

		internal Stream Stream { get; }

		public Java.IO.FileDescriptor FileDescriptor => new Java.IO.FileDescriptor (Stream);

		public void Close () => Stream.Dispose ();
	}
}
