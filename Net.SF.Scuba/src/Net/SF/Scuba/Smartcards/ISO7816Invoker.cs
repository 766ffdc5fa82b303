/*
 * Wraps a Java object that implements the scuba ISO7816 interface so managed code can hold it as
 * the ISO7816 type. The constructor first checks the handle against the Java interface class. It
 * then keeps a global reference to the object's own runtime class, which ThresholdClass hands to
 * the binding runtime and Dispose releases.
 */
using System;
using Android.Runtime;

namespace Net.SF.Scuba.Smartcards {
	// Metadata.xml XPath interface reference: path="/api/package[@name='net.sf.scuba.smartcards']/interface[@name='ISO7816']"
	[Register ("net/sf/scuba/smartcards/ISO7816", DoNotGenerateAcw=true)]
	internal class ISO7816Invoker : global::Java.Lang.Object, global::Net.SF.Scuba.Smartcards.ISO7816 {
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("net/sf/scuba/smartcards/ISO7816", typeof (ISO7816Invoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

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

		/// <summary>
		/// Global reference to the concrete Java class of the wrapped object, not to the interface.
		/// It is zero before construction finishes and after Dispose.
		/// </summary>
		IntPtr class_ref;

		public static new global::Net.SF.Scuba.Smartcards.ISO7816 GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Smartcards.ISO7816> (handle, transfer);
		}
		
		static IntPtr Validate (IntPtr handle)
		{
			// Rejects a handle whose Java object does not implement the interface, before the base
			// constructor takes ownership of that handle.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "net.sf.scuba.smartcards.ISO7816"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Checking for zero and then resetting to zero means a second Dispose does not delete
			// the same global reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ISO7816Invoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			// The local reference from GetObjectClass stops being valid once this JNI frame ends,
			// so it is promoted to a global reference and the local one is freed at once.
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
	                JNIEnv.DeleteLocalRef (local_ref);
		}
	}
}
