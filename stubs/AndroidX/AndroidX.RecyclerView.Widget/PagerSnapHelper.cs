// Stand-in for AndroidX.RecyclerView.Widget.PagerSnapHelper (AndroidX): snaps one item at a time.
using Android.Runtime;

namespace AndroidX.RecyclerView.Widget
{
	[Register ("androidx/recyclerview/widget/PagerSnapHelper", DoNotGenerateAcw = true)]
	public class PagerSnapHelper : LinearSnapHelper
	{
		public PagerSnapHelper () { }
	}
}
