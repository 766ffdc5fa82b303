// Stand-in for Android.Content.PM.PackageInfo (Mono.Android).
using Android.Runtime;

namespace Android.Content.PM
{
	[Register ("android/content/pm/PackageInfo", DoNotGenerateAcw = true)]
	public class PackageInfo : Java.Lang.Object
	{
		public string PackageName { get; set; }

		public string VersionName { get; set; }

		public int VersionCode { get; set; }

		/// <summary>
		/// In this stub, this is only VersionCode. On Android, the high 32 bits hold
		/// versionCodeMajor.
		/// </summary>
		public long LongVersionCode => VersionCode;

		public long FirstInstallTime { get; set; }

		public Signature [] Signatures { get; set; }
	}
}
