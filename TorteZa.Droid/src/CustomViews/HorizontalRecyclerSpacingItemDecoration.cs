/*
 * Adds horizontal spacing to a RecyclerView: every item except the first gets _spacing pixels on
 * its left. The list therefore has no leading gap and no trailing gap after the last item.
 */
using Android.Graphics;
using Android.Views;
using AndroidX.RecyclerView.Widget;

namespace TorteZa.Droid.CustomViews
{
    using Android.Graphics;
    using AndroidX.RecyclerView.Widget;
    using Android.Views;

    public class HorizontalRecyclerSpacingItemDecoration : RecyclerView.ItemDecoration
    {
        private readonly int _spacing;

        public HorizontalRecyclerSpacingItemDecoration(int spacing)
        {
            _spacing = spacing;
        }

        public override void GetItemOffsets(Rect outRect, View view, RecyclerView parent, RecyclerView.State state)
        {
            // GetChildAdapterPosition returns -1 (NO_POSITION) for a view being removed, and such
            // a view also gets no offset.
            int position = parent.GetChildAdapterPosition(view);
            int childCount = parent.Width;

            if (position > 0)
            {
                outRect.Left = _spacing;
            }
        }
    }

}
