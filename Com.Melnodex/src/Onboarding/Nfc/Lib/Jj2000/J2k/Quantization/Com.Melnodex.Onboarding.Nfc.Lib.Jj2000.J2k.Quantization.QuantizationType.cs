/*
 * Exposes the Java QuantizationType interface to managed code in two forms. The first is an
 * abstract class that only holds the interface's constant and that the Obsolete attributes steer
 * callers away from. The second is an invoker that wraps a Java object implementing the interface.
 * The invoker checks a handle's Java type before wrapping it, keeps the object's own class as a
 * global reference, and releases that reference on dispose.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Quantization
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.quantization']/interface[@name='QuantizationType']"
	[Register ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/quantization/QuantizationType", DoNotGenerateAcw=true)]
	[global::System.Obsolete ("Use the 'Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Quantization.IQuantizationType' type. This class will be removed in a future release.")]
	public abstract class QuantizationType : global::Java.Lang.Object {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.quantization']/interface[@name='QuantizationType']/field[@name='Q_TYPE_SCALAR_DZ']"
		[Register ("Q_TYPE_SCALAR_DZ")]
		[global::System.Obsolete ("Use 'Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Quantization.IQuantizationType.QTypeScalarDz'. This class will be removed in a future release.")]
		public const int QTypeScalarDz = (int) 0;

		/// <summary>
		/// The internal constructor stops code outside this assembly from creating or deriving from
		/// the class. As a C# const, QTypeScalarDz's value 0 is compiled into each caller.
		/// </summary>
		internal QuantizationType ()
		{
		}
	}

	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/quantization/QuantizationType", DoNotGenerateAcw=true)]
	internal class IQuantizationTypeInvoker : global::Java.Lang.Object, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Quantization.IQuantizationType {

		/// <summary>
		/// Global reference to the wrapped object's own Java class. The constructor creates it, and
		/// Dispose deletes it and sets it back to zero.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// The interface class from _members, which Validate tests handles against.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// Returns the object's concrete class rather than the interface, because an interface
			// is never the runtime class of an instance.
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Hides the inherited GetObject so callers get the result typed as IQuantizationType,
		/// either an existing peer or a new wrapper for handle.
		/// </summary>
		public static new global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Quantization.IQuantizationType? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Quantization.IQuantizationType> (handle, transfer);
		}

		/// <summary>
		/// Called in the base constructor argument list, so it runs first: a handle of the wrong
		/// Java type throws InvalidCastException before any wrapper owns it.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.melnodex.onboarding.nfc.lib.jj2000.j2k.quantization.QuantizationType"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Deleting only a non-zero reference and then zeroing it makes a second Dispose call
			// harmless for this field.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IQuantizationTypeInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference. It is promoted to a global one so it
			// outlives the current JNI frame, and the local one is deleted at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/quantization/QuantizationType", typeof (IQuantizationTypeInvoker));
	}
}
