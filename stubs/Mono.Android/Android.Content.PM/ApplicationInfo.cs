// Stand-in for Android.Content.PM.ApplicationInfo (Mono.Android).
using Android.Runtime;

namespace Android.Content.PM
{
	/// <summary>
	/// This stub gives TargetSdkVersion a fixed default of 34. On Android, the value comes from the
	/// installed package's manifest.
	/// </summary>
	[Register ("android/content/pm/ApplicationInfo", DoNotGenerateAcw = true)]
	public class ApplicationInfo : Java.Lang.Object
	{
		public string PackageName { get; set; }

		public ApplicationInfoFlags Flags { get; set; }

		public int TargetSdkVersion { get; set; } = 34;
	}
}
