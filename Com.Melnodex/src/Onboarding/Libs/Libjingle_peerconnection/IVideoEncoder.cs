/*
 * Declares the Java VideoEncoder interface as an empty managed interface and provides the internal
 * invoker the runtime uses for its Java implementations. The third Register argument routes the
 * wrapping of any such Java object to IVideoEncoderInvoker, which holds only the handle. Class
 * lookups go through a static _members table keyed on the interface name. With no declared
 * members, the invoker has no calls to forward.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection {

	[global::Android.Runtime.Register ("com/melnodex/onboarding/libs/libjingle_peerconnection/VideoEncoder", "", "Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.IVideoEncoderInvoker")]
	public partial interface IVideoEncoder : IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable {
	}

	[global::Android.Runtime.Register ("com/melnodex/onboarding/libs/libjingle_peerconnection/VideoEncoder", DoNotGenerateAcw=true)]
	internal partial class IVideoEncoderInvoker : global::Java.Lang.Object, IVideoEncoder {
		/// <summary>
		/// The table is keyed on the interface, not an implementing class, so one invoker type can
		/// wrap every Java VideoEncoder.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/libs/libjingle_peerconnection/VideoEncoder", typeof (IVideoEncoderInvoker));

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
		/// Reports the invoker type, so the runtime knows the object is a wrapper and not a managed
		/// subclass with its own overrides.
		/// </summary>
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Adopts or copies the given JNI reference according to the transfer value, then stores it
		/// through the Java.Lang.Object base.
		/// </summary>
		public IVideoEncoderInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}
	}
}
