/*
 * Declares the nested Java interface CameraVideoCapturer$MediaRecorderHandler and the internal
 * invoker that wraps Java implementations of it. The third Register argument on the interface
 * sends the runtime to IMediaRecorderHandlerInvoker whenever it needs a managed object for such a
 * Java instance. The invoker keeps its own static _members table for the interface's class handle.
 * With no interface methods declared, it has nothing to forward.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection {

	public partial interface ICameraVideoCapturer {
		[global::Android.Runtime.Register ("com/melnodex/onboarding/libs/libjingle_peerconnection/CameraVideoCapturer$MediaRecorderHandler", "", "Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.ICameraVideoCapturer/IMediaRecorderHandlerInvoker")]
		public partial interface IMediaRecorderHandler : IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable {
		}

		[global::Android.Runtime.Register ("com/melnodex/onboarding/libs/libjingle_peerconnection/CameraVideoCapturer$MediaRecorderHandler", DoNotGenerateAcw=true)]
		internal partial class IMediaRecorderHandlerInvoker : global::Java.Lang.Object, IMediaRecorderHandler {
			/// <summary>
			/// Looks up the nested interface by its '$' name. The table is static, so all invoker
			/// instances share the resolved class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/libs/libjingle_peerconnection/CameraVideoCapturer$MediaRecorderHandler", typeof (IMediaRecorderHandlerInvoker));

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
			/// Gives the runtime the invoker's managed type, which tells it the object is a wrapper
			/// around a Java implementation.
			/// </summary>
			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Takes an existing JNI handle. The transfer value sets whether this wrapper becomes
			/// responsible for releasing it.
			/// </summary>
			public IMediaRecorderHandlerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
			{
			}
		}
	}
}
