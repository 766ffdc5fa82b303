// Stand-in for Android.Content.ContentResolver (Mono.Android): opens content by URI; a file URI is a
// file of the stand-in device, and no content provider is installed.
using Android.Runtime;

namespace Android.Content
{
	[Register ("android/content/ContentResolver", DoNotGenerateAcw = true)]
	public class ContentResolver : Java.Lang.Object
	{
		internal static ContentResolver Instance { get; } = new ContentResolver ();

		public Stream OpenInputStream (Android.Net.Uri uri) => uri.Scheme == "file" ? File.OpenRead (uri.Path) : throw new Java.IO.FileNotFoundException (uri.ToString ());

		public Stream OpenOutputStream (Android.Net.Uri uri) => uri.Scheme == "file" ? File.Create (uri.Path) : throw new Java.IO.FileNotFoundException (uri.ToString ());

		public string GetType (Android.Net.Uri uri) => null;

		/// <summary>No content provider is installed: nothing is inserted.</summary>
		public Android.Net.Uri Insert (Android.Net.Uri url, ContentValues values) => null;

		public int Update (Android.Net.Uri uri, ContentValues values, string where, string [] selectionArgs) => 0;

		public int Delete (Android.Net.Uri url, string where, string [] selectionArgs) => 0;

		public Android.OS.ParcelFileDescriptor OpenFileDescriptor (Android.Net.Uri uri, string mode) =>
			uri.Scheme == "file" ? new Android.OS.ParcelFileDescriptor (uri.Path, mode) : throw new Java.IO.FileNotFoundException (uri.ToString ());

		public Android.Database.ICursor Query (Android.Net.Uri uri, string [] projection, string selection, string [] selectionArgs, string sortOrder) => null;
	}
}
