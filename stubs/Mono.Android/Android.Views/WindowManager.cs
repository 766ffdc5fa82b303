// Stand-in for the window manager service (Mono.Android's IWindowManager): the one display.
using Android.Runtime;

namespace Android.Views
{
	[Register ("android/view/WindowManager", DoNotGenerateAcw = true)]
	public sealed class WindowManager : Java.Lang.Object, IWindowManager
	{
		WindowManager () { }

		internal static WindowManager Instance { get; } = new WindowManager ();

		public Display DefaultDisplay { get; } = new Display ();

		public void AddView (View view, ViewGroup.LayoutParams @params) => view.LayoutParameters = @params;

		/// <summary>
		/// Does nothing here; Android's window manager takes the view out of its window.
		/// </summary>
		public void RemoveView (View view) { }

		public void UpdateViewLayout (View view, ViewGroup.LayoutParams @params) => view.LayoutParameters = @params;
	}
}
