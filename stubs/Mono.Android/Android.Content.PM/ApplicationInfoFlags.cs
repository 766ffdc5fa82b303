// Stand-in for Android.Content.PM.ApplicationInfoFlags (Mono.Android).
namespace Android.Content.PM
{
	[Flags]
	public enum ApplicationInfoFlags
	{
		System = 1,
		Debuggable = 2,
	}
}
