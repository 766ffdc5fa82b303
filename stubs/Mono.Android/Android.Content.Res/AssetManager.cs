// Stand-in for Android.Content.Res.AssetManager (Mono.Android): the app's assets, files of the Assets
// folder beside the app (TORTEZA_ASSETS_DIR, else Assets under the app's base directory).
using Android.Runtime;

namespace Android.Content.Res
{
	[Register ("android/content/res/AssetManager", DoNotGenerateAcw = true)]
	public sealed class AssetManager : Java.Lang.Object
	{
		internal AssetManager () { }

		static string Folder {
			get {
				var dir = Environment.GetEnvironmentVariable ("TORTEZA_ASSETS_DIR");
				return string.IsNullOrEmpty (dir) ? Path.Combine (AppContext.BaseDirectory, "Assets") : dir;
			}
		}

		public Stream Open (string fileName) => File.OpenRead (Path.Combine (Folder, fileName));

		public string [] List (string path)
		{
			var dir = Path.Combine (Folder, path);
			return Directory.Exists (dir) ? Directory.GetFileSystemEntries (dir).Select (Path.GetFileName).ToArray () : Array.Empty<string> ();
		}
	}
}
