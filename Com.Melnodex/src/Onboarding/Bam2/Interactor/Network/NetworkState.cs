/*
 * Wraps a Java enum whose values C# code only receives from Java. No constants or methods are
 * bound here, so only the Java.Lang.Enum members are available. The sealed class and internal
 * constructor keep new values from being created in C#.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Bam2.Interactor.Network {

	[global::Android.Runtime.Register ("com/melnodex/onboarding/bam2/interactor/network/NetworkState", DoNotGenerateAcw=true)]
	public sealed partial class NetworkState : global::Java.Lang.Enum {
		/// <summary>
		/// Static table for the Java enum class, shared by all wrapped constants.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/bam2/interactor/network/NetworkState", typeof (NetworkState));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// JNI handle of the Java enum class, the same one class_ref returns.
		/// </summary>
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
		/// Wraps one existing Java enum constant, with ownership as given by transfer.
		/// </summary>
		internal NetworkState (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
