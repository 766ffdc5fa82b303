/*
 * Exposes integer codes for wavelet filter kinds from a Java interface. An obsolete abstract class
 * carries the constants, and an internal invoker wraps Java objects that implement the interface.
 * The invoker first checks that a handle really is an instance of the Java type. It then keeps a
 * global reference to that object's own runtime class, and deletes that reference once during
 * disposal before the base cleanup runs.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet {
	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/FilterTypes", DoNotGenerateAcw=true)]
	[global::System.Obsolete ("Use the 'Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.IFilterTypes' type. This class will be removed in a future release.")]
	public abstract class FilterTypes : global::Java.Lang.Object {
		/// <summary>
		/// Custom is -1, outside the 0 and 1 used by the two named filters, so it cannot collide
		/// with them.
		/// </summary>
		[global::Android.Runtime.Register ("CUSTOM")]
		[global::System.Obsolete ("Use 'Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.IFilterTypes.Custom'. This class will be removed in a future release.")]
		public const int Custom = (int) -1;

		[global::Android.Runtime.Register ("W5X3")]
		[global::System.Obsolete ("Use 'Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.IFilterTypes.W5x3'. This class will be removed in a future release.")]
		public const int W5x3 = (int) 1;

		[global::Android.Runtime.Register ("W9X7")]
		[global::System.Obsolete ("Use 'Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.IFilterTypes.W9x7'. This class will be removed in a future release.")]
		public const int W9x7 = (int) 0;

		/// <summary>
		/// The internal constructor keeps code outside this assembly from creating or subclassing
		/// the class.
		/// </summary>
		internal FilterTypes () {}
	}

	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/FilterTypes", DoNotGenerateAcw=true)]
	internal class IFilterTypesInvoker : global::Java.Lang.Object, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.IFilterTypes {
		/// <summary>
		/// Per-instance global reference to the wrapped object's actual class, which may differ
		/// from the interface class held in the static members.
		/// </summary>
		IntPtr class_ref;

		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Returns the instance's own class reference instead of the interface's.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public static new global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.IFilterTypes? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.IFilterTypes> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// A handle whose class does not implement the Java type fails here with both type
			// names in the message, before the base constructor runs.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet.FilterTypes"));
			return handle;
		}
		protected override void Dispose (bool disposing)
		{
			// Deleting only a nonzero reference and then zeroing it makes a second Dispose a no-op
			// for this field.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IFilterTypesInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass yields a local reference; it is promoted to a global one so it
			// survives past this constructor, then the local copy is freed.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/FilterTypes", typeof (IFilterTypesInvoker));
	}
}
