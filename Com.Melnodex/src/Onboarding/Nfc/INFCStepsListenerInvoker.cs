/*
 * Wraps an existing Java object of the com/melnodex/onboarding/nfc/NFCStepsListener interface so
 * managed code can hold it as an INFCStepsListener. The constructor first checks the handle
 * against the interface class, then keeps a global reference to the object's runtime class.
 * ThresholdClass reports that class, and Dispose releases it. The static _members, keyed by the
 * interface's JNI name, supplies the interface class handle for the check and the peer type for
 * ThresholdType. GetObject turns a raw handle into an interface instance.
 */
using System;

namespace Com.Melnodex.Onboarding.Nfc {

	/// <summary>
	/// <para>A common listener class for NFC steps.</para>
	/// </summary>
	/// <java-name>
	/// com/melnodex/onboarding/nfc/NFCStepsListener
	/// </java-name>
	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/NFCStepsListener", DoNotGenerateAcw=true)]
	internal class INFCStepsListenerInvoker : global::Java.Lang.Object, INFCStepsListener {

		/// <summary>
		/// Global reference to the wrapped object's own runtime class, owned by this instance and
		/// reset to zero once Dispose releases it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Handle of the interface's Java class, which Validate checks instances against.
		/// </summary>
		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Returns the wrapped object's runtime class, not the interface class.
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>Construct a <see cref="global::Com.Melnodex.Onboarding.Nfc.INFCStepsListener" />.</summary>
		/// <param name="handle">The handle to construct from.</param>
		/// <param name="transfer">How to transfer ownership of the handle.</param>
		public static global::Com.Melnodex.Onboarding.Nfc.INFCStepsListener? GetObject (nint handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			// Hands the handle and its ownership mode to the runtime lookup, which yields the
			// managed peer typed as the interface.
			return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.INFCStepsListener> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Runs inside the base-constructor argument, so an object that does not implement the
			// interface throws InvalidCastException, naming its real class, before the base takes
			// the handle.
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle),
						"com.melnodex.onboarding.nfc.NFCStepsListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The zero check, together with the reset below, keeps a second Dispose from deleting
			// the same global reference twice.
			if (this.class_ref != IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public INFCStepsListenerInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, which becomes global so it outlives the
			// current JNI frame; the local one is then deleted so it does not hold a slot in the
			// local reference table.
			IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
		}

		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/melnodex/onboarding/nfc/NFCStepsListener", typeof (INFCStepsListenerInvoker));
	}
}
