// Stand-in for Android.Graphics.YuvImage (Mono.Android): the peer of android.graphics.YuvImage.
using Android.Runtime;
using Java.Interop;

namespace Android.Graphics
{
	/// <summary>
	/// Lacks the real data constructor, CompressToJpeg and YuvData getters.
	/// </summary>
	[Register ("android/graphics/YuvImage", DoNotGenerateAcw = true)]
	public class YuvImage : Java.Lang.Object
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("android/graphics/YuvImage", typeof (YuvImage));

		public override JniPeerMembers JniPeerMembers => _members;

		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		protected override Type ThresholdType => _members.ManagedPeerType;

		protected YuvImage (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}
