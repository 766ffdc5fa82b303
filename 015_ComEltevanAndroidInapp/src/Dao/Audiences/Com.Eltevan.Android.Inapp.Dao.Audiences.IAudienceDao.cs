using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Eltevan.Android.Inapp.Dao.Audiences
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.eltevan.android.inapp.dao.audiences']/interface[@name='IAudienceDao']"
	[global::Android.Runtime.Register ("com/eltevan/android/inapp/dao/audiences/IAudienceDao", "", "Com.Eltevan.Android.Inapp.Dao.Audiences.IAudienceDaoInvoker")]
	public interface IAudienceDao : IJavaObject, IDisposable, IJavaPeerable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.dao.audiences']/interface[@name='IAudienceDao']/method[@name='getAudiences' and count(parameter)=0]"
		global::Com.Eltevan.Android.Inapp.Models.InAppAudience? Audiences {
			// The handler string names the invoker method that supplies the callback when Java
			// calls a managed implementation of this getter.
			[Register ("getAudiences", "()Lcom/eltevan/android/inapp/models/InAppAudience;", "GetGetAudiencesHandler:Com.Eltevan.Android.Inapp.Dao.Audiences.IAudienceDaoInvoker, sdk.InApp.AndroidBinding")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.dao.audiences']/interface[@name='IAudienceDao']/method[@name='fetchAudience' and count(parameter)=0]"
		[Register ("fetchAudience", "()Lcom/eltevan/android/inapp/models/InAppAudience;", "GetFetchAudienceHandler:Com.Eltevan.Android.Inapp.Dao.Audiences.IAudienceDaoInvoker, sdk.InApp.AndroidBinding")]
		global::Com.Eltevan.Android.Inapp.Models.InAppAudience? FetchAudience ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.dao.audiences']/interface[@name='IAudienceDao']/method[@name='saveAudiences' and count(parameter)=1 and parameter[1][@type='com.eltevan.android.inapp.models.InAppAudience']]"
		[Register ("saveAudiences", "(Lcom/eltevan/android/inapp/models/InAppAudience;)Z", "GetSaveAudiences_Lcom_eltevan_android_inapp_models_InAppAudience_Handler:Com.Eltevan.Android.Inapp.Dao.Audiences.IAudienceDaoInvoker, sdk.InApp.AndroidBinding")]
		bool SaveAudiences (global::Com.Eltevan.Android.Inapp.Models.InAppAudience audience);

	}

	/// <summary>
	/// Used when a Java object implements IAudienceDao but has no managed class of its own. Calls
	/// go to Java through virtual dispatch.
	/// </summary>
	[global::Android.Runtime.Register ("com/eltevan/android/inapp/dao/audiences/IAudienceDao", DoNotGenerateAcw=true)]
	internal class IAudienceDaoInvoker : global::Java.Lang.Object, IAudienceDao {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/eltevan/android/inapp/dao/audiences/IAudienceDao", typeof (IAudienceDaoInvoker));

		/// <summary>
		/// The interface class is looked up once per type. Validate checks each incoming handle
		/// against it.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/eltevan/android/inapp/dao/audiences/IAudienceDao", typeof (IAudienceDaoInvoker));

		IntPtr class_ref;

		public static IAudienceDao? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IAudienceDao> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Rejects a handle whose object does not implement the interface. This throws before
			// the base constructor takes ownership of the handle.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.eltevan.android.inapp.dao.audiences.IAudienceDao"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The global class reference is deleted once and then zeroed, so a repeated Dispose
			// does not delete it twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IAudienceDaoInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference. It is promoted to a global one so it
			// outlives the current JNI frame, and the local one is dropped at once.
			IntPtr lref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (lref);
			JNIEnv.DeleteLocalRef (lref);
		}

		static Delegate? cb_getAudiences;
		/// <summary>
		/// The delegate is built once and reused for every registration of getAudiences.
		/// </summary>
		static Delegate GetGetAudiencesHandler ()
		{
			cb_getAudiences ??= JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAudiences);
			return cb_getAudiences;
		}

		static IntPtr n_GetAudiences (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer: the Java caller keeps its reference for this call. The ! relies on
			// Java never calling with a null receiver.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Dao.Audiences.IAudienceDao> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Java gets a new local reference it owns; a null result becomes a Java null.
			return JNIEnv.ToLocalJniHandle (__this.Audiences);
		}

		static Delegate? cb_fetchAudience;
		static Delegate GetFetchAudienceHandler ()
		{
			cb_fetchAudience ??= JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_FetchAudience);
			return cb_fetchAudience;
		}

		static IntPtr n_FetchAudience (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Dao.Audiences.IAudienceDao> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.FetchAudience ());
		}

		static Delegate? cb_saveAudiences_Lcom_eltevan_android_inapp_models_InAppAudience_;
		static Delegate GetSaveAudiences_Lcom_eltevan_android_inapp_models_InAppAudience_Handler ()
		{
			// Delegate shape: JNI env, receiver and the audience handle in, a JNI boolean out.
			cb_saveAudiences_Lcom_eltevan_android_inapp_models_InAppAudience_ ??= JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_SaveAudiences_Lcom_eltevan_android_inapp_models_InAppAudience_);
			return cb_saveAudiences_Lcom_eltevan_android_inapp_models_InAppAudience_;
		}

		static bool n_SaveAudiences_Lcom_eltevan_android_inapp_models_InAppAudience_ (IntPtr jnienv, IntPtr native__this, IntPtr native_audience)
		{
			// Both references stay owned by the Java caller, so neither is released here.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Dao.Audiences.IAudienceDao> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var audience = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InAppAudience> (native_audience, JniHandleOwnership.DoNotTransfer)!;
			bool __ret = __this.SaveAudiences (audience);
			return __ret;
		}

		public unsafe global::Com.Eltevan.Android.Inapp.Models.InAppAudience? Audiences {
			get {
				const string __id = "getAudiences.()Lcom/eltevan/android/inapp/models/InAppAudience;";
				// Virtual call, so the Java object's own implementation of getAudiences runs.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InAppAudience> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe global::Com.Eltevan.Android.Inapp.Models.InAppAudience? FetchAudience ()
		{
			const string __id = "fetchAudience.()Lcom/eltevan/android/inapp/models/InAppAudience;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InAppAudience> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		public unsafe bool SaveAudiences (global::Com.Eltevan.Android.Inapp.Models.InAppAudience? audience)
		{
			const string __id = "saveAudiences.(Lcom/eltevan/android/inapp/models/InAppAudience;)Z";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null audience is sent to Java as a null reference; any rejection happens in the
			// Java implementation.
			__args [0] = new JniArgumentValue ((audience == null) ? IntPtr.Zero : ((global::Java.Lang.Object) audience).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			return __rm;
		}

	}
}
