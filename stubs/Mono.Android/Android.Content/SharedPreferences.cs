// Part of the Android.Content stand-in (Mono.Android): preferences kept in a JSON file per name under
// the app's shared_prefs folder, as Android keeps them in an XML file.
using System.Text.Json;
using Android.Runtime;

namespace Android.Content
{
	internal sealed class SharedPreferences : Java.Lang.Object, ISharedPreferences
	{
		static readonly Dictionary<string, SharedPreferences> open = new ();
		readonly string path;
		readonly Dictionary<string, object> values;

		SharedPreferences (string path)
		{
			this.path = path;
			values = new Dictionary<string, object> ();
			if (File.Exists (path))
				foreach (var p in JsonDocument.Parse (File.ReadAllText (path)).RootElement.EnumerateObject ())
					values [p.Name] = p.Value.ValueKind switch {
						JsonValueKind.True => true,
						JsonValueKind.False => false,
						JsonValueKind.Number when p.Value.TryGetInt64 (out var l) => l,
						JsonValueKind.Number => p.Value.GetDouble (),
						JsonValueKind.Array => p.Value.EnumerateArray ().Select (e => e.GetString ()).ToList (),
						_ => p.Value.GetString (),
					};
		}

		public static SharedPreferences Open (string folder, string name)
		{
			var path = Path.Combine (folder, name + ".json");
			lock (open) {
				if (!open.TryGetValue (path, out var prefs))
					open [path] = prefs = new SharedPreferences (path);
				return prefs;
			}
		}

		public IDictionary<string, object> All {
			get {
				lock (values)
					return new Dictionary<string, object> (values);
			}
		}

		public bool Contains (string key)
		{
			lock (values)
				return values.ContainsKey (key);
		}

		T Get<T> (string key, T defValue, Func<object, T> convert)
		{
			lock (values)
				return values.TryGetValue (key, out var v) && v != null ? convert (v) : defValue;
		}

		public bool GetBoolean (string key, bool defValue) => Get (key, defValue, v => (bool) v);

		public float GetFloat (string key, float defValue) => Get (key, defValue, v => Convert.ToSingle (v));

		/// <summary>
		/// Numbers convert between int, long and float here, where Android throws
		/// ClassCastException for a key stored as another type.
		/// </summary>
		public int GetInt (string key, int defValue) => Get (key, defValue, v => Convert.ToInt32 (v));

		public long GetLong (string key, long defValue) => Get (key, defValue, v => Convert.ToInt64 (v));

		public string GetString (string key, string defValue) => Get (key, defValue, v => (string) v);

		public ICollection<string> GetStringSet (string key, ICollection<string> defValues) => Get (key, defValues, v => ((List<string>) v).ToList ());

		public ISharedPreferencesEditor Edit () => new Editor (this);

		void Write (Dictionary<string, object> changes, bool clear)
		{
			lock (values) {
				if (clear)
					values.Clear ();
				foreach (var change in changes)
					if (change.Value == null)
						values.Remove (change.Key);
					else
						values [change.Key] = change.Value;
				Directory.CreateDirectory (Path.GetDirectoryName (path));
				File.WriteAllText (path, JsonSerializer.Serialize (values));
			}
		}

		sealed class Editor : Java.Lang.Object, ISharedPreferencesEditor
		{
			readonly SharedPreferences prefs;
			readonly Dictionary<string, object> changes = new ();
			bool clear;

			public Editor (SharedPreferences prefs)
			{
				this.prefs = prefs;
			}

			ISharedPreferencesEditor Put (string key, object value)
			{
				changes [key] = value;
				return this;
			}

			/// <summary>
			/// Writes the file at once on this thread, while Android applies the change to memory
			/// at once and writes to disk later.
			/// </summary>
			public void Apply () => Commit ();

			public bool Commit ()
			{
				prefs.Write (changes, clear);
				changes.Clear ();
				clear = false;
				return true;
			}

			public ISharedPreferencesEditor Clear ()
			{
				clear = true;
				return this;
			}

			public ISharedPreferencesEditor PutBoolean (string key, bool value) => Put (key, value);

			public ISharedPreferencesEditor PutFloat (string key, float value) => Put (key, (double) value);

			public ISharedPreferencesEditor PutInt (string key, int value) => Put (key, (long) value);

			public ISharedPreferencesEditor PutLong (string key, long value) => Put (key, value);

			public ISharedPreferencesEditor PutString (string key, string value) => Put (key, value);

			public ISharedPreferencesEditor PutStringSet (string key, ICollection<string> values) => Put (key, values?.ToList ());

			public ISharedPreferencesEditor Remove (string key) => Put (key, null);
		}
	}
}
