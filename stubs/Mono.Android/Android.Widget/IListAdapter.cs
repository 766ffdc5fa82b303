// Stand-in for Android.Widget.IListAdapter (Mono.Android).
using Android.Runtime;

namespace Android.Widget
{
	[Register ("android/widget/ListAdapter", "", "Android.Widget.IListAdapterInvoker")]
	public interface IListAdapter : IAdapter
	{
		bool AreAllItemsEnabled ();

		bool IsEnabled (int position);
	}
}
