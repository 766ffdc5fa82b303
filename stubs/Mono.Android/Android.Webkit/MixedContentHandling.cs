// Stand-in for Android.Webkit.MixedContentHandling (Mono.Android).
namespace Android.Webkit
{
	public enum MixedContentHandling
	{
		AlwaysAllow = 0,
		NeverAllow = 1,
		CompatibilityMode = 2,
	}
}
