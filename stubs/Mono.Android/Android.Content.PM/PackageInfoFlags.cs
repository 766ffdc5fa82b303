// Stand-in for Android.Content.PM.PackageInfoFlags (Mono.Android).
namespace Android.Content.PM
{
	[Flags]
	public enum PackageInfoFlags
	{
		Activities = 1,
		MatchDefaultOnly = 65536,
		MetaData = 128,
		Signatures = 64,
	}
}
