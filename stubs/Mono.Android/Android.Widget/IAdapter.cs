// Stand-in for Android.Widget.IAdapter (Mono.Android): items and the views that show them.
using Android.Database;
using Android.Runtime;
using Android.Views;

namespace Android.Widget
{
	[Register ("android/widget/Adapter", "", "Android.Widget.IAdapterInvoker")]
	public interface IAdapter : IJavaObject
	{
		int Count { get; }

		bool HasStableIds { get; }

		bool IsEmpty { get; }

		int ViewTypeCount { get; }

		Java.Lang.Object GetItem (int position);

		long GetItemId (int position);

		int GetItemViewType (int position);

		View GetView (int position, View convertView, ViewGroup parent);

		void RegisterDataSetObserver (DataSetObserver observer);

		void UnregisterDataSetObserver (DataSetObserver observer);
	}
}
