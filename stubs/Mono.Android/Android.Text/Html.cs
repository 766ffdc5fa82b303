// Stand-in for Android.Text.Html (Mono.Android): HTML markup to text: tags dropped, <br> and block
// ends made line breaks, entities decoded.
using System.Text.RegularExpressions;
using Android.Runtime;

namespace Android.Text
{
	[Register ("android/text/Html", DoNotGenerateAcw = true)]
	public class Html : Java.Lang.Object
	{
		public static ISpanned FromHtml (string source, FromHtmlOptions flags) => new SpannableString (ToText (source));

		[Obsolete]
		public static ISpanned FromHtml (string source) => FromHtml (source, FromHtmlOptions.ModeLegacy);

		internal static string ToText (string html)
		{
			if (html == null)
				return "";
			var text = Regex.Replace (html, @"<\s*br\s*/?\s*>", "\n", RegexOptions.IgnoreCase);
			text = Regex.Replace (text, @"</\s*(p|div|li|h[1-6])\s*>", "\n", RegexOptions.IgnoreCase);
			text = Regex.Replace (text, "<[^>]*>", "");
			return System.Net.WebUtility.HtmlDecode (text).TrimEnd ('\n');
		}
	}
}
