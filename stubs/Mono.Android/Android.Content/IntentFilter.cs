// Stand-in for Android.Content.IntentFilter (Mono.Android): the actions a receiver hears.
using Android.Runtime;

namespace Android.Content
{
	[Register ("android/content/IntentFilter", DoNotGenerateAcw = true)]
	public class IntentFilter : Java.Lang.Object
	{
		readonly List<string> actions = new ();

		public IntentFilter () { }

		public IntentFilter (string action) => AddAction (action);

		/// <summary>
		/// Android skips an action that is already present, but this adds duplicates, which then
		/// count in CountActions.
		/// </summary>
		public void AddAction (string action) => actions.Add (action);

		public bool HasAction (string action) => actions.Contains (action);

		public int CountActions () => actions.Count;
	}
}
