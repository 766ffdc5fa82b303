// Stand-in for Android.Text.Style.UnderlineSpan (Mono.Android).
using Android.Runtime;

namespace Android.Text.Style
{
	/// <summary>
	/// Leaves the paint without underline, unlike Android's UnderlineSpan.
	/// </summary>
	[Register ("android/text/style/UnderlineSpan", DoNotGenerateAcw = true)]
	public class UnderlineSpan : CharacterStyle
	{
	}
}
