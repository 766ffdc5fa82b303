/*
 * Wraps a Java object handle so managed code can use it as an IBAMVIP. Validate checks the handle
 * against the Java type named in the Register attribute before the base constructor runs. The
 * constructor then keeps a global reference to the object's own class, which ThresholdClass
 * reports and Dispose releases.
 */
using System;
using Android.Runtime;

namespace Com.Melnodex.Onboarding.Bam2 {
	/// <java-name>
	/// com/melnodex/onboarding/bam2/BAMVIP
	/// </java-name>
	[global::Android.Runtime.Register ("com/melnodex/onboarding/bam2/BAMVIP", DoNotGenerateAcw=true)]
	internal class IBAMVIPInvoker : global::Java.Lang.Object, global::Com.Melnodex.Onboarding.Bam2.IBAMVIP {
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/bam2/BAMVIP", typeof (IBAMVIPInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Global reference to the wrapped object's runtime class, which may be a subclass of the
		/// checked type; it is nonzero from construction until Dispose.
		/// </summary>
		IntPtr class_ref;

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public static global::Com.Melnodex.Onboarding.Bam2.IBAMVIP? GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Bam2.IBAMVIP> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// A mismatched handle throws here, before any wrapper state exists, and the message
			// names the object's actual Java class.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.melnodex.onboarding.bam2.BAMVIP"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Zeroing after the delete lets a second Dispose skip it rather than free the same
			// global reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IBAMVIPInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			// A local reference only lasts for the current native frame, so it is promoted to a
			// global one and the local copy is freed at once.
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}
	}
}
