using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Eltevan.Android.Inapp.Dao.InApp
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.eltevan.android.inapp.dao.inApp']/interface[@name='IInAppDao']"
	[global::Android.Runtime.Register ("com/eltevan/android/inapp/dao/inApp/IInAppDao", "", "Com.Eltevan.Android.Inapp.Dao.InApp.IInAppDaoInvoker")]
	public interface IInAppDao : IJavaObject, IDisposable, IJavaPeerable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.dao.inApp']/interface[@name='IInAppDao']/method[@name='addNewInApp' and count(parameter)=1 and parameter[1][@type='com.eltevan.android.inapp.models.InApp']]"
		[Register ("addNewInApp", "(Lcom/eltevan/android/inapp/models/InApp;)Z", "GetAddNewInApp_Lcom_eltevan_android_inapp_models_InApp_Handler:Com.Eltevan.Android.Inapp.Dao.InApp.IInAppDaoInvoker, sdk.InApp.AndroidBinding")]
		bool AddNewInApp (global::Com.Eltevan.Android.Inapp.Models.InApp inApp);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.dao.inApp']/interface[@name='IInAppDao']/method[@name='deleteInApp' and count(parameter)=1 and parameter[1][@type='com.eltevan.android.inapp.models.InApp']]"
		[Register ("deleteInApp", "(Lcom/eltevan/android/inapp/models/InApp;)Z", "GetDeleteInApp_Lcom_eltevan_android_inapp_models_InApp_Handler:Com.Eltevan.Android.Inapp.Dao.InApp.IInAppDaoInvoker, sdk.InApp.AndroidBinding")]
		bool DeleteInApp (global::Com.Eltevan.Android.Inapp.Models.InApp inApp);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.dao.inApp']/interface[@name='IInAppDao']/method[@name='deleteInAppDatabase' and count(parameter)=0]"
		[Register ("deleteInAppDatabase", "()I", "GetDeleteInAppDatabaseHandler:Com.Eltevan.Android.Inapp.Dao.InApp.IInAppDaoInvoker, sdk.InApp.AndroidBinding")]
		int DeleteInAppDatabase ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.dao.inApp']/interface[@name='IInAppDao']/method[@name='deleteInAppIfOldVersion' and count(parameter)=1 and parameter[1][@type='com.eltevan.android.inapp.models.InApp']]"
		[Register ("deleteInAppIfOldVersion", "(Lcom/eltevan/android/inapp/models/InApp;)Z", "GetDeleteInAppIfOldVersion_Lcom_eltevan_android_inapp_models_InApp_Handler:Com.Eltevan.Android.Inapp.Dao.InApp.IInAppDaoInvoker, sdk.InApp.AndroidBinding")]
		bool DeleteInAppIfOldVersion (global::Com.Eltevan.Android.Inapp.Models.InApp inApp);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.dao.inApp']/interface[@name='IInAppDao']/method[@name='fetchAllInApp' and count(parameter)=0]"
		[Register ("fetchAllInApp", "()Ljava/util/List;", "GetFetchAllInAppHandler:Com.Eltevan.Android.Inapp.Dao.InApp.IInAppDaoInvoker, sdk.InApp.AndroidBinding")]
		global::System.Collections.Generic.IList<global::Com.Eltevan.Android.Inapp.Models.InApp>? FetchAllInApp ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.dao.inApp']/interface[@name='IInAppDao']/method[@name='fetchInApp' and count(parameter)=0]"
		[Register ("fetchInApp", "()Lcom/eltevan/android/inapp/models/InApp;", "GetFetchInAppHandler:Com.Eltevan.Android.Inapp.Dao.InApp.IInAppDaoInvoker, sdk.InApp.AndroidBinding")]
		global::Com.Eltevan.Android.Inapp.Models.InApp? FetchInApp ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.dao.inApp']/interface[@name='IInAppDao']/method[@name='getAllInAppWithSchema' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getAllInAppWithSchema", "(Ljava/lang/String;)Ljava/util/List;", "GetGetAllInAppWithSchema_Ljava_lang_String_Handler:Com.Eltevan.Android.Inapp.Dao.InApp.IInAppDaoInvoker, sdk.InApp.AndroidBinding")]
		global::System.Collections.Generic.IList<global::Com.Eltevan.Android.Inapp.Models.InApp>? GetAllInAppWithSchema (string? code);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.dao.inApp']/interface[@name='IInAppDao']/method[@name='searchInApp' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("searchInApp", "(Ljava/lang/String;)Lcom/eltevan/android/inapp/models/InApp;", "GetSearchInApp_Ljava_lang_String_Handler:Com.Eltevan.Android.Inapp.Dao.InApp.IInAppDaoInvoker, sdk.InApp.AndroidBinding")]
		global::Com.Eltevan.Android.Inapp.Models.InApp? SearchInApp (string? code);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.dao.inApp']/interface[@name='IInAppDao']/method[@name='searchInAppWithInAppId' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("searchInAppWithInAppId", "(I)Lcom/eltevan/android/inapp/models/InApp;", "GetSearchInAppWithInAppId_IHandler:Com.Eltevan.Android.Inapp.Dao.InApp.IInAppDaoInvoker, sdk.InApp.AndroidBinding")]
		global::Com.Eltevan.Android.Inapp.Models.InApp? SearchInAppWithInAppId (int id);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.dao.inApp']/interface[@name='IInAppDao']/method[@name='searchInAppWithInAppIdAndSchema' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
		[Register ("searchInAppWithInAppIdAndSchema", "(ILjava/lang/String;)Lcom/eltevan/android/inapp/models/InApp;", "GetSearchInAppWithInAppIdAndSchema_ILjava_lang_String_Handler:Com.Eltevan.Android.Inapp.Dao.InApp.IInAppDaoInvoker, sdk.InApp.AndroidBinding")]
		global::Com.Eltevan.Android.Inapp.Models.InApp? SearchInAppWithInAppIdAndSchema (int id, string? code);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.dao.inApp']/interface[@name='IInAppDao']/method[@name='updateInAppField' and count(parameter)=1 and parameter[1][@type='com.eltevan.android.inapp.models.InApp']]"
		[Register ("updateInAppField", "(Lcom/eltevan/android/inapp/models/InApp;)I", "GetUpdateInAppField_Lcom_eltevan_android_inapp_models_InApp_Handler:Com.Eltevan.Android.Inapp.Dao.InApp.IInAppDaoInvoker, sdk.InApp.AndroidBinding")]
		int UpdateInAppField (global::Com.Eltevan.Android.Inapp.Models.InApp inApp);

	}

	/// <summary>
	/// Wraps a Java object that implements IInAppDao when no managed class exists for it. Each
	/// member forwards by virtual JNI call.
	/// </summary>
	[global::Android.Runtime.Register ("com/eltevan/android/inapp/dao/inApp/IInAppDao", DoNotGenerateAcw=true)]
	internal class IInAppDaoInvoker : global::Java.Lang.Object, IInAppDao {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/eltevan/android/inapp/dao/inApp/IInAppDao", typeof (IInAppDaoInvoker));

		/// <summary>
		/// Resolved once per type; only Validate uses it.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/eltevan/android/inapp/dao/inApp/IInAppDao", typeof (IInAppDaoInvoker));

		IntPtr class_ref;

		public static IInAppDao? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IInAppDao> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// An incompatible handle fails here with InvalidCastException, before any reference is
			// owned by this wrapper.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.eltevan.android.inapp.dao.inApp.IInAppDao"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The global class reference is released once and zeroed before the base dispose, so a
			// second Dispose is a no-op for it.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IInAppDaoInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The local class reference becomes global so it survives past this JNI frame, then
			// the local one is freed right away.
			IntPtr lref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (lref);
			JNIEnv.DeleteLocalRef (lref);
		}

		static Delegate? cb_addNewInApp_Lcom_eltevan_android_inapp_models_InApp_;
		static Delegate GetAddNewInApp_Lcom_eltevan_android_inapp_models_InApp_Handler ()
		{
			// Built once on first request and cached for all later registrations of addNewInApp.
			cb_addNewInApp_Lcom_eltevan_android_inapp_models_InApp_ ??= JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_AddNewInApp_Lcom_eltevan_android_inapp_models_InApp_);
			return cb_addNewInApp_Lcom_eltevan_android_inapp_models_InApp_;
		}

		static bool n_AddNewInApp_Lcom_eltevan_android_inapp_models_InApp_ (IntPtr jnienv, IntPtr native__this, IntPtr native_inApp)
		{
			// The receiver is borrowed from the Java caller (DoNotTransfer). The ! assumes Java
			// never passes a null receiver.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Dao.InApp.IInAppDao> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The InApp argument is also borrowed, so it is wrapped without taking ownership.
			var inApp = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InApp> (native_inApp, JniHandleOwnership.DoNotTransfer)!;
			bool __ret = __this.AddNewInApp (inApp);
			return __ret;
		}

		static Delegate? cb_deleteInApp_Lcom_eltevan_android_inapp_models_InApp_;
		static Delegate GetDeleteInApp_Lcom_eltevan_android_inapp_models_InApp_Handler ()
		{
			cb_deleteInApp_Lcom_eltevan_android_inapp_models_InApp_ ??= JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_DeleteInApp_Lcom_eltevan_android_inapp_models_InApp_);
			return cb_deleteInApp_Lcom_eltevan_android_inapp_models_InApp_;
		}

		static bool n_DeleteInApp_Lcom_eltevan_android_inapp_models_InApp_ (IntPtr jnienv, IntPtr native__this, IntPtr native_inApp)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Dao.InApp.IInAppDao> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var inApp = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InApp> (native_inApp, JniHandleOwnership.DoNotTransfer)!;
			bool __ret = __this.DeleteInApp (inApp);
			return __ret;
		}

		static Delegate? cb_deleteInAppDatabase;
		static Delegate GetDeleteInAppDatabaseHandler ()
		{
			// No arguments beyond env and receiver. The int result goes back to Java as is.
			cb_deleteInAppDatabase ??= JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_DeleteInAppDatabase);
			return cb_deleteInAppDatabase;
		}

		static int n_DeleteInAppDatabase (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Dao.InApp.IInAppDao> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The count's meaning is set by the implementation; this layer neither checks nor
			// changes it.
			int __ret = __this.DeleteInAppDatabase ();
			return __ret;
		}

		static Delegate? cb_deleteInAppIfOldVersion_Lcom_eltevan_android_inapp_models_InApp_;
		static Delegate GetDeleteInAppIfOldVersion_Lcom_eltevan_android_inapp_models_InApp_Handler ()
		{
			cb_deleteInAppIfOldVersion_Lcom_eltevan_android_inapp_models_InApp_ ??= JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_DeleteInAppIfOldVersion_Lcom_eltevan_android_inapp_models_InApp_);
			return cb_deleteInAppIfOldVersion_Lcom_eltevan_android_inapp_models_InApp_;
		}

		static bool n_DeleteInAppIfOldVersion_Lcom_eltevan_android_inapp_models_InApp_ (IntPtr jnienv, IntPtr native__this, IntPtr native_inApp)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Dao.InApp.IInAppDao> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var inApp = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InApp> (native_inApp, JniHandleOwnership.DoNotTransfer)!;
			bool __ret = __this.DeleteInAppIfOldVersion (inApp);
			return __ret;
		}

		static Delegate? cb_fetchAllInApp;
		static Delegate GetFetchAllInAppHandler ()
		{
			cb_fetchAllInApp ??= JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_FetchAllInApp);
			return cb_fetchAllInApp;
		}

		static IntPtr n_FetchAllInApp (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Dao.InApp.IInAppDao> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The managed list becomes a Java list local reference, which the Java caller then
			// owns. A null list becomes a Java null.
			return JavaList<global::Com.Eltevan.Android.Inapp.Models.InApp>.ToLocalJniHandle (__this.FetchAllInApp ());
		}

		static Delegate? cb_fetchInApp;
		static Delegate GetFetchInAppHandler ()
		{
			cb_fetchInApp ??= JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_FetchInApp);
			return cb_fetchInApp;
		}

		static IntPtr n_FetchInApp (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Dao.InApp.IInAppDao> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.FetchInApp ());
		}

		static Delegate? cb_getAllInAppWithSchema_Ljava_lang_String_;
		static Delegate GetGetAllInAppWithSchema_Ljava_lang_String_Handler ()
		{
			cb_getAllInAppWithSchema_Ljava_lang_String_ ??= JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetAllInAppWithSchema_Ljava_lang_String_);
			return cb_getAllInAppWithSchema_Ljava_lang_String_;
		}

		static IntPtr n_GetAllInAppWithSchema_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_code)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Dao.InApp.IInAppDao> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts the borrowed Java string; the caller keeps ownership of native_code.
			var code = JNIEnv.GetString (native_code, JniHandleOwnership.DoNotTransfer);
			return JavaList<global::Com.Eltevan.Android.Inapp.Models.InApp>.ToLocalJniHandle (__this.GetAllInAppWithSchema (code));
		}

		static Delegate? cb_searchInApp_Ljava_lang_String_;
		static Delegate GetSearchInApp_Ljava_lang_String_Handler ()
		{
			cb_searchInApp_Ljava_lang_String_ ??= JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SearchInApp_Ljava_lang_String_);
			return cb_searchInApp_Ljava_lang_String_;
		}

		static IntPtr n_SearchInApp_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_code)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Dao.InApp.IInAppDao> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var code = JNIEnv.GetString (native_code, JniHandleOwnership.DoNotTransfer);
			// A null result from the implementation reaches Java as a null reference.
			return JNIEnv.ToLocalJniHandle (__this.SearchInApp (code));
		}

		static Delegate? cb_searchInAppWithInAppId_I;
		static Delegate GetSearchInAppWithInAppId_IHandler ()
		{
			cb_searchInAppWithInAppId_I ??= JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SearchInAppWithInAppId_I);
			return cb_searchInAppWithInAppId_I;
		}

		/// <summary>
		/// The int id arrives as a plain JNI int and needs no conversion.
		/// </summary>
		static IntPtr n_SearchInAppWithInAppId_I (IntPtr jnienv, IntPtr native__this, int id)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Dao.InApp.IInAppDao> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.SearchInAppWithInAppId (id));
		}

		static Delegate? cb_searchInAppWithInAppIdAndSchema_ILjava_lang_String_;
		static Delegate GetSearchInAppWithInAppIdAndSchema_ILjava_lang_String_Handler ()
		{
			// Parameter order here (id, then code handle) must match the Java signature
			// (ILjava/lang/String;).
			cb_searchInAppWithInAppIdAndSchema_ILjava_lang_String_ ??= JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr, IntPtr>) n_SearchInAppWithInAppIdAndSchema_ILjava_lang_String_);
			return cb_searchInAppWithInAppIdAndSchema_ILjava_lang_String_;
		}

		static IntPtr n_SearchInAppWithInAppIdAndSchema_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int id, IntPtr native_code)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Dao.InApp.IInAppDao> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var code = JNIEnv.GetString (native_code, JniHandleOwnership.DoNotTransfer);
			// Both id and code are forwarded unchanged to the implementation.
			return JNIEnv.ToLocalJniHandle (__this.SearchInAppWithInAppIdAndSchema (id, code));
		}

		static Delegate? cb_updateInAppField_Lcom_eltevan_android_inapp_models_InApp_;
		static Delegate GetUpdateInAppField_Lcom_eltevan_android_inapp_models_InApp_Handler ()
		{
			cb_updateInAppField_Lcom_eltevan_android_inapp_models_InApp_ ??= JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int>) n_UpdateInAppField_Lcom_eltevan_android_inapp_models_InApp_);
			return cb_updateInAppField_Lcom_eltevan_android_inapp_models_InApp_;
		}

		/// <summary>
		/// The int return is passed back to Java unchanged.
		/// </summary>
		static int n_UpdateInAppField_Lcom_eltevan_android_inapp_models_InApp_ (IntPtr jnienv, IntPtr native__this, IntPtr native_inApp)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Dao.InApp.IInAppDao> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var inApp = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InApp> (native_inApp, JniHandleOwnership.DoNotTransfer)!;
			int __ret = __this.UpdateInAppField (inApp);
			return __ret;
		}

		public unsafe bool AddNewInApp (global::Com.Eltevan.Android.Inapp.Models.InApp? inApp)
		{
			const string __id = "addNewInApp.(Lcom/eltevan/android/inapp/models/InApp;)Z";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null inApp is sent to Java as a null reference.
			__args [0] = new JniArgumentValue ((inApp == null) ? IntPtr.Zero : ((global::Java.Lang.Object) inApp).Handle);
			// Virtual call, so the Java implementation's own addNewInApp runs.
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			return __rm;
		}

		public unsafe bool DeleteInApp (global::Com.Eltevan.Android.Inapp.Models.InApp? inApp)
		{
			const string __id = "deleteInApp.(Lcom/eltevan/android/inapp/models/InApp;)Z";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((inApp == null) ? IntPtr.Zero : ((global::Java.Lang.Object) inApp).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			return __rm;
		}

		public unsafe int DeleteInAppDatabase ()
		{
			const string __id = "deleteInAppDatabase.()I";
			// Returns Java's int directly; with no object result there is no reference to release.
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			return __rm;
		}

		public unsafe bool DeleteInAppIfOldVersion (global::Com.Eltevan.Android.Inapp.Models.InApp? inApp)
		{
			const string __id = "deleteInAppIfOldVersion.(Lcom/eltevan/android/inapp/models/InApp;)Z";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((inApp == null) ? IntPtr.Zero : ((global::Java.Lang.Object) inApp).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			return __rm;
		}

		public unsafe global::System.Collections.Generic.IList<global::Com.Eltevan.Android.Inapp.Models.InApp>? FetchAllInApp ()
		{
			const string __id = "fetchAllInApp.()Ljava/util/List;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// The list wrapper takes over the returned local reference; a Java null list gives
			// null.
			return JavaList<global::Com.Eltevan.Android.Inapp.Models.InApp>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		public unsafe global::Com.Eltevan.Android.Inapp.Models.InApp? FetchInApp ()
		{
			const string __id = "fetchInApp.()Lcom/eltevan/android/inapp/models/InApp;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InApp> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		public unsafe global::System.Collections.Generic.IList<global::Com.Eltevan.Android.Inapp.Models.InApp>? GetAllInAppWithSchema (string? code)
		{
			const string __id = "getAllInAppWithSchema.(Ljava/lang/String;)Ljava/util/List;";
			// NewString creates a local reference that this method must delete itself.
			IntPtr native_code = global::Android.Runtime.JNIEnv.NewString (code);
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_code);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// The string is freed only after the call returns, because Java reads it during the
			// call. The result reference is separate and still valid.
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_code);
			// The wrapper owns the result's local reference from here on.
			return JavaList<global::Com.Eltevan.Android.Inapp.Models.InApp>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		public unsafe global::Com.Eltevan.Android.Inapp.Models.InApp? SearchInApp (string? code)
		{
			const string __id = "searchInApp.(Ljava/lang/String;)Lcom/eltevan/android/inapp/models/InApp;";
			// Creates the same kind of local string reference as above, and it is freed the same
			// way after the call.
			IntPtr native_code = global::Android.Runtime.JNIEnv.NewString (code);
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_code);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_code);
			// A Java null result gives null; otherwise the wrapper owns the reference.
			return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InApp> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		public unsafe global::Com.Eltevan.Android.Inapp.Models.InApp? SearchInAppWithInAppId (int id)
		{
			const string __id = "searchInAppWithInAppId.(I)Lcom/eltevan/android/inapp/models/InApp;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The id is passed by value, so there is no reference to free afterwards.
			__args [0] = new JniArgumentValue (id);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InApp> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		public unsafe global::Com.Eltevan.Android.Inapp.Models.InApp? SearchInAppWithInAppIdAndSchema (int id, string? code)
		{
			const string __id = "searchInAppWithInAppIdAndSchema.(ILjava/lang/String;)Lcom/eltevan/android/inapp/models/InApp;";
			IntPtr native_code = global::Android.Runtime.JNIEnv.NewString (code);
			// Two slots in signature order: the int id first, then the string handle.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (id);
			__args [1] = new JniArgumentValue (native_code);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// Only the string needs freeing; the int slot holds no reference.
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_code);
			return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InApp> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		public unsafe int UpdateInAppField (global::Com.Eltevan.Android.Inapp.Models.InApp? inApp)
		{
			const string __id = "updateInAppField.(Lcom/eltevan/android/inapp/models/InApp;)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null inApp is passed to Java as a null reference; any rejection of it is up to the
			// Java implementation.
			__args [0] = new JniArgumentValue ((inApp == null) ? IntPtr.Zero : ((global::Java.Lang.Object) inApp).Handle);
			// The int result is the Java implementation's own value, returned unchanged.
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			return __rm;
		}

	}
}
