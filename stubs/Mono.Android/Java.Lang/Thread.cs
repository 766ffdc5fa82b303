// Stand-in for Java.Lang.Thread (Mono.Android): the current thread.
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
	[Register ("java/lang/Thread", DoNotGenerateAcw = true)]
	public class Thread : Object, IRunnable
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/lang/Thread", typeof (Thread));

		public override JniPeerMembers JniPeerMembers => _members;

		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		protected override Type ThresholdType => _members.ManagedPeerType;

		protected Thread (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		readonly Action action;

		public Thread () { }

		public Thread (Action action)
		{
			this.action = action;
		}

		public Thread (IRunnable runnable) : this (runnable.Run) { }

		/// <summary>
		/// Each call gives a new Thread with no action, whereas Java's currentThread returns the
		/// running thread's own object.
		/// </summary>
		public static Thread CurrentThread () => new Thread ();

		public static void Sleep (long millis) => System.Threading.Thread.Sleep ((int) millis);

		public virtual void Run () => action?.Invoke ();

		public void Start () => new System.Threading.Thread (Run) { IsBackground = true }.Start ();
	}
}
