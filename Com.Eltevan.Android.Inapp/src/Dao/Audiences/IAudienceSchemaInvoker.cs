/*
 * Presents a Java AudienceSchema object as IAudienceSchema. With no methods to forward, it only
 * checks the handle's type and manages a global reference to the object's class, in the same way
 * as IAudienceDaoInvoker.
 */
using System;
using Android.Runtime;
using System.Runtime.Versioning;
using System.Runtime.CompilerServices;
using Java.Interop;
namespace Com.Eltevan.Android.Inapp.Dao.Audiences {
	[global::Android.Runtime.Register ("com/eltevan/android/inapp/dao/audiences/AudienceSchema", DoNotGenerateAcw=true)]
	internal partial class IAudienceSchemaInvoker : global::Java.Lang.Object, global::Com.Eltevan.Android.Inapp.Dao.Audiences.IAudienceSchema {

		private static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		private IntPtr class_ref;

		public static new IAudienceSchema? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IAudienceSchema> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Rejects handles that are not AudienceSchema instances with InvalidCastException
			// before the base constructor takes them.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.eltevan.android.inapp.dao.audiences.AudienceSchema"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Deleting and then zeroing class_ref keeps a repeated Dispose from freeing the same
			// global reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IAudienceSchemaInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The local class reference from GetObjectClass is promoted to a global one so it
			// outlives the current JNI frame, then freed.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/eltevan/android/inapp/dao/audiences/AudienceSchema", typeof (IAudienceSchemaInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
	}
}
