// Stand-in for Android.Util.DisplayMetricsDensity (Mono.Android).
namespace Android.Util
{
	/// <summary>
	/// Lacks Android's other densities, such as Tv (213).
	/// </summary>
	public enum DisplayMetricsDensity
	{
		Low = 120,
		Medium = 160,
		High = 240,
		Xhigh = 320,
		Xxhigh = 480,
		Xxxhigh = 640,
	}
}
