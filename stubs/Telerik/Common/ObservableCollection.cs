// Stand-in for Telerik's ObservableCollection (com.telerik.android.common): a list that tells its
// listeners when it changes.
using System.Collections;
using Android.Runtime;

namespace Com.Telerik.Android.Common
{
	[Register ("com/telerik/android/common/ObservableCollection", DoNotGenerateAcw = true)]
	public class ObservableCollection<T> : Java.Lang.Object, Java.Lang.IIterable where T : class
	{
		readonly List<T> items = new ();

		public event EventHandler CollectionChanged;

		public int Size () => items.Count;

		public T Get (int index) => items [index];

		public bool Add (T item)
		{
			items.Add (item);
			CollectionChanged?.Invoke (this, EventArgs.Empty);
			return true;
		}

		public bool Remove (T item)
		{
			var removed = items.Remove (item);
			if (removed)
				CollectionChanged?.Invoke (this, EventArgs.Empty);
			return removed;
		}

		public void Clear ()
		{
			items.Clear ();
			CollectionChanged?.Invoke (this, EventArgs.Empty);
		}

		public int IndexOf (T item) => items.IndexOf (item);

		public IEnumerator GetEnumerator () => items.GetEnumerator ();
	}
}
