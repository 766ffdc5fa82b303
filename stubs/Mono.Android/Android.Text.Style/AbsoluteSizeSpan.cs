// Stand-in for Android.Text.Style.AbsoluteSizeSpan (Mono.Android).
using Android.Runtime;

namespace Android.Text.Style
{
	/// <summary>
	/// Never sets a paint's text size, unlike Android's AbsoluteSizeSpan.
	/// </summary>
	[Register ("android/text/style/AbsoluteSizeSpan", DoNotGenerateAcw = true)]
	public class AbsoluteSizeSpan : MetricAffectingSpan
	{
		public AbsoluteSizeSpan (int size) : this (size, false) { }

		public AbsoluteSizeSpan (int size, bool dip)
		{
			Size = size;
			Dip = dip;
		}

		public int Size { get; }

		public bool Dip { get; }
	}
}
