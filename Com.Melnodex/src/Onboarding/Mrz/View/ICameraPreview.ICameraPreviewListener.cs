/*
 * Binds the listener interface nested in the Java CameraPreview interface, along with an invoker
 * class. Java implementations of the listener that lack a managed peer are wrapped by
 * ICameraPreviewListenerInvoker, which the interface's Register attribute names. The internal
 * invoker carries the JNI lookup and the threshold members for
 * CameraPreview$CameraPreviewListener.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Mrz.View {

	public partial interface ICameraPreview {
		[global::Android.Runtime.Register ("com/melnodex/onboarding/mrz/view/CameraPreview$CameraPreviewListener", "", "Com.Melnodex.Onboarding.Mrz.View.ICameraPreview/ICameraPreviewListenerInvoker")]
		public partial interface ICameraPreviewListener : IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable {
		}

		[global::Android.Runtime.Register ("com/melnodex/onboarding/mrz/view/CameraPreview$CameraPreviewListener", DoNotGenerateAcw=true)]
		internal partial class ICameraPreviewListenerInvoker : global::Java.Lang.Object, ICameraPreviewListener {
			/// <summary>
			/// Bound to the invoker type, so ThresholdType reports the invoker rather than the
			/// interface.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/mrz/view/CameraPreview$CameraPreviewListener", typeof (ICameraPreviewListenerInvoker));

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

			/// <summary>
			/// Called with a handle the runtime received from Java; transfer controls reference
			/// ownership.
			/// </summary>
			public ICameraPreviewListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
			{
			}
		}
	}
}
