/*
 * Declares the nested Java interface CameraVideoCapturer$CameraEventsHandler and the internal
 * invoker the runtime uses to wrap it. When a Java object implementing this interface reaches
 * managed code without a managed peer, the third Register argument names
 * ICameraEventsHandlerInvoker as the type to create. The invoker is a plain Java.Lang.Object
 * holding the handle, with its own _members table. The interface declares no methods, so the
 * invoker forwards nothing.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection {

	public partial interface ICameraVideoCapturer {
		[global::Android.Runtime.Register ("com/melnodex/onboarding/libs/libjingle_peerconnection/CameraVideoCapturer$CameraEventsHandler", "", "Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.ICameraVideoCapturer/ICameraEventsHandlerInvoker")]
		public partial interface ICameraEventsHandler : IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable {
		}

		[global::Android.Runtime.Register ("com/melnodex/onboarding/libs/libjingle_peerconnection/CameraVideoCapturer$CameraEventsHandler", DoNotGenerateAcw=true)]
		internal partial class ICameraEventsHandlerInvoker : global::Java.Lang.Object, ICameraEventsHandler {
			/// <summary>
			/// Resolves the Java interface itself, not an implementing class. An invoker can
			/// therefore wrap any Java object that implements CameraEventsHandler.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/libs/libjingle_peerconnection/CameraVideoCapturer$CameraEventsHandler", typeof (ICameraEventsHandlerInvoker));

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

			/// <summary>
			/// Reports the invoker type, so the runtime treats the wrapped handle as this interface
			/// and not as some managed subclass.
			/// </summary>
			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Public so the runtime can build an invoker from any incoming handle. The transfer
			/// value decides whether the invoker owns the JNI reference it is given.
			/// </summary>
			public ICameraEventsHandlerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
			{
			}
		}
	}
}
