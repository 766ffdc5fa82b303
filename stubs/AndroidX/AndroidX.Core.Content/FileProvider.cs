// Stand-in for AndroidX.Core.Content.FileProvider (AndroidX): a content URI for a file of the app,
// shared under the provider's authority.
using Android.Content;
using Android.Runtime;

namespace AndroidX.Core.Content
{
	[Register ("androidx/core/content/FileProvider", DoNotGenerateAcw = true)]
	public class FileProvider : Java.Lang.Object
	{
		public static Android.Net.Uri GetUriForFile (Context context, string authority, Java.IO.File file) =>
			Android.Net.Uri.Parse ($"content://{authority}/{Uri.EscapeDataString (file.AbsolutePath.TrimStart ('/')).Replace ("%2F", "/")}");
	}
}
