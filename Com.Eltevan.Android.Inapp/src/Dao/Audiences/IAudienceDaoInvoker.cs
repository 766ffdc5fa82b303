/*
 * Wraps a Java object that implements IAudienceDao so managed code can read, fetch and save
 * audiences, each call using a JNI method ID resolved on the object's own class. The constructor
 * checks the handle's type and holds a global reference to that class, which every lookup needs
 * and which Dispose releases. The static n_ methods run the other way: Java calls them, and each
 * finds the managed object behind the Java reference, calls the same member and converts the
 * result back. Their delegates are built once and cached in static fields.
 */
using System;
using Android.Runtime;
using Java.Interop;
namespace Com.Eltevan.Android.Inapp.Dao.Audiences {
	/// <summary>
	/// <para>The Data Acces Object interface for retrieving and saving audiences.</para>
	/// </summary>
	/// <remarks>
	/// <para>The Data Acces Object interface for retrieving and saving audiences.</para>
	/// </remarks>
	[global::Android.Runtime.Register ("com/eltevan/android/inapp/dao/audiences/IAudienceDao", DoNotGenerateAcw=true)]
	internal partial class IAudienceDaoInvoker : global::Java.Lang.Object, global::Com.Eltevan.Android.Inapp.Dao.Audiences.IAudienceDao {
		/// <summary>
		/// Null until GetGetAudiencesHandler first runs; after that the same delegate is returned
		/// on every later call.
		/// </summary>
		static Delegate? cb_getAudiences;
#pragma warning disable 0169
		static Delegate GetGetAudiencesHandler ()
		{
			if (cb_getAudiences is null)
				cb_getAudiences = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAudiences);
			return cb_getAudiences;
		}

		/// <summary>
		/// Resolves the managed peer without taking ownership of the caller's reference, reads
		/// Audiences and returns a new local reference, which is zero when the property is null.
		/// </summary>
		static IntPtr n_GetAudiences (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Dao.Audiences.IAudienceDao> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Audiences);
		}
#pragma warning restore 0169

		/// <summary>
		/// Looked up on first use against class_ref and cached per instance; IntPtr.Zero means it
		/// is not yet resolved.
		/// </summary>
		IntPtr id_getAudiences;
		public unsafe global::Com.Eltevan.Android.Inapp.Models.InAppAudience? Audiences {
			get {
				if (id_getAudiences == IntPtr.Zero)
					id_getAudiences = JNIEnv.GetMethodID (class_ref, "getAudiences", "()Lcom/eltevan/android/inapp/models/InAppAudience;");
				// TransferLocalRef lets the wrapper own and free the local reference the call
				// returns; a null Java result yields null.
				return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InAppAudience> (JNIEnv.CallObjectMethod (Handle, id_getAudiences), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_fetchAudience;
#pragma warning disable 0169
		static Delegate GetFetchAudienceHandler ()
		{
			if (cb_fetchAudience is null)
				cb_fetchAudience = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_FetchAudience);
			return cb_fetchAudience;
		}

		static IntPtr n_FetchAudience (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Dao.Audiences.IAudienceDao> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.FetchAudience ());
		}
#pragma warning restore 0169

		IntPtr id_fetchAudience;
		public unsafe global::Com.Eltevan.Android.Inapp.Models.InAppAudience? FetchAudience ()
		{
			if (id_fetchAudience == IntPtr.Zero)
				id_fetchAudience = JNIEnv.GetMethodID (class_ref, "fetchAudience", "()Lcom/eltevan/android/inapp/models/InAppAudience;");
			return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InAppAudience> (JNIEnv.CallObjectMethod (Handle, id_fetchAudience), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate? cb_saveAudiences_Lcom_eltevan_android_inapp_models_InAppAudience_;
#pragma warning disable 0169
		static Delegate GetSaveAudiences_Lcom_eltevan_android_inapp_models_InAppAudience_Handler ()
		{
			if (cb_saveAudiences_Lcom_eltevan_android_inapp_models_InAppAudience_ is null)
				cb_saveAudiences_Lcom_eltevan_android_inapp_models_InAppAudience_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_SaveAudiences_Lcom_eltevan_android_inapp_models_InAppAudience_);
			return cb_saveAudiences_Lcom_eltevan_android_inapp_models_InAppAudience_;
		}

		/// <summary>
		/// The audience reference is wrapped with DoNotTransfer because the Java caller still owns
		/// it. The managed bool is returned as the JNI boolean result.
		/// </summary>
		static bool n_SaveAudiences_Lcom_eltevan_android_inapp_models_InAppAudience_ (IntPtr jnienv, IntPtr native__this, IntPtr native_audience)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Dao.Audiences.IAudienceDao> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var audience = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InAppAudience> (native_audience, JniHandleOwnership.DoNotTransfer)!;
			bool __ret = __this.SaveAudiences (audience);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_saveAudiences_Lcom_eltevan_android_inapp_models_InAppAudience_;
		public unsafe bool SaveAudiences (global::Com.Eltevan.Android.Inapp.Models.InAppAudience? audience)
		{
			if (id_saveAudiences_Lcom_eltevan_android_inapp_models_InAppAudience_ == IntPtr.Zero)
				id_saveAudiences_Lcom_eltevan_android_inapp_models_InAppAudience_ = JNIEnv.GetMethodID (class_ref, "saveAudiences", "(Lcom/eltevan/android/inapp/models/InAppAudience;)Z");
			// The single argument is packed into a stack-allocated JValue array that lives only
			// for this call; a null audience reaches Java as a null reference.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (audience);
			return JNIEnv.CallBooleanMethod (Handle, id_saveAudiences_Lcom_eltevan_android_inapp_models_InAppAudience_, __args);
		}

		/// <summary>
		/// The IAudienceDao interface class, used only by Validate; class_ref instead holds the
		/// concrete class of the wrapped object.
		/// </summary>
		private static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		private IntPtr class_ref;

		public static new IAudienceDao? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IAudienceDao> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor stores the handle, so a Java object that does not
		/// implement IAudienceDao raises InvalidCastException naming its actual class instead of
		/// being wrapped.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.eltevan.android.inapp.dao.audiences.IAudienceDao"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Zeroing the field after the delete keeps a second Dispose from deleting the same
			// global reference again.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IAudienceDaoInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass yields a local reference valid only in the current JNI frame, so it
			// is promoted to a global one for the object's lifetime and the local one is freed at
			// once.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/eltevan/android/inapp/dao/audiences/IAudienceDao", typeof (IAudienceDaoInvoker));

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
