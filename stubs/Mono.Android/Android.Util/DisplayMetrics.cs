// Stand-in for Android.Util.DisplayMetrics (Mono.Android): a common phone display (1080x2340, 2.625 density).
using Android.Runtime;
using Java.Interop;

namespace Android.Util
{
	[Register ("android/util/DisplayMetrics", DoNotGenerateAcw = true)]
	public class DisplayMetrics : Java.Lang.Object
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("android/util/DisplayMetrics", typeof (DisplayMetrics));

		public override JniPeerMembers JniPeerMembers => _members;

		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		protected override Type ThresholdType => _members.ManagedPeerType;

		protected DisplayMetrics (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public DisplayMetrics () { }

		/// <summary>
		/// A new DisplayMetrics starts with these phone values here; Android's constructor leaves
		/// every field zero.
		/// </summary>
		public int WidthPixels { get; set; } = 1080;

		public int HeightPixels { get; set; } = 2340;

		public float Density { get; set; } = 2.625f;

		public float ScaledDensity { get; set; } = 2.625f;

		public DisplayMetricsDensity DensityDpi { get; set; } = (DisplayMetricsDensity) 420;

		public float Xdpi { get; set; } = 420f;

		public float Ydpi { get; set; } = 420f;
	}
}
