// Stand-in for Android.Runtime.JavaCollection<T> and JavaCollection (Mono.Android): a java.util.Collection
// peer that carries a collection between .NET and Java. With no Java here the peer keeps the items
// itself, so a collection handed to Java by its handle comes back with the same items.
using System.Collections;

namespace Android.Runtime
{
	[Register ("java/util/Collection", DoNotGenerateAcw = true)]
	public class JavaCollection<T> : Java.Lang.Object, ICollection<T>
	{
		readonly List<T> items;

		public JavaCollection (IEnumerable<T> items)
		{
			this.items = new List<T> (items);
		}

		public JavaCollection (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
			// Here a handle with no kept peer gives an empty collection; the real class reads the
			// Java collection's items.
			items = new List<T> ();
		}

		public static ICollection<T> FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
		{
			if (handle == IntPtr.Zero)
				return null;
			return JniHandles.PeerOf (handle) as ICollection<T> ?? new JavaCollection<T> (handle, transfer);
		}

		public static IntPtr ToLocalJniHandle (ICollection<T> items)
		{
			if (items == null)
				return IntPtr.Zero;
			return (items as JavaCollection<T> ?? new JavaCollection<T> (items)).Handle;
		}

		public int Count => items.Count;
		public bool IsReadOnly => false;
		public void Add (T item) => items.Add (item);
		public void Clear () => items.Clear ();
		public bool Contains (T item) => items.Contains (item);
		public void CopyTo (T [] array, int arrayIndex) => items.CopyTo (array, arrayIndex);
		public IEnumerator<T> GetEnumerator () => items.GetEnumerator ();
		IEnumerator IEnumerable.GetEnumerator () => items.GetEnumerator ();
		public bool Remove (T item) => items.Remove (item);
	}

	[Register ("java/util/Collection", DoNotGenerateAcw = true)]
	public class JavaCollection : JavaCollection<object>, ICollection
	{
		public JavaCollection (IEnumerable items) : base (items.Cast<object> ()) { }

		public JavaCollection (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

		public static IntPtr ToLocalJniHandle (ICollection items)
		{
			if (items == null)
				return IntPtr.Zero;
			return (items as JavaCollection ?? new JavaCollection (items)).Handle;
		}

		bool ICollection.IsSynchronized => false;
		object ICollection.SyncRoot => this;
		void ICollection.CopyTo (Array array, int index) { foreach (var item in this) array.SetValue (item, index++); }
	}
}
