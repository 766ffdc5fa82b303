// Stand-in for Android.Opengl.EGLContext (Mono.Android): the peer of android.opengl.EGLContext.
using Android.Runtime;
using Java.Interop;

namespace Android.Opengl
{
	/// <summary>
	/// Android's binding derives from EGLObject, which this stub skips.
	/// </summary>
	[Register ("android/opengl/EGLContext", DoNotGenerateAcw = true)]
	public class EGLContext : Java.Lang.Object
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("android/opengl/EGLContext", typeof (EGLContext));

		public override JniPeerMembers JniPeerMembers => _members;

		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		protected override Type ThresholdType => _members.ManagedPeerType;

		protected EGLContext (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}
