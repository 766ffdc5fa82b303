/*
 * Maps the Java EncoderSpecs class to a managed peer that exposes nothing beyond runtime plumbing,
 * so its instances are opaque references.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Encoder {

	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/encoder/EncoderSpecs", DoNotGenerateAcw=true)]
	public partial class EncoderSpecs : global::Java.Lang.Object {
		/// <summary>
		/// Binds the Java class path to typeof(EncoderSpecs). ThresholdType reports that type
		/// through ManagedPeerType.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/encoder/EncoderSpecs", typeof (EncoderSpecs));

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
		/// Adopts a handle from Java. The transfer value decides whether the wrapper releases that
		/// handle later.
		/// </summary>
		protected EncoderSpecs (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
