// Stand-in for Android.OS.Bundle (Mono.Android): a map of keys to values, kept as they were put.
using Android.Runtime;
using Java.Interop;

namespace Android.OS
{
	[Register ("android/os/Bundle", DoNotGenerateAcw = true)]
	public sealed class Bundle : Java.Lang.Object, IParcelable
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("android/os/Bundle", typeof (Bundle));

		public override JniPeerMembers JniPeerMembers => _members;

		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		protected override Type ThresholdType => _members.ManagedPeerType;

		internal Bundle (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		/// <summary>
		/// Keyed by a Dictionary, so every Put with a null key throws ArgumentNullException, unlike
		/// Android's Bundle, which accepts null keys; the Get methods give their default for a null
		/// key instead.
		/// </summary>
		readonly Dictionary<string, object> map = new ();

		public Bundle () { }

		public Bundle (Bundle b)
		{
			PutAll (b);
		}

		public int Size () => map.Count;

		public bool IsEmpty => map.Count == 0;

		public ICollection<string> KeySet () => map.Keys.ToList ();

		public bool ContainsKey (string key) => map.ContainsKey (key);

		public void Remove (string key) => map.Remove (key);

		public void Clear () => map.Clear ();

		/// <summary>
		/// A null bundle is skipped here, where Android's putAll throws.
		/// </summary>
		public void PutAll (Bundle bundle)
		{
			if (bundle != null)
				foreach (var entry in bundle.map)
					map [entry.Key] = entry.Value;
		}

		T Get<T> (string key, T defaultValue) => key != null && map.TryGetValue (key, out var value) && value is T t ? t : defaultValue;

		/// <summary>
		/// A boxed number or boolean comes back wrapped in JavaObjectBox, not as Java.Lang.Integer
		/// or a similar Java type, so a cast to those types fails.
		/// </summary>
		public Java.Lang.Object Get (string key) => Get<object> (key, null) switch {
			null => null,
			Java.Lang.Object o => o,
			string s => new Java.Lang.String (s),
			var other => new JavaObjectBox (other),
		};

		public void PutString (string key, string value) => map [key] = value;

		public string GetString (string key) => Get<string> (key, null);

		public string GetString (string key, string defaultValue) => Get (key, defaultValue);

		public void PutBoolean (string key, bool value) => map [key] = value;

		public bool GetBoolean (string key) => Get (key, false);

		public bool GetBoolean (string key, bool defaultValue) => Get (key, defaultValue);

		public void PutInt (string key, int value) => map [key] = value;

		public int GetInt (string key) => Get (key, 0);

		public int GetInt (string key, int defaultValue) => Get (key, defaultValue);

		public void PutLong (string key, long value) => map [key] = value;

		public long GetLong (string key) => Get (key, 0L);

		public long GetLong (string key, long defaultValue) => Get (key, defaultValue);

		public void PutDouble (string key, double value) => map [key] = value;

		public double GetDouble (string key) => Get (key, 0d);

		public double GetDouble (string key, double defaultValue) => Get (key, defaultValue);

		public void PutFloat (string key, float value) => map [key] = value;

		public float GetFloat (string key) => Get (key, 0f);

		public void PutStringArray (string key, string [] value) => map [key] = value;

		public string [] GetStringArray (string key) => Get<string []> (key, null);

		public void PutStringArrayList (string key, IList<string> value) => map [key] = value;

		public IList<string> GetStringArrayList (string key) => Get<IList<string>> (key, null);

		public void PutByteArray (string key, byte [] value) => map [key] = value;

		public byte [] GetByteArray (string key) => Get<byte []> (key, null);

		public void PutIntArray (string key, int [] value) => map [key] = value;

		public int [] GetIntArray (string key) => Get<int []> (key, null);

		public void PutBundle (string key, Bundle value) => map [key] = value;

		public Bundle GetBundle (string key) => Get<Bundle> (key, null);

		public void PutParcelable (string key, IParcelable value) => map [key] = value;

		public Java.Lang.Object GetParcelable (string key) => Get<Java.Lang.Object> (key, null);

		public void PutSerializable (string key, Java.IO.ISerializable value) => map [key] = value;

		public Java.IO.ISerializable GetSerializable (string key) => Get<Java.IO.ISerializable> (key, null);

		public void PutCharSequence (string key, Java.Lang.ICharSequence value) => map [key] = value;

		public Java.Lang.ICharSequence GetCharSequence (string key) => Get<Java.Lang.ICharSequence> (key, null);

		sealed class JavaObjectBox : Java.Lang.Object
		{
			public JavaObjectBox (object value) { Value = value; }
			public object Value { get; }
			public override string ToString () => Convert.ToString (Value, System.Globalization.CultureInfo.InvariantCulture);
		}
	}
}
