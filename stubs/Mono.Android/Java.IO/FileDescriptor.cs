// Stand-in for Java.IO.FileDescriptor (Mono.Android): an open file.
using Android.Runtime;

namespace Java.IO
{
	[Register ("java/io/FileDescriptor", DoNotGenerateAcw = true)]
	public sealed class FileDescriptor : Java.Lang.Object
	{
		internal FileDescriptor (Stream stream)
		{
			Stream = stream;
		}

		internal Stream Stream { get; }

		/// <summary>
		/// Follows the wrapped stream, not a native descriptor as Java's valid() does.
		/// </summary>
		public bool Valid () => Stream.CanRead || Stream.CanWrite;
	}
}
