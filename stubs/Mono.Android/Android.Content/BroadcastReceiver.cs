// Stand-in for Android.Content.BroadcastReceiver (Mono.Android): registered receivers hear the intents
// sent (Context.SendBroadcast) whose action their filter names.
using Android.Runtime;

namespace Android.Content
{
	[Register ("android/content/BroadcastReceiver", DoNotGenerateAcw = true)]
	public abstract class BroadcastReceiver : Java.Lang.Object
	{
		static readonly List<(BroadcastReceiver receiver, IntentFilter filter)> registered = new ();

		protected BroadcastReceiver (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public BroadcastReceiver () { }

		public abstract void OnReceive (Context context, Intent intent);

		internal static void Register (BroadcastReceiver receiver, IntentFilter filter)
		{
			lock (registered)
				registered.Add ((receiver, filter));
		}

		internal static void Unregister (BroadcastReceiver receiver)
		{
			lock (registered)
				registered.RemoveAll (r => r.receiver == receiver);
		}

		/// <summary>
		/// Delivers the intent at once on the caller's thread and matches on action only, whereas
		/// Android queues a broadcast and delivers it later on the main thread.
		/// </summary>
		internal static void Send (Context context, Intent intent)
		{
			(BroadcastReceiver receiver, IntentFilter filter) [] targets;
			lock (registered)
				targets = registered.Where (r => r.filter.HasAction (intent.Action)).ToArray ();
			foreach (var (receiver, _) in targets)
				receiver.OnReceive (context, intent);
		}
	}
}
