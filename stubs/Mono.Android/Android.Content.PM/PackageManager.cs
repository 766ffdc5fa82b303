// Stand-in for Android.Content.PM.PackageManager (Mono.Android): what is installed on the stand-in
// device: the app alone, with every feature that a phone has and no other app. The app's manifest is
// AndroidManifest.xml beside it.
using System.Xml.Linq;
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

		/// <summary>The intent that starts the app: its manifest's activity of the main action and the
		/// launcher category. No other app is installed.</summary>
		public Intent GetLaunchIntentForPackage (string packageName)
		{
			var manifest = Path.Combine (AppContext.BaseDirectory, "AndroidManifest.xml");
			if (packageName != Android.App.Application.Context.PackageName || !File.Exists (manifest))
				return null;
			XNamespace android = "http://schemas.android.com/apk/res/android";
			var launcher = XDocument.Load (manifest).Descendants ("activity").FirstOrDefault (activity => activity.Elements ("intent-filter").Any (filter =>
				filter.Elements ("action").Any (action => (string) action.Attribute (android + "name") == Intent.ActionMain)
				&& filter.Elements ("category").Any (category => (string) category.Attribute (android + "name") == Intent.CategoryLauncher)));
			var name = (string) launcher?.Attribute (android + "name");
			if (name == null)
				return null;
			if (name.StartsWith ('.'))
				name = packageName + name;
			return new Intent (Intent.ActionMain).AddCategory (Intent.CategoryLauncher).SetComponent (new ComponentName (packageName, name)).AddFlags (ActivityFlags.NewTask);
		}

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
