// Stand-in for AndroidX.Core.Text.HtmlCompat (AndroidX): HTML markup to text.
using Android.Runtime;
using Android.Text;

namespace AndroidX.Core.Text
{
	[Register ("androidx/core/text/HtmlCompat", DoNotGenerateAcw = true)]
	public sealed class HtmlCompat : Java.Lang.Object
	{
		public const int FromHtmlModeLegacy = 0;
		public const int FromHtmlModeCompact = 63;

		/// <summary>
		/// Flags always reach Html.FromHtml here; AndroidX HtmlCompat drops them before API 24.
		/// </summary>
		public static ISpanned FromHtml (string source, int flags) => Html.FromHtml (source, (FromHtmlOptions) flags);
	}
}
