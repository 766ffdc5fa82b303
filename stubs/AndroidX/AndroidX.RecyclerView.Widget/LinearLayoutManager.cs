// Stand-in for AndroidX.RecyclerView.Widget.LinearLayoutManager (AndroidX): rows in a line; every
// item has a view here, so the first visible item is the one last scrolled to.
using Android.Content;
using Android.Runtime;
using Android.Util;

namespace AndroidX.RecyclerView.Widget
{
	[Register ("androidx/recyclerview/widget/LinearLayoutManager", DoNotGenerateAcw = true)]
	public class LinearLayoutManager : RecyclerView.LayoutManager
	{
		public const int Horizontal = 0;
		public const int Vertical = 1;

		protected LinearLayoutManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public LinearLayoutManager (Context context) : this (context, Vertical, false) { }

		public LinearLayoutManager (Context context, int orientation, bool reverseLayout)
		{
			Orientation = orientation;
			ReverseLayout = reverseLayout;
		}

		public LinearLayoutManager (Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : this (context) { }

		public int Orientation { get; set; }

		public bool ReverseLayout { get; set; }

		public bool StackFromEnd { get; set; }

		public override bool CanScrollVertically () => Orientation == Vertical;

		public override bool CanScrollHorizontally () => Orientation == Horizontal;

		public override RecyclerView.LayoutParams GenerateDefaultLayoutParams () => new RecyclerView.LayoutParams (-2, -2);

		public int FindFirstVisibleItemPosition () => ItemCount == 0 ? RecyclerView.NoPosition : FirstVisible;

		public int FindFirstCompletelyVisibleItemPosition () => FindFirstVisibleItemPosition ();

		/// <summary>
		/// Counts every item as on screen, so the last item is always given; AndroidX gives the
		/// last item actually shown.
		/// </summary>
		public int FindLastVisibleItemPosition () => ItemCount - 1;

		public int FindLastCompletelyVisibleItemPosition () => ItemCount - 1;

		/// <summary>
		/// The offset is ignored here.
		/// </summary>
		public void ScrollToPositionWithOffset (int position, int offset) => ScrollToPosition (position);
	}
}
