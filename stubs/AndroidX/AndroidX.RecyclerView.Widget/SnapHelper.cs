// Stand-in for AndroidX.RecyclerView.Widget.SnapHelper (AndroidX): snaps a list to an item after a
// fling; with nothing scrolling, attaching it is all there is to do.
using Android.Runtime;
using Android.Views;

namespace AndroidX.RecyclerView.Widget
{
	[Register ("androidx/recyclerview/widget/SnapHelper", DoNotGenerateAcw = true)]
	public abstract class SnapHelper : RecyclerView.OnFlingListener
	{
		protected SnapHelper () { }

		protected SnapHelper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		protected RecyclerView AttachedRecyclerView { get; private set; }

		public virtual void AttachToRecyclerView (RecyclerView recyclerView) => AttachedRecyclerView = recyclerView;

		public abstract int [] CalculateDistanceToFinalSnap (RecyclerView.LayoutManager layoutManager, View targetView);

		public abstract View FindSnapView (RecyclerView.LayoutManager layoutManager);

		public abstract int FindTargetSnapPosition (RecyclerView.LayoutManager layoutManager, int velocityX, int velocityY);

		public override bool OnFling (int velocityX, int velocityY) => false;
	}
}
