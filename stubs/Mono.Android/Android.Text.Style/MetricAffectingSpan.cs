// Stand-in for Android.Text.Style.MetricAffectingSpan (Mono.Android).
using Android.Runtime;

namespace Android.Text.Style
{
	[Register ("android/text/style/MetricAffectingSpan", DoNotGenerateAcw = true)]
	public abstract class MetricAffectingSpan : CharacterStyle
	{
		/// <summary>
		/// Android declares this abstract; here it does nothing.
		/// </summary>
		public virtual void UpdateMeasureState (TextPaint textPaint) { }
	}
}
