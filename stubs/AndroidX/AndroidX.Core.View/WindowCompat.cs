// Stand-in for AndroidX.Core.View.WindowCompat (AndroidX): the system bars of a window.
using Android.Runtime;
using Android.Views;

namespace AndroidX.Core.View
{
	[Register ("androidx/core/view/WindowCompat", DoNotGenerateAcw = true)]
	public sealed class WindowCompat : Java.Lang.Object
	{
		public static WindowInsetsControllerCompat GetInsetsController (Window window, Android.Views.View view) => new WindowInsetsControllerCompat (window, view);

		public static void SetDecorFitsSystemWindows (Window window, bool decorFitsSystemWindows) { }
	}
}
