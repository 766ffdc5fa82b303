// Stand-in for Android.OS.CountDownTimer (Mono.Android): the peer of android.os.CountDownTimer; a countdown that reports its ticks.
using Android.Runtime;
using Java.Interop;

namespace Android.OS
{
	[Register ("android/os/CountDownTimer", DoNotGenerateAcw = true)]
	public abstract class CountDownTimer : Java.Lang.Object
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("android/os/CountDownTimer", typeof (CountDownTimer));

		public override JniPeerMembers JniPeerMembers => _members;

		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		protected override Type ThresholdType => _members.ManagedPeerType;

		/// <summary>
		/// Unlike the Mono.Android class, this stub has no Start, Cancel, OnTick or OnFinish.
		/// </summary>
		protected CountDownTimer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}
