// Stand-in for Android.OS.Environment (Mono.Android): the shared folders of the stand-in device, under
// the app folder's "external" folder.
using Android.Runtime;

namespace Android.OS
{
	[Register ("android/os/Environment", DoNotGenerateAcw = true)]
	public class Environment : Java.Lang.Object
	{
		public static string DirectoryDownloads => "Download";
		public static string DirectoryDocuments => "Documents";
		public static string DirectoryPictures => "Pictures";
		public static string DirectoryDcim => "DCIM";

		public static string ExternalStorageState => "mounted";

		public static string MediaMounted => "mounted";

		public static Java.IO.File ExternalStorageDirectory => Android.App.Application.Context.GetExternalFilesDir (null).ParentFile;

		public static Java.IO.File GetExternalStoragePublicDirectory (string type)
		{
			var dir = new Java.IO.File (ExternalStorageDirectory, type);
			// This stub creates the folder; Android returns the path without creating it.
			dir.Mkdirs ();
			return dir;
		}
	}
}
