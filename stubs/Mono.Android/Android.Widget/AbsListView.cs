// Stand-in for Android.Widget.AbsListView (Mono.Android): a scrolling list of adapter items.
using Android.Content;
using Android.Runtime;
using Android.Util;

namespace Android.Widget
{
	[Register ("android/widget/AbsListView", DoNotGenerateAcw = true)]
	public abstract class AbsListView : AdapterView<IListAdapter>
	{
		protected AbsListView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public AbsListView (Context context) : base (context) { }

		public AbsListView (Context context, IAttributeSet attrs) : base (context, attrs) { }

		public AbsListView (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }

		public ChoiceMode ChoiceMode { get; set; }

		public bool SmoothScrollbarEnabled { get; set; } = true;

		public bool FastScrollEnabled { get; set; }

		/// <summary>
		/// Does nothing in this stub; Android scrolls the list until the item at that position is
		/// visible.
		/// </summary>
		public void SmoothScrollToPosition (int position) { }

		public event EventHandler<ScrollEventArgs> Scroll;

		public override Android.Views.ViewGroup.LayoutParams GenerateLayoutParams (IAttributeSet attrs) => new LayoutParams (Context, attrs);

		[Register ("android/widget/AbsListView$LayoutParams", DoNotGenerateAcw = true)]
		public new class LayoutParams : Android.Views.ViewGroup.LayoutParams
		{
			public LayoutParams (int w, int h) : base (w, h) { }

			public LayoutParams (Context c, IAttributeSet attrs) : base (c, attrs) { }
		}

		public class ScrollEventArgs : EventArgs
		{
			public ScrollEventArgs (AbsListView view, int firstVisibleItem, int visibleItemCount, int totalItemCount)
			{ View = view; FirstVisibleItem = firstVisibleItem; VisibleItemCount = visibleItemCount; TotalItemCount = totalItemCount; }
			public AbsListView View { get; }
			public int FirstVisibleItem { get; }
			public int VisibleItemCount { get; }
			public int TotalItemCount { get; }
		}
	}
}
