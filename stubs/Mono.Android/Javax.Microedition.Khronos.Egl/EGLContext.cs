// Stand-in for Javax.Microedition.Khronos.Egl.EGLContext (Mono.Android): the peer of javax.microedition.khronos.egl.EGLContext.
using Android.Runtime;
using Java.Interop;

namespace Javax.Microedition.Khronos.Egl
{
	[Register ("javax/microedition/khronos/egl/EGLContext", DoNotGenerateAcw = true)]
	public abstract class EGLContext : Java.Lang.Object
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("javax/microedition/khronos/egl/EGLContext", typeof (EGLContext));

		public override JniPeerMembers JniPeerMembers => _members;

		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		protected override Type ThresholdType => _members.ManagedPeerType;

		protected EGLContext (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}
