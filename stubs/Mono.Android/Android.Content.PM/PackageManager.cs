// Stand-in for Android.Content.PM.PackageManager (Mono.Android): what is installed on the stand-in
// device: the app alone, with every feature that a phone has and no other app.
using Android.Runtime;

namespace Android.Content.PM
{
	[Register ("android/content/pm/PackageManager", DoNotGenerateAcw = true)]
	public class PackageManager : Java.Lang.Object
	{
		internal static PackageManager Instance { get; } = new PackageManager ();

		public const string FeatureNfc = "android.hardware.nfc";
		public const string FeatureCamera = "android.hardware.camera";
		public const string FeatureFingerprint = "android.hardware.fingerprint";
		public const string FeatureTelephony = "android.hardware.telephony";

		public PackageInfo GetPackageInfo (string packageName, PackageInfoFlags flags)
		{
			if (packageName != Android.App.Application.Context.PackageName)
				throw new NameNotFoundException (packageName);
			var version = System.Reflection.Assembly.GetEntryAssembly ()?.GetName ().Version ?? new Version (1, 0);
			// The app here is built unsigned: asked for its signatures, it has none.
			return new PackageInfo { PackageName = packageName, VersionName = version.ToString (3), VersionCode = version.Major * 10000 + version.Minor * 100 + Math.Max (0, version.Build),
				Signatures = flags.HasFlag (PackageInfoFlags.Signatures) ? new Signature [0] : null };
		}

		public PackageInfo GetPackageInfo (string packageName, int flags) => GetPackageInfo (packageName, (PackageInfoFlags) flags);

		public ApplicationInfo GetApplicationInfo (string packageName, PackageInfoFlags flags) => new ApplicationInfo { PackageName = GetPackageInfo (packageName, flags).PackageName };

		public bool HasSystemFeature (string name) => true;

		public Intent GetLaunchIntentForPackage (string packageName) => null;

		public IList<ResolveInfo> QueryIntentActivities (Intent intent, PackageInfoFlags flags) => new List<ResolveInfo> ();

		public ResolveInfo ResolveActivity (Intent intent, PackageInfoFlags flags) => null;

		[Register ("android/content/pm/PackageManager$NameNotFoundException", DoNotGenerateAcw = true)]
		public class NameNotFoundException : Android.Util.AndroidException
		{
			public NameNotFoundException () { }

			public NameNotFoundException (string name) : base (name) { }
		}
	}
}
