// Stand-in for Java.Security.KeyStore (Mono.Android): a store of keys by alias, kept in memory for
// the app's run (AndroidKeyStore's keys are made by KeyGenerator).
using Android.Runtime;

namespace Java.Security
{
	[Register ("java/security/KeyStore", DoNotGenerateAcw = true)]
	public class KeyStore : Java.Lang.Object
	{
		/// <summary>
		/// Keys live in this static map per store type for the process's life, so every instance of
		/// one type shares them and nothing persists.
		/// </summary>
		static readonly Dictionary<string, Dictionary<string, IKey>> stores = new ();
		readonly Dictionary<string, IKey> keys;
		bool loaded;

		KeyStore (string type)
		{
			Type = type;
			lock (stores) {
				if (!stores.TryGetValue (type, out keys))
					stores [type] = keys = new Dictionary<string, IKey> ();
			}
		}

		public string Type { get; }

		public static KeyStore GetInstance (string type) => new KeyStore (type);

		internal static void Put (string type, string alias, IKey key) => new KeyStore (type).keys [alias] = key;

		public void Load (IKeyStoreLoadStoreParameter param) => loaded = true;

		void EnsureLoaded ()
		{
			if (!loaded)
				throw new KeyStoreException ("Uninitialized keystore");
		}

		public IKey GetKey (string alias, char [] password)
		{
			EnsureLoaded ();
			lock (keys)
				return keys.TryGetValue (alias, out var key) ? key : null;
		}

		public bool ContainsAlias (string alias)
		{
			EnsureLoaded ();
			lock (keys)
				return keys.ContainsKey (alias);
		}

		public void DeleteEntry (string alias)
		{
			EnsureLoaded ();
			lock (keys)
				keys.Remove (alias);
		}

		[Register ("java/security/KeyStore$LoadStoreParameter", "", "Java.Security.KeyStore/IKeyStoreLoadStoreParameterInvoker")]
		public interface IKeyStoreLoadStoreParameter : IJavaObject
		{
		}
	}
}
