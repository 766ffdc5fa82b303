// Stand-in for Java.IO.FileOutputStream (Mono.Android): writes to a file or an open file descriptor.
using Android.Runtime;

namespace Java.IO
{
	[Register ("java/io/FileOutputStream", DoNotGenerateAcw = true)]
	public class FileOutputStream : OutputStream
	{
		readonly Stream stream;

		public FileOutputStream (string name) : this (name, false) { }

		public FileOutputStream (string name, bool append)
		{
			// A failed open throws .NET's IO exceptions here, not Java's FileNotFoundException.
			stream = System.IO.File.Open (name, append ? FileMode.Append : FileMode.Create);
		}

		public FileOutputStream (File file) : this (file.Path, false) { }

		public FileOutputStream (FileDescriptor fdObj)
		{
			stream = fdObj.Stream;
		}

		public override void Write (int b) => stream.WriteByte ((byte) b);

		public override void Write (byte [] b, int off, int len) => stream.Write (b, off, len);

		public override void Flush () => stream.Flush ();

		public override void Close () => stream.Dispose ();
	}
}
