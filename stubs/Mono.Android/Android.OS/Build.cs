// Stand-in for Android.OS.Build (Mono.Android): the device the app runs on, a current Android phone.
using Android.Runtime;

namespace Android.OS
{
	[Register ("android/os/Build", DoNotGenerateAcw = true)]
	public class Build : Java.Lang.Object
	{
		/// <summary>
		/// Every value in this class and in VERSION is fixed, where Android reads it from the
		/// device the app runs on.
		/// </summary>
		public static string Manufacturer => "Google";

		public static string Model => "Pixel";

		public static string Brand => "google";

		public static string Device => "generic";

		public static string Product => "sdk_phone";

		public static string Fingerprint => "google/sdk_phone/generic:14/UE1A/1:user/release-keys";

		public static string Hardware => "generic";

		public static string Serial => "unknown";

		public static string Id => "UE1A";

		public static string Tags => "release-keys";

		[Register ("android/os/Build$VERSION", DoNotGenerateAcw = true)]
		public class VERSION : Java.Lang.Object
		{
			public static BuildVersionCodes SdkInt => BuildVersionCodes.UpsideDownCake;

			public static string Release => "14";

			public static string Sdk => "34";
		}
	}
}
