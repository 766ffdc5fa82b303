// Stand-in for Java.Util.ArrayList (Mono.Android): a list of objects.
using System.Collections;
using Android.Runtime;

namespace Java.Util
{
	[Register ("java/util/ArrayList", DoNotGenerateAcw = true)]
	public class ArrayList : Java.Lang.Object, Java.Lang.IIterable
	{
		readonly List<Java.Lang.Object> items = new ();

		public ArrayList () { }

		/// <summary>
		/// The capacity is ignored, so a negative one is accepted here, whereas Java throws
		/// IllegalArgumentException.
		/// </summary>
		public ArrayList (int capacity) { }

		public ArrayList (ICollection<Java.Lang.Object> c) => items.AddRange (c);

		public int Size () => items.Count;

		public bool IsEmpty => items.Count == 0;

		public bool Add (Java.Lang.Object item)
		{
			items.Add (item);
			return true;
		}

		public void Add (int index, Java.Lang.Object item) => items.Insert (index, item);

		public Java.Lang.Object Get (int index) => items [index];

		public Java.Lang.Object Set (int index, Java.Lang.Object item)
		{
			var old = items [index];
			items [index] = item;
			return old;
		}

		public Java.Lang.Object Remove (int index)
		{
			var old = items [index];
			items.RemoveAt (index);
			return old;
		}

		public bool Remove (Java.Lang.Object item) => items.Remove (item);

		public bool Contains (Java.Lang.Object item) => items.Contains (item);

		public int IndexOf (Java.Lang.Object item) => items.IndexOf (item);

		public void Clear () => items.Clear ();

		public IEnumerator GetEnumerator () => items.GetEnumerator ();
	}
}
