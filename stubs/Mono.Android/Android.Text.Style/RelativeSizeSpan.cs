// Stand-in for Android.Text.Style.RelativeSizeSpan (Mono.Android).
using Android.Runtime;

namespace Android.Text.Style
{
	/// <summary>
	/// Never scales a paint's text size, unlike Android's RelativeSizeSpan.
	/// </summary>
	[Register ("android/text/style/RelativeSizeSpan", DoNotGenerateAcw = true)]
	public class RelativeSizeSpan : MetricAffectingSpan
	{
		public RelativeSizeSpan (float proportion)
		{
			SizeChange = proportion;
		}

		public float SizeChange { get; }
	}
}
