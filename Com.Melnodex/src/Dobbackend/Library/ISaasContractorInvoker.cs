/*
 * Wraps a Java object of the com.melnodex.dobbackend.library.SaasContractor type so managed code
 * can hold it as ISaasContractor. The constructor first passes the raw handle through Validate,
 * then keeps a global reference to the object's actual Java class, which ThresholdClass hands to
 * the binding runtime and Dispose releases. Lookups for the declared type itself go through the
 * static _members table instead.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace Com.Melnodex.Dobbackend.Library {
	[global::Android.Runtime.Register ("com/melnodex/dobbackend/library/SaasContractor", DoNotGenerateAcw=true)]
	internal class ISaasContractorInvoker : global::Java.Lang.Object, global::Com.Melnodex.Dobbackend.Library.ISaasContractor {
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}
		IntPtr class_ref;

		/// <summary>
		/// Runs as the argument to the base constructor, so a handle whose object is not an
		/// instance of SaasContractor is rejected with InvalidCastException before any wrapper
		/// state is set up.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
				                                               JNIEnv.GetClassNameFromInstance (handle), "com.melnodex.dobbackend.library.SaasContractor"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Zeroing the field after the check means a second Dispose call does not delete the
			// same global reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public static new global::Com.Melnodex.Dobbackend.Library.ISaasContractor? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.Library.ISaasContractor> (handle, transfer);
		}

		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/melnodex/dobbackend/library/SaasContractor", typeof (ISaasContractorInvoker));
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public ISaasContractorInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that dies with the current JNI frame, so it
			// is promoted to a global reference for the wrapper's lifetime and the local one is
			// freed at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

	}
}
