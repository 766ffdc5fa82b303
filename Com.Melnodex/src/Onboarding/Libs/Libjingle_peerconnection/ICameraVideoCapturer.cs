/*
 * Maps the Java CameraVideoCapturer interface, which extends IVideoCapturer, and supplies an
 * invoker that forwards managed calls to a wrapped Java object. Each invoker member builds a JNI
 * method id string of the form name.signature and passes it, with arguments packed into a stack
 * buffer, to _members.InstanceMethods. The Java object then resolves the call virtually. Reference
 * arguments are passed by handle, with null sent as Java null, and are kept alive until the call
 * returns. The capture methods take plain ints, which are passed through unchanged.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection {

	[global::Android.Runtime.Register ("com/melnodex/onboarding/libs/libjingle_peerconnection/CameraVideoCapturer", "", "Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.ICameraVideoCapturerInvoker")]
	public partial interface ICameraVideoCapturer : IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable, global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.IVideoCapturer {
	}

	[global::Android.Runtime.Register ("com/melnodex/onboarding/libs/libjingle_peerconnection/CameraVideoCapturer", DoNotGenerateAcw=true)]
	internal partial class ICameraVideoCapturerInvoker : global::Java.Lang.Object, ICameraVideoCapturer {
		/// <summary>
		/// Every forwarding member below looks up its method id in this table. The ids are resolved
		/// against the CameraVideoCapturer interface, so they work for any implementing Java class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/libs/libjingle_peerconnection/CameraVideoCapturer", typeof (ICameraVideoCapturerInvoker));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public ICameraVideoCapturerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		/// <summary>
		/// Reads the Java boolean fresh on every access and never caches it.
		/// </summary>
		public unsafe bool IsScreencast {
			[Register ("isScreencast", "()Z", "")]
			get {
				const string __id = "isScreencast.()Z";
				// The abstract invoke resolves the method on the object's runtime class, so the
				// Java implementation's override runs. A null argument pointer fits the empty
				// "()Z" signature.
				var __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// The "(III)V" signature means three Java ints and no return value. The stack buffer below
		/// must hold exactly three entries in this order.
		/// </summary>
		[Register ("changeCaptureFormat", "(III)V", "")]
		public unsafe void ChangeCaptureFormat (int var1, int var2, int var3)
		{
			const string __id = "changeCaptureFormat.(III)V";
			// stackalloc puts the argument block on the stack, so no managed allocation is made
			// per call. The buffer is valid only for the duration of this method.
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (var1);
			__args [1] = new JniArgumentValue (var2);
			__args [2] = new JniArgumentValue (var3);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Unlike the int-only methods, this one passes object references. It converts each to a
		/// JNI handle and uses try/finally to keep the arguments alive.
		/// </summary>
		[Register ("initialize", "(Lcom/melnodex/onboarding/libs/libjingle_peerconnection/SurfaceTextureHelper;Landroid/content/Context;Lcom/melnodex/onboarding/libs/libjingle_peerconnection/VideoCapturer$CapturerObserver;)V", "")]
		public unsafe void Initialize (global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.SurfaceTextureHelper var1, global::Android.Content.Context var2, global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.IVideoCapturer.ICapturerObserver var3)
		{
			const string __id = "initialize.(Lcom/melnodex/onboarding/libs/libjingle_peerconnection/SurfaceTextureHelper;Landroid/content/Context;Lcom/melnodex/onboarding/libs/libjingle_peerconnection/VideoCapturer$CapturerObserver;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// A null argument becomes IntPtr.Zero, which Java receives as null. The cast to
				// Java.Lang.Object assumes every non-null argument is a Java peer with a Handle.
				__args [0] = new JniArgumentValue ((var1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) var1).Handle);
				__args [1] = new JniArgumentValue ((var2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) var2).Handle);
				__args [2] = new JniArgumentValue ((var3 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) var3).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Without these calls the GC could collect an argument and release its handle
				// while the JNI call is still using it. The finally block runs even if the Java
				// method throws.
				GC.KeepAlive (var1);
				GC.KeepAlive (var2);
				GC.KeepAlive (var3);
			}
		}

		/// <summary>
		/// Follows the same three-int pattern as ChangeCaptureFormat: the values are copied in
		/// order into the stack buffer and sent through an abstract void invoke.
		/// </summary>
		[Register ("startCapture", "(III)V", "")]
		public unsafe void StartCapture (int var1, int var2, int var3)
		{
			const string __id = "startCapture.(III)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (var1);
			__args [1] = new JniArgumentValue (var2);
			__args [2] = new JniArgumentValue (var3);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Takes no arguments, so a null argument pointer is passed and no buffer is allocated.
		/// </summary>
		[Register ("stopCapture", "()V", "")]
		public unsafe void StopCapture ()
		{
			const string __id = "stopCapture.()V";
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}
	}
}
