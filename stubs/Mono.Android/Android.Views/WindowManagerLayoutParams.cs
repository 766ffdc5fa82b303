// Stand-in for Android.Views.WindowManagerLayoutParams (Mono.Android): a window's attributes.
using Android.Runtime;

namespace Android.Views
{
	[Register ("android/view/WindowManager$LayoutParams", DoNotGenerateAcw = true)]
	public class WindowManagerLayoutParams : ViewGroup.LayoutParams
	{
		public WindowManagerLayoutParams () : base (MatchParent, MatchParent) { }

		public WindowManagerFlags Flags { get; set; }

		public SoftInput SoftInputMode { get; set; }

		public GravityFlags Gravity { get; set; }

		/// <summary>
		/// Starts at 0 here, while Android's default is 1.
		/// </summary>
		public float DimAmount { get; set; }

		public int X { get; set; }

		public int Y { get; set; }

		public int WindowAnimations { get; set; }
	}
}
