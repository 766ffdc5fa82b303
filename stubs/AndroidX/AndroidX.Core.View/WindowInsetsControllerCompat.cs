// Stand-in for AndroidX.Core.View.WindowInsetsControllerCompat (AndroidX): how the system bars look;
// kept as set.
using Android.Runtime;
using Android.Views;

namespace AndroidX.Core.View
{
	[Register ("androidx/core/view/WindowInsetsControllerCompat", DoNotGenerateAcw = true)]
	public sealed class WindowInsetsControllerCompat : Java.Lang.Object
	{
		public WindowInsetsControllerCompat (Window window, Android.Views.View view)
		{
			Window = window;
		}

		public Window Window { get; }

		public bool AppearanceLightStatusBars { get; set; }

		public bool AppearanceLightNavigationBars { get; set; }
	}
}
