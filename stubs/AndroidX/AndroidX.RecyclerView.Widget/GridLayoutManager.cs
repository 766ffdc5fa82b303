// Stand-in for AndroidX.RecyclerView.Widget.GridLayoutManager (AndroidX): rows in a grid of spans.
using Android.Content;
using Android.Runtime;

namespace AndroidX.RecyclerView.Widget
{
	[Register ("androidx/recyclerview/widget/GridLayoutManager", DoNotGenerateAcw = true)]
	public class GridLayoutManager : LinearLayoutManager
	{
		public GridLayoutManager (Context context, int spanCount) : base (context)
		{
			SpanCount = spanCount;
		}

		public GridLayoutManager (Context context, int spanCount, int orientation, bool reverseLayout) : base (context, orientation, reverseLayout)
		{
			SpanCount = spanCount;
		}

		public int SpanCount { get; set; }

		/// <summary>
		/// Null until set in this stub; AndroidX starts with a lookup that gives every item one
		/// span.
		/// </summary>
		public SpanSizeLookup SpanSizeLookupValue { get; private set; }

		public void SetSpanSizeLookup (SpanSizeLookup spanSizeLookup) => SpanSizeLookupValue = spanSizeLookup;

		[Register ("androidx/recyclerview/widget/GridLayoutManager$SpanSizeLookup", DoNotGenerateAcw = true)]
		public abstract class SpanSizeLookup : Java.Lang.Object
		{
			public abstract int GetSpanSize (int position);
		}
	}
}
