/*
 * Binds the Java enum NFCInstructionsMode as a sealed Java.Lang.Enum subclass, so its values stay
 * Java objects that managed code reaches through JNI via _members.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Nfc.Entity {

	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/entity/NFCInstructionsMode", DoNotGenerateAcw=true)]
	public sealed partial class NFCInstructionsMode : global::Java.Lang.Enum {
		/// <summary>
		/// Resolves the Java enum class by this name.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/entity/NFCInstructionsMode", typeof (NFCInstructionsMode));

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
			// Because the class is sealed, an instance's runtime type always equals this value.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime calls this when a Java enum constant is wrapped; transfer sets who owns the
		/// incoming reference.
		/// </summary>
		internal NFCInstructionsMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
