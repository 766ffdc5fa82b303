// Stand-in for Android.OS.Handler (Mono.Android): posts work to the main looper. Posted work runs at
// once on the caller's thread; delayed work runs once its delay has passed, on a timer thread.
using Android.Runtime;
using Java.Interop;

namespace Android.OS
{
	[Register ("android/os/Handler", DoNotGenerateAcw = true)]
	public class Handler : Java.Lang.Object
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("android/os/Handler", typeof (Handler));

		public override JniPeerMembers JniPeerMembers => _members;

		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		protected override Type ThresholdType => _members.ManagedPeerType;

		readonly object gate = new ();
		readonly List<(object key, System.Threading.Timer timer)> pending = new ();

		protected Handler (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public Handler () : this (Looper.MainLooper) { }

		public Handler (Looper looper)
		{
			Looper = looper;
		}

		public Looper Looper { get; }

		public bool Post (Action action)
		{
			action ();
			return true;
		}

		public bool Post (Java.Lang.IRunnable r) => Post (r.Run);

		public bool PostDelayed (Action action, long delayMillis) => Schedule (action, action, delayMillis);

		public bool PostDelayed (Java.Lang.IRunnable r, long delayMillis) => Schedule (r, r.Run, delayMillis);

		bool Schedule (object key, Action action, long delayMillis)
		{
			if (delayMillis <= 0)
				return Post (action);
			System.Threading.Timer timer = null;
			timer = new System.Threading.Timer (_ => {
				lock (gate)
					if (pending.RemoveAll (p => p.timer == timer) == 0)
						return;
				timer.Dispose ();
				action ();
			});
			lock (gate)
				pending.Add ((key, timer));
			timer.Change (delayMillis, System.Threading.Timeout.Infinite);
			return true;
		}

		public void RemoveCallbacks (Java.Lang.IRunnable r) => Remove (p => ReferenceEquals (p.key, r));

		public void RemoveCallbacks (Action action) => Remove (p => Equals (p.key, action));

		/// <summary>
		/// The token is ignored and every pending callback is removed, where Android removes them
		/// all only for a null token and otherwise only those posted with that token.
		/// </summary>
		public void RemoveCallbacksAndMessages (Java.Lang.Object token) => Remove (p => true);

		void Remove (Predicate<(object key, System.Threading.Timer timer)> match)
		{
			List<(object key, System.Threading.Timer timer)> removed;
			lock (gate) {
				removed = pending.FindAll (match);
				pending.RemoveAll (match);
			}
			foreach (var p in removed)
				p.timer.Dispose ();
		}
	}
}
