/*
 * Binds a Java interface that declares no methods. EntropyDecoder and EntropyCoder both implement
 * it, so it acts as a shared marker type for the decoding and encoding sides.
 * IStdEntropyCoderOptionsInvoker is the concrete wrapper the runtime creates when a Java object
 * must be returned as this interface, and it carries only the peer members needed for that.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy {

	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/entropy/StdEntropyCoderOptions", "", "Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.IStdEntropyCoderOptionsInvoker")]
	public partial interface IStdEntropyCoderOptions : IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable {
	}

	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/entropy/StdEntropyCoderOptions", DoNotGenerateAcw=true)]
	internal partial class IStdEntropyCoderOptionsInvoker : global::Java.Lang.Object, IStdEntropyCoderOptions {
		/// <summary>
		/// Looks up the interface's Java class by its JNI name for the invoker.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/entropy/StdEntropyCoderOptions", typeof (IStdEntropyCoderOptionsInvoker));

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
		/// Used by the runtime to wrap a Java object that implements the interface. The transfer
		/// argument decides ownership of the reference.
		/// </summary>
		public IStdEntropyCoderOptionsInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}
	}
}
