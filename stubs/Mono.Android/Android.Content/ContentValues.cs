// Stand-in for Android.Content.ContentValues (Mono.Android): named values of a content row.
using Android.Runtime;

namespace Android.Content
{
	[Register ("android/content/ContentValues", DoNotGenerateAcw = true)]
	public sealed class ContentValues : Java.Lang.Object
	{
		readonly Dictionary<string, object> values = new ();

		public void Put (string key, string value) => values [key] = value;

		public void Put (string key, int value) => values [key] = value;

		public void Put (string key, long value) => values [key] = value;

		public void Put (string key, bool value) => values [key] = value;

		/// <summary>
		/// Booleans come back as True or False here, where Android gives lowercase true or false.
		/// </summary>
		public string GetAsString (string key) => values.TryGetValue (key, out var v) ? Convert.ToString (v) : null;

		public bool ContainsKey (string key) => values.ContainsKey (key);

		public int Size () => values.Count;

		public void Clear () => values.Clear ();
	}
}
