// Stand-in for Android.Widget.HorizontalScrollView (Mono.Android).
using Android.Content;
using Android.Runtime;
using Android.Util;

namespace Android.Widget
{
	[Register ("android/widget/HorizontalScrollView", DoNotGenerateAcw = true)]
	public class HorizontalScrollView : FrameLayout
	{
		protected HorizontalScrollView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public HorizontalScrollView (Context context) : base (context) { }

		public HorizontalScrollView (Context context, IAttributeSet attrs) : base (context, attrs) { }

		/// <summary>
		/// The view jumps straight to the position here; Android animates the scroll.
		/// </summary>
		public void SmoothScrollTo (int x, int y) => ScrollTo (x, y);
	}
}
