// Stand-in for Android.Runtime.JavaArray<T> (Mono.Android): a Java array peer that carries a fixed-
// size list between .NET and Java. With no Java here the peer keeps the items itself, so an array
// handed to Java by its handle comes back with the same items.
using System.Collections;

namespace Android.Runtime
{
	public class JavaArray<T> : Java.Lang.Object, IList<T>
	{
		readonly T [] items;

		public JavaArray (IList<T> items)
		{
			this.items = items.ToArray ();
		}

		public JavaArray (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
			items = Array.Empty<T> ();
		}

		public static IList<T> FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
		{
			if (handle == IntPtr.Zero)
				return null;
			return JniHandles.PeerOf (handle) as IList<T> ?? new JavaArray<T> (handle, transfer);
		}

		public static IntPtr ToLocalJniHandle (IList<T> items)
		{
			if (items == null)
				return IntPtr.Zero;
			return (items as JavaArray<T> ?? new JavaArray<T> (items)).Handle;
		}

		public T this [int index] { get => items [index]; set => items [index] = value; }
		public int Count => items.Length;
		public bool IsReadOnly => false;
		public void Add (T item) => throw new NotSupportedException ();
		public void Clear () => throw new NotSupportedException ();
		public bool Contains (T item) => Array.IndexOf (items, item) >= 0;
		public void CopyTo (T [] array, int arrayIndex) => items.CopyTo (array, arrayIndex);
		public IEnumerator<T> GetEnumerator () => ((IEnumerable<T>) items).GetEnumerator ();
		IEnumerator IEnumerable.GetEnumerator () => items.GetEnumerator ();
		public int IndexOf (T item) => Array.IndexOf (items, item);
		public void Insert (int index, T item) => throw new NotSupportedException ();
		public bool Remove (T item) => throw new NotSupportedException ();
		public void RemoveAt (int index) => throw new NotSupportedException ();
	}
}
