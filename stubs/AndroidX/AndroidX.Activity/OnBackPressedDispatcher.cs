// Stand-in for AndroidX.Activity.OnBackPressedDispatcher (AndroidX): back goes to the last enabled callback.
using Android.Runtime;

namespace AndroidX.Activity
{
	[Register ("androidx/activity/OnBackPressedDispatcher", DoNotGenerateAcw = true)]
	public sealed class OnBackPressedDispatcher : Java.Lang.Object
	{
		readonly List<OnBackPressedCallback> callbacks = new ();

		public void AddCallback (OnBackPressedCallback callback) => callbacks.Add (callback);

		/// <summary>
		/// Ignores the owner here; AndroidX removes the callback once the owner's lifecycle is
		/// destroyed.
		/// </summary>
		public void AddCallback (AndroidX.Lifecycle.ILifecycleOwner owner, OnBackPressedCallback callback) => callbacks.Add (callback);

		public bool HasEnabledCallbacks () => callbacks.Any (c => c.Enabled);

		internal bool HandleBack ()
		{
			var callback = callbacks.LastOrDefault (c => c.Enabled);
			callback?.HandleOnBackPressed ();
			return callback != null;
		}

		public void OnBackPressed ()
		{
			if (!HandleBack ())
				Android.App.ActivityThread.Current?.OnBackPressed ();
		}
	}
}
