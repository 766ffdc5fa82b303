// Stand-in for AndroidX.Core.Widget.NestedScrollView (AndroidX): a frame that scrolls its child.
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace AndroidX.Core.Widget
{
	[Register ("androidx/core/widget/NestedScrollView", DoNotGenerateAcw = true)]
	public class NestedScrollView : Android.Widget.FrameLayout
	{
		protected NestedScrollView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public NestedScrollView (Context context) : base (context) { }

		public NestedScrollView (Context context, IAttributeSet attrs) : base (context, attrs) { }

		public NestedScrollView (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }

		public bool FillViewport { get; set; }

		public bool SmoothScrollingEnabled { get; set; } = true;

		/// <summary>
		/// These jump at once here, with no animation, unlike AndroidX; FillViewport is only stored
		/// and never stretches the child.
		/// </summary>
		public void SmoothScrollTo (int x, int y) => ScrollTo (x, y);

		public void SmoothScrollBy (int dx, int dy) => ScrollBy (dx, dy);

		public bool FullScroll (FocusSearchDirection direction)
		{
			ScrollTo (0, direction == FocusSearchDirection.Down ? Math.Max (0, (GetChildAt (0)?.Height ?? 0) - Height) : 0);
			return true;
		}
	}
}
