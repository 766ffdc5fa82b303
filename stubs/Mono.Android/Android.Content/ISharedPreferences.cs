// Stand-in for Android.Content.ISharedPreferences (Mono.Android): a named set of app preferences.
using Android.Runtime;

namespace Android.Content
{
	/// <summary>
	/// Unlike Mono.Android's, declares no methods to register or unregister a change listener.
	/// </summary>
	[Register ("android/content/SharedPreferences", "", "Android.Content.ISharedPreferencesInvoker")]
	public interface ISharedPreferences : IJavaObject
	{
		IDictionary<string, object> All { get; }

		bool Contains (string key);

		ISharedPreferencesEditor Edit ();

		bool GetBoolean (string key, bool defValue);

		float GetFloat (string key, float defValue);

		int GetInt (string key, int defValue);

		long GetLong (string key, long defValue);

		string GetString (string key, string defValue);

		ICollection<string> GetStringSet (string key, ICollection<string> defValues);
	}
}
