// Stand-in for Android.Provider.MediaStore (Mono.Android): the content URIs and columns of the media store.
using Android.Runtime;

namespace Android.Provider
{
	[Register ("android/provider/MediaStore", DoNotGenerateAcw = true)]
	public sealed class MediaStore : Java.Lang.Object
	{
		public const string ActionImageCapture = "android.media.action.IMAGE_CAPTURE";
		public const string ExtraOutput = "output";
		public const string VolumeExternalPrimary = "external_primary";

		[Register ("android/provider/MediaStore$MediaColumns", DoNotGenerateAcw = true)]
		public class MediaColumns : Java.Lang.Object
		{
			public const string DisplayName = "_display_name";
			public const string MimeType = "mime_type";
			public const string RelativePath = "relative_path";
			public const string IsPending = "is_pending";
			public const string Id = "_id";
		}

		[Register ("android/provider/MediaStore$Downloads", DoNotGenerateAcw = true)]
		public sealed class Downloads : Java.Lang.Object
		{
			public static Android.Net.Uri GetContentUri (string volumeName) => Android.Net.Uri.Parse ($"content://media/{volumeName}/downloads");

			public static Android.Net.Uri ExternalContentUri => GetContentUri ("external");
		}
	}
}
