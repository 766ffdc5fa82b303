/*
 * Paints a divider drawable under each on-screen RecyclerView row except the last, spanning the
 * list's width inside its left and right padding.
 */
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using AndroidX.Core.Content;
using AndroidX.RecyclerView.Widget;
using Android.Runtime;

namespace TorteZa.Droid.CustomViews
{
    public class RecyclerViewDividerItemDecoration : RecyclerView.ItemDecoration
    {
        private readonly Drawable _divider;

        public RecyclerViewDividerItemDecoration(Context context)
        {
            _divider = ContextCompat.GetDrawable(context, Resource.Drawable.divider_list);
        }

        public override void OnDrawOver(Canvas c, RecyclerView parent, RecyclerView.State state)
        {
            var left = parent.PaddingLeft;
            var right = parent.Width - parent.PaddingRight;

            var childCount = parent.ChildCount;
            // ChildCount counts only attached child views, so the bound skips the last visible
            // row; with zero or one child nothing is drawn.
            for (var i = 0; i < childCount - 1; i++)
            {
                var child = parent.GetChildAt(i);

                var lp = child.LayoutParameters.JavaCast<RecyclerView.LayoutParams>();

                // No item offsets are reserved, so the divider, IntrinsicHeight tall, is painted
                // over whatever lies just below the child's bottom margin.
                var top = child.Bottom + lp.BottomMargin;
                var bottom = top + _divider.IntrinsicHeight;

                _divider.SetBounds(left, top, right, bottom);
                _divider.Draw(c);
            }
        }
    }
}
