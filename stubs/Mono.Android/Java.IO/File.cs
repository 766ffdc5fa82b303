// Stand-in for Java.IO.File (Mono.Android): a path of the file system.
using Android.Runtime;
using Java.Interop;

namespace Java.IO
{
	[Register ("java/io/File", DoNotGenerateAcw = true)]
	public class File : Java.Lang.Object, ISerializable
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/io/File", typeof (File));

		public override JniPeerMembers JniPeerMembers => _members;

		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		protected override Type ThresholdType => _members.ManagedPeerType;

		protected File (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public File (string pathname)
		{
			Path = pathname;
		}

		public File (File parent, string child) : this (System.IO.Path.Combine (parent.Path, child)) { }

		public File (string parent, string child) : this (System.IO.Path.Combine (parent, child)) { }

		public string Path { get; }

		public string AbsolutePath => System.IO.Path.GetFullPath (Path);

		public string CanonicalPath => AbsolutePath;

		public string Name => System.IO.Path.GetFileName (Path);

		/// <summary>
		/// This is taken from the absolute path, so a bare name such as "a.txt" gets the working
		/// directory here, where Java's getParent gives null.
		/// </summary>
		public string Parent => System.IO.Path.GetDirectoryName (AbsolutePath);

		public File ParentFile => Parent == null ? null : new File (Parent);

		public bool Exists () => System.IO.File.Exists (Path) || Directory.Exists (Path);

		public bool IsDirectory => Directory.Exists (Path);

		public bool IsFile => System.IO.File.Exists (Path);

		public long Length () => IsFile ? new FileInfo (Path).Length : 0;

		public bool Mkdirs ()
		{
			if (Directory.Exists (Path))
				return false;
			Directory.CreateDirectory (Path);
			return true;
		}

		/// <summary>
		/// This creates missing parents as well, unlike Java's mkdir, which fails when the parent
		/// is absent.
		/// </summary>
		public bool Mkdir () => Mkdirs ();

		public bool CreateNewFile ()
		{
			if (Exists ())
				return false;
			System.IO.File.Create (Path).Dispose ();
			return true;
		}

		public bool Delete ()
		{
			if (IsFile) {
				System.IO.File.Delete (Path);
				return true;
			}
			if (IsDirectory && !Directory.EnumerateFileSystemEntries (Path).Any ()) {
				Directory.Delete (Path);
				return true;
			}
			return false;
		}

		public File [] ListFiles () => IsDirectory ? Directory.GetFileSystemEntries (Path).Select (p => new File (p)).ToArray () : null;

		public static File CreateTempFile (string prefix, string suffix, File directory)
		{
			var dir = directory?.Path ?? System.IO.Path.GetTempPath ();
			Directory.CreateDirectory (dir);
			var path = System.IO.Path.Combine (dir, prefix + Guid.NewGuid ().ToString ("N") + (suffix ?? ".tmp"));
			System.IO.File.Create (path).Dispose ();
			return new File (path);
		}

		public override string ToString () => Path;
	}
}
