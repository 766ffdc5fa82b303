// Stand-in for Android.Content.Res.Configuration (Mono.Android): the device configuration, a phone
// held upright in the app's culture.
using Android.Runtime;

namespace Android.Content.Res
{
	[Register ("android/content/res/Configuration", DoNotGenerateAcw = true)]
	public sealed class Configuration : Java.Lang.Object
	{
		public Configuration () { }

		/// <summary>
		/// This copy takes only Orientation, FontScale, UiMode and Locale. ScreenWidthDp,
		/// ScreenHeightDp and DensityDpi keep their defaults instead of the source's values, unlike
		/// Android, which copies every field.
		/// </summary>
		public Configuration (Configuration o)
		{
			Orientation = o.Orientation;
			FontScale = o.FontScale;
			UiMode = o.UiMode;
			Locale = o.Locale;
		}

		public Orientation Orientation { get; set; } = Orientation.Portrait;

		public float FontScale { get; set; } = 1f;

		public UiMode UiMode { get; set; } = UiMode.NightNo | UiMode.TypeNormal;

		public int ScreenWidthDp { get; set; } = 411;

		public int ScreenHeightDp { get; set; } = 891;

		public int DensityDpi { get; set; } = 420;

		public Java.Util.Locale Locale { get; set; } = Java.Util.Locale.Default;
	}
}
