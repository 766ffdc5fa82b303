// Stand-in for Android.Content.ContentUris (Mono.Android).
using Android.Runtime;

namespace Android.Content
{
	[Register ("android/content/ContentUris", DoNotGenerateAcw = true)]
	public class ContentUris : Java.Lang.Object
	{
		public static Android.Net.Uri WithAppendedId (Android.Net.Uri contentUri, long id) => Android.Net.Uri.Parse (contentUri.ToString ().TrimEnd ('/') + "/" + id);

		/// <summary>
		/// Gives -1 for a non-numeric last segment, where Android throws.
		/// </summary>
		public static long ParseId (Android.Net.Uri contentUri) => long.TryParse (contentUri.LastPathSegment, out var id) ? id : -1;
	}
}
