/*
 * Binds the Java CameraPreview interface and supplies ICameraPreviewInvoker. The invoker is the
 * concrete Java.Lang.Object the runtime uses when a CameraPreview reference from Java has no
 * managed object behind it. The two types are linked by the invoker name in the interface's
 * Register attribute and by both registering the same Java type path.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Mrz.View {

	[global::Android.Runtime.Register ("com/melnodex/onboarding/mrz/view/CameraPreview", "", "Com.Melnodex.Onboarding.Mrz.View.ICameraPreviewInvoker")]
	public partial interface ICameraPreview : IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable {
	}

	[global::Android.Runtime.Register ("com/melnodex/onboarding/mrz/view/CameraPreview", DoNotGenerateAcw=true)]
	internal partial class ICameraPreviewInvoker : global::Java.Lang.Object, ICameraPreview {
		/// <summary>
		/// Keyed to the interface's Java name but to the invoker's managed type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/mrz/view/CameraPreview", typeof (ICameraPreviewInvoker));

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
		/// Public so the runtime can create the wrapper around a raw handle.
		/// </summary>
		public ICameraPreviewInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}
	}
}
