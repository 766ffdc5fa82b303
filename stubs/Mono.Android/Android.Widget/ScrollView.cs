// Stand-in for Android.Widget.ScrollView (Mono.Android): a frame that scrolls its child.
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
	[Register ("android/widget/ScrollView", DoNotGenerateAcw = true)]
	public class ScrollView : FrameLayout
	{
		protected ScrollView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public ScrollView (Context context) : base (context) { }

		public ScrollView (Context context, IAttributeSet attrs) : base (context, attrs) { }

		public ScrollView (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }

		public bool FillViewport { get; set; }

		public bool FullScroll (FocusSearchDirection direction)
		{
			ScrollTo (0, direction == FocusSearchDirection.Down ? Math.Max (0, (GetChildAt (0)?.Height ?? 0) - Height) : 0);
			return true;
		}

		/// <summary>
		/// This jumps at once, unlike Android, which animates the scroll over time.
		/// </summary>
		public void SmoothScrollTo (int x, int y) => ScrollTo (x, y);

		public void SmoothScrollBy (int dx, int dy) => ScrollBy (dx, dy);
	}
}
