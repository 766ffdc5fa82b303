/*
 * Wraps a Java object that is known only to implement org.jmrtd.cbeff.CBEFFInfo, so managed code
 * can hold it as ICBEFFInfo. The constructor checks the handle's class through Validate, then pins
 * the object's runtime class in a global reference that ThresholdClass returns and Dispose
 * releases.
 */
using System;
using Java.Interop;
using Android.Runtime;

namespace Org.Jmrtd.Cbeff {
	[global::Android.Runtime.Register ("org/jmrtd/cbeff/CBEFFInfo", DoNotGenerateAcw=true)]
	internal class ICBEFFInfoInvoker : global::Java.Lang.Object, global::Org.Jmrtd.Cbeff.ICBEFFInfo {
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}
		IntPtr class_ref;

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public static ICBEFFInfo GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<Org.Jmrtd.Cbeff.ICBEFFInfo>(handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "org.jmrtd.cbeff.CBEFFInfo"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			// Zeroing the field after the delete makes a second Dispose skip the delete instead of
			// freeing the same global reference twice.
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ICBEFFInfoInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			// The local reference is dropped at once because the global reference now keeps the
			// class alive across calls.
			JNIEnv.DeleteLocalRef (local_ref);
		}
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/jmrtd/cbeff/CBEFFInfo", typeof (ICBEFFInfoInvoker));
	}
}
