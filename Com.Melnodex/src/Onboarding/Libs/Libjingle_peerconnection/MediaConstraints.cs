/*
 * Exposes the Java MediaConstraints class as a managed peer type with no members beyond the
 * standard binding plumbing. Its static _members table caches the JNI class lookup, and class_ref,
 * ThresholdClass and ThresholdType all return values from it. The only constructor wraps an
 * existing handle, so managed code cannot create new Java instances through this type.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection {

	[global::Android.Runtime.Register ("com/melnodex/onboarding/libs/libjingle_peerconnection/MediaConstraints", DoNotGenerateAcw=true)]
	public partial class MediaConstraints : global::Java.Lang.Object {
		/// <summary>
		/// Shared by every instance and every property below. It is resolved against the Java class
		/// with this exact name.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/libs/libjingle_peerconnection/MediaConstraints", typeof (MediaConstraints));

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
		/// Gives managed subclasses and the runtime a way to attach a peer to an existing Java
		/// MediaConstraints reference.
		/// </summary>
		protected MediaConstraints (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
