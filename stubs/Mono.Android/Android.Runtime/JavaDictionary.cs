// Stand-in for Android.Runtime.JavaDictionary<K, V> (Mono.Android): a java.util.HashMap peer that
// carries a dictionary between .NET and Java. With no Java here the peer keeps the entries itself,
// so a dictionary handed to Java by its handle comes back with the same entries.
using System.Collections;

namespace Android.Runtime
{
	[Register ("java/util/HashMap", DoNotGenerateAcw = true)]
	public class JavaDictionary<K, V> : Java.Lang.Object, IDictionary<K, V>
	{
		/// <summary>
		/// A null key throws ArgumentNullException from this Dictionary, where java.util.HashMap
		/// accepts one.
		/// </summary>
		readonly Dictionary<K, V> entries;

		public JavaDictionary (IDictionary<K, V> entries)
		{
			this.entries = new Dictionary<K, V> (entries);
		}

		public JavaDictionary (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
			entries = new Dictionary<K, V> ();
		}

		public static IDictionary<K, V> FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
		{
			if (handle == IntPtr.Zero)
				return null;
			// A handle with no managed peer yields an empty dictionary here, where Android reads
			// the entries of the Java map behind the handle.
			return JniHandles.PeerOf (handle) as IDictionary<K, V> ?? new JavaDictionary<K, V> (handle, transfer);
		}

		public static IntPtr ToLocalJniHandle (IDictionary<K, V> entries)
		{
			if (entries == null)
				return IntPtr.Zero;
			return (entries as JavaDictionary<K, V> ?? new JavaDictionary<K, V> (entries)).Handle;
		}

		public V this [K key] { get => entries [key]; set => entries [key] = value; }
		public ICollection<K> Keys => entries.Keys;
		public ICollection<V> Values => entries.Values;
		public int Count => entries.Count;
		public bool IsReadOnly => false;
		public void Add (K key, V value) => entries.Add (key, value);
		public void Add (KeyValuePair<K, V> item) => ((ICollection<KeyValuePair<K, V>>) entries).Add (item);
		public void Clear () => entries.Clear ();
		public bool Contains (KeyValuePair<K, V> item) => ((ICollection<KeyValuePair<K, V>>) entries).Contains (item);
		public bool ContainsKey (K key) => entries.ContainsKey (key);
		public void CopyTo (KeyValuePair<K, V> [] array, int arrayIndex) => ((ICollection<KeyValuePair<K, V>>) entries).CopyTo (array, arrayIndex);
		public IEnumerator<KeyValuePair<K, V>> GetEnumerator () => entries.GetEnumerator ();
		IEnumerator IEnumerable.GetEnumerator () => entries.GetEnumerator ();
		public bool Remove (K key) => entries.Remove (key);
		public bool Remove (KeyValuePair<K, V> item) => ((ICollection<KeyValuePair<K, V>>) entries).Remove (item);
		public bool TryGetValue (K key, out V value) => entries.TryGetValue (key, out value);
	}
}
