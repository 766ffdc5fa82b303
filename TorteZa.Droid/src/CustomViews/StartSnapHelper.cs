using Android.Views;
using AndroidX.RecyclerView.Widget;

namespace TorteZa.Droid.CustomViews
{
    /// <summary>
    /// Snaps a horizontal list so that an item starts at its left edge, and tells which item is
    /// snapped, so that an indicator can highlight it.
    /// </summary>
    public class StartSnapHelper : LinearSnapHelper
    {
        public override int[] CalculateDistanceToFinalSnap(RecyclerView.LayoutManager layoutManager, View targetView)
        {
            var distance = new int[2];
            if (layoutManager.CanScrollHorizontally())
                distance[0] = targetView.Left - layoutManager.PaddingLeft;
            else
                distance[1] = targetView.Top - layoutManager.PaddingTop;
            return distance;
        }

        /// <summary>
        /// The first visible item, or the next one once more than half of it has scrolled out;
        /// the last item stays when the list is at its end.
        /// </summary>
        public override View FindSnapView(RecyclerView.LayoutManager layoutManager)
        {
            if (layoutManager is not LinearLayoutManager linearLayoutManager)
                return base.FindSnapView(layoutManager);

            int first = linearLayoutManager.FindFirstVisibleItemPosition();
            if (first == RecyclerView.NoPosition)
                return null;

            var child = layoutManager.FindViewByPosition(first);
            if (child == null)
                return null;

            bool mostlyHidden = child.Right < child.Width / 2;
            if (mostlyHidden && linearLayoutManager.FindLastCompletelyVisibleItemPosition() != layoutManager.ItemCount - 1)
                return layoutManager.FindViewByPosition(first + 1);
            return child;
        }

        /// <summary>
        /// Adapter position of the item the list snaps to, or RecyclerView.NoPosition.
        /// </summary>
        public int GetSnapPosition(RecyclerView recyclerView)
        {
            var layoutManager = recyclerView.GetLayoutManager();
            var snapView = layoutManager == null ? null : FindSnapView(layoutManager);
            return snapView == null ? RecyclerView.NoPosition : layoutManager.GetPosition(snapView);
        }
    }
}
