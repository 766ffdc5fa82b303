// Stand-in for AndroidX.RecyclerView.Widget.LinearSnapHelper (AndroidX): snaps to the item nearest the centre.
using Android.Runtime;
using Android.Views;

namespace AndroidX.RecyclerView.Widget
{
	[Register ("androidx/recyclerview/widget/LinearSnapHelper", DoNotGenerateAcw = true)]
	public class LinearSnapHelper : SnapHelper
	{
		public LinearSnapHelper () { }

		protected LinearSnapHelper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		/// <summary>
		/// Always zero distances here; AndroidX measures from the view's centre to the list's
		/// centre.
		/// </summary>
		public override int [] CalculateDistanceToFinalSnap (RecyclerView.LayoutManager layoutManager, View targetView) => new int [2];

		public override View FindSnapView (RecyclerView.LayoutManager layoutManager) => layoutManager.FindViewByPosition (layoutManager.FirstVisible);

		public override int FindTargetSnapPosition (RecyclerView.LayoutManager layoutManager, int velocityX, int velocityY) => layoutManager.FirstVisible;
	}
}
