// Stand-in for Android.Views.Surface (Mono.Android): the peer of android.view.Surface.
using Android.Runtime;
using Java.Interop;

namespace Android.Views
{
	[Register ("android/view/Surface", DoNotGenerateAcw = true)]
	public class Surface : Java.Lang.Object
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("android/view/Surface", typeof (Surface));

		public override JniPeerMembers JniPeerMembers => _members;

		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		protected override Type ThresholdType => _members.ManagedPeerType;

		/// <summary>
		/// Only a handle constructor here; Android's binding also offers a public Surface
		/// (SurfaceTexture) constructor.
		/// </summary>
		protected Surface (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}
