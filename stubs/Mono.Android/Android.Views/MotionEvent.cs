// Stand-in for Android.Views.MotionEvent (Mono.Android): a touch, made by the host or a test
// (Obtain) and handed to DispatchTouchEvent.
using Android.Runtime;
using Java.Interop;

namespace Android.Views
{
	[Register ("android/view/MotionEvent", DoNotGenerateAcw = true)]
	public sealed class MotionEvent : InputEvent
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("android/view/MotionEvent", typeof (MotionEvent));

		public override JniPeerMembers JniPeerMembers => _members;

		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		protected override Type ThresholdType => _members.ManagedPeerType;

		internal MotionEvent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		float x, y;

		MotionEvent () { }

		/// <summary>
		/// metaState is ignored here, unlike Android.
		/// </summary>
		public static MotionEvent Obtain (long downTime, long eventTime, MotionEventActions action, float x, float y, MetaKeyStates metaState) =>
			new MotionEvent { DownTime = downTime, EventTime = eventTime, Action = action, x = x, y = y };

		public MotionEventActions Action { get; private set; }

		public MotionEventActions ActionMasked => Action & MotionEventActions.Mask;

		public long DownTime { get; private set; }

		public long EventTime { get; private set; }

		public float GetX () => x;

		public float GetY () => y;

		/// <summary>
		/// Same as GetX here; Android gives the position on the screen, not in the view.
		/// </summary>
		public float RawX => x;

		public float RawY => y;

		public int PointerCount => 1;

		public void SetLocation (float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public void Recycle () { }
	}
}
