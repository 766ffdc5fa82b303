// Stand-in for AndroidX.AppCompat.App.AppCompatDelegate (AndroidX): the app's night mode.
using Android.Runtime;

namespace AndroidX.AppCompat.App
{
	[Register ("androidx/appcompat/app/AppCompatDelegate", DoNotGenerateAcw = true)]
	public class AppCompatDelegate : Java.Lang.Object
	{
		internal static AppCompatDelegate Instance { get; } = new AppCompatDelegate ();

		public const int ModeNightNo = 1;
		public const int ModeNightYes = 2;
		public const int ModeNightFollowSystem = -1;

		/// <summary>
		/// Setting it only stores the value here; AndroidX also applies the mode to running
		/// activities.
		/// </summary>
		public static int DefaultNightMode { get; set; } = ModeNightFollowSystem;

		public static bool CompatVectorFromResourcesEnabled { get; set; }

		public int LocalNightMode { get; set; } = ModeNightFollowSystem;
	}
}
