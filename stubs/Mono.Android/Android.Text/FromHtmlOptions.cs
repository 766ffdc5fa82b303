// Stand-in for Android.Text.FromHtmlOptions (Mono.Android).
namespace Android.Text
{
	[Flags]
	public enum FromHtmlOptions
	{
		ModeLegacy = 0,
		ModeCompact = 63,
	}
}
