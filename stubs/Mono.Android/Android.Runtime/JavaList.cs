// Stand-in for Android.Runtime.JavaList and JavaList<T> (Mono.Android): a java.util.ArrayList peer
// that carries a list between .NET and Java. With no Java here the peer keeps the items itself, so a
// list handed to Java by its handle comes back with the same items.
using System.Collections;

namespace Android.Runtime
{
	[Register ("java/util/ArrayList", DoNotGenerateAcw = true)]
	public class JavaList<T> : Java.Lang.Object, IList<T>
	{
		readonly List<T> items;

		public JavaList (IEnumerable<T> items)
		{
			this.items = new List<T> (items);
		}

		public JavaList (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
			items = new List<T> ();
		}

		public static IList<T> FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
		{
			if (handle == IntPtr.Zero)
				return null;
			// A handle with no managed peer yields an empty list here, where Android reads the
			// items of the Java list behind the handle.
			return JniHandles.PeerOf (handle) as IList<T> ?? new JavaList<T> (handle, transfer);
		}

		public static IntPtr ToLocalJniHandle (IList<T> items)
		{
			if (items == null)
				return IntPtr.Zero;
			return (items as JavaList<T> ?? new JavaList<T> (items)).Handle;
		}

		public T this [int index] { get => items [index]; set => items [index] = value; }
		public int Count => items.Count;
		public bool IsReadOnly => false;
		public void Add (T item) => items.Add (item);
		public void Clear () => items.Clear ();
		public bool Contains (T item) => items.Contains (item);
		public void CopyTo (T [] array, int arrayIndex) => items.CopyTo (array, arrayIndex);
		public IEnumerator<T> GetEnumerator () => items.GetEnumerator ();
		IEnumerator IEnumerable.GetEnumerator () => items.GetEnumerator ();
		public int IndexOf (T item) => items.IndexOf (item);
		public void Insert (int index, T item) => items.Insert (index, item);
		public bool Remove (T item) => items.Remove (item);
		public void RemoveAt (int index) => items.RemoveAt (index);
	}

	[Register ("java/util/ArrayList", DoNotGenerateAcw = true)]
	public class JavaList : JavaList<object>, IList
	{
		public JavaList (IEnumerable items) : base (items.Cast<object> ()) { }

		public JavaList (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

		public static new IList FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
		{
			if (handle == IntPtr.Zero)
				return null;
			// As in the generic class, a handle with no managed peer gives an empty list.
			return JniHandles.PeerOf (handle) as IList ?? new JavaList (handle, transfer);
		}

		public static IntPtr ToLocalJniHandle (IList items)
		{
			if (items == null)
				return IntPtr.Zero;
			return (items as JavaList ?? new JavaList (items)).Handle;
		}

		object IList.this [int index] { get => this [index]; set => this [index] = value; }
		bool IList.IsFixedSize => false;
		bool ICollection.IsSynchronized => false;
		object ICollection.SyncRoot => this;
		int IList.Add (object value) { Add (value); return Count - 1; }
		void ICollection.CopyTo (Array array, int index) { foreach (var item in this) array.SetValue (item, index++); }
		void IList.Remove (object value) => Remove (value);
	}
}
