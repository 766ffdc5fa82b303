// Stand-in for Android.Widget.BaseAdapter (Mono.Android): an adapter that tells its observers when its
// data changes.
using Android.Database;
using Android.Runtime;
using Android.Views;

namespace Android.Widget
{
	[Register ("android/widget/BaseAdapter", DoNotGenerateAcw = true)]
	public abstract class BaseAdapter : Java.Lang.Object, IListAdapter, ISpinnerAdapter
	{
		readonly List<DataSetObserver> observers = new ();

		protected BaseAdapter () { }

		protected BaseAdapter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public abstract int Count { get; }

		public virtual bool HasStableIds => false;

		public virtual bool IsEmpty => Count == 0;

		public virtual int ViewTypeCount => 1;

		public abstract Java.Lang.Object GetItem (int position);

		public abstract long GetItemId (int position);

		public virtual int GetItemViewType (int position) => 0;

		public abstract View GetView (int position, View convertView, ViewGroup parent);

		public virtual View GetDropDownView (int position, View convertView, ViewGroup parent) => GetView (position, convertView, parent);

		public virtual bool AreAllItemsEnabled () => true;

		public virtual bool IsEnabled (int position) => true;

		/// <summary>
		/// Duplicate or null observers are accepted here, and removing an unknown one does nothing;
		/// Android's BaseAdapter throws in all three cases.
		/// </summary>
		public void RegisterDataSetObserver (DataSetObserver observer) => observers.Add (observer);

		public void UnregisterDataSetObserver (DataSetObserver observer) => observers.Remove (observer);

		public virtual void NotifyDataSetChanged ()
		{
			foreach (var o in observers.ToArray ())
				o.OnChanged ();
		}

		public virtual void NotifyDataSetInvalidated ()
		{
			foreach (var o in observers.ToArray ())
				o.OnInvalidated ();
		}
	}

	[Register ("android/widget/BaseAdapter", DoNotGenerateAcw = true)]
	public abstract class BaseAdapter<T> : BaseAdapter
	{
		protected BaseAdapter () { }

		public abstract T this [int position] { get; }

		public override Java.Lang.Object GetItem (int position) => this [position] as Java.Lang.Object;
	}
}
