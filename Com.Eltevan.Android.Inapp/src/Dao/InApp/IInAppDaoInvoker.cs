/*
 * Wraps a Java object that implements the Java interface
 * com.eltevan.android.inapp.dao.inApp.IInAppDao so managed code can use it as the managed
 * IInAppDao, and holds the static callbacks that let Java reach a managed implementation. Managed
 * calls go out through per-instance JNI method IDs. Each ID is looked up by name and JNI signature
 * on first use, against class_ref, the global reference to the object's runtime class that the
 * constructor takes and Dispose releases. Incoming Java calls take the other path: each
 * Get…Handler builds and caches a static delegate for an n_… method. That method finds the managed
 * peer of the Java receiver, converts the arguments, calls the interface member and turns the
 * result back into a JNI value. The constructor must finish before any wrapper method runs,
 * because every method ID lookup needs class_ref.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Eltevan.Android.Inapp.Dao.InApp {
	/// <summary>
	/// Registers the Java interface name this type stands for; DoNotGenerateAcw=true keeps a Java
	/// callable wrapper from being made for it, because the Java side already defines the interface
	/// and this type only wraps existing objects.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute("com/eltevan/android/inapp/dao/inApp/IInAppDao", DoNotGenerateAcw=true)]
	internal class IInAppDaoInvoker : global::Java.Lang.Object, global::Com.Eltevan.Android.Inapp.Dao.InApp.IInAppDao {
		/// <summary>
		/// Class handle of the Java interface itself, read from _members; Validate checks incoming
		/// handles against it, whereas class_ref holds the concrete class of one wrapped instance.
		/// </summary>
		static nint java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override nint ThresholdClass {
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the wrapped object's runtime class, owned by this instance: set once
		/// in the constructor, deleted and zeroed in Dispose, and used for every GetMethodID lookup
		/// in the wrapper methods.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Gets the managed peer for a raw handle; transfer says whether the returned wrapper takes
		/// over the JNI reference (TransferLocalRef, TransferGlobalRef) or leaves it with the
		/// caller (DoNotTransfer).
		/// </summary>
		public static global::Com.Eltevan.Android.Inapp.Dao.InApp.IInAppDao? GetObject (nint handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Dao.InApp.IInAppDao> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the constructor's base call, so a handle whose Java object does not
		/// implement the interface is rejected with InvalidCastException before any wrapper exists;
		/// the message names the object's actual Java class.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException ("Unable to convert instance of type '" + JNIEnv.GetClassNameFromInstance (handle) + "' to type 'com.eltevan.android.inapp.dao.inApp.IInAppDao'.");
			return handle;
		}

		/// <summary>
		/// Releases the class global reference before the base disposal runs; zeroing the field
		/// makes a second Dispose skip the delete instead of freeing the same reference twice.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Order matters: Validate checks the handle first, the base constructor then stores it as
		/// Handle, and only after that can GetObjectClass read Handle.
		/// </summary>
		public IInAppDaoInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass yields a local reference that is valid only until the current JNI
			// frame ends; promoting it to a global one lets class_ref outlive this call, and the
			// local copy is freed at once so it does not keep a slot in the local reference table.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Cached callback delegate for Java calls to addNewInApp; it is static, so all wrappers
		/// share one delegate, built on the first request.
		/// </summary>
		static Delegate? cb_addNewInApp_Lcom_eltevan_android_inapp_models_InApp_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate lazily and returns the same instance on later calls. The cast picks
		/// a delegate type taking the JNI environment, the receiver and one object reference and
		/// returning bool, matching n_AddNewInApp's parameters; CreateDelegate wraps it so it can
		/// be invoked from the JNI side.
		/// </summary>
		static Delegate GetAddNewInApp_Lcom_eltevan_android_inapp_models_InApp_Handler ()
		{
			if (cb_addNewInApp_Lcom_eltevan_android_inapp_models_InApp_ == null)
				cb_addNewInApp_Lcom_eltevan_android_inapp_models_InApp_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_AddNewInApp_Lcom_eltevan_android_inapp_models_InApp_);
			return cb_addNewInApp_Lcom_eltevan_android_inapp_models_InApp_;
		}

		/// <summary>
		/// Entry point when Java calls addNewInApp on an object whose implementation is managed.
		/// Both handles are read with DoNotTransfer because Java still owns these references during
		/// the call; a null Java argument arrives as a null inApp and is passed on as is, the !
		/// only silencing the nullability check.
		/// </summary>
		static bool n_AddNewInApp_Lcom_eltevan_android_inapp_models_InApp_ (IntPtr jnienv, IntPtr native__this, IntPtr native_inApp)
		{
			global::Com.Eltevan.Android.Inapp.Dao.InApp.IInAppDao __this = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Dao.InApp.IInAppDao> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Eltevan.Android.Inapp.Models.InApp? inApp = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InApp> (native_inApp, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.AddNewInApp (inApp!);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_addNewInApp_Lcom_eltevan_android_inapp_models_InApp_;
		/// <summary>
		/// Calls addNewInApp on the wrapped Java object. The method ID is looked up once per
		/// wrapper using a JNI signature that reads as one InApp argument with a boolean (Z)
		/// result. A null inApp is sent as a zero handle, which Java receives as null.
		/// </summary>
		public unsafe bool AddNewInApp (global::Com.Eltevan.Android.Inapp.Models.InApp? inApp)
		{
			if (id_addNewInApp_Lcom_eltevan_android_inapp_models_InApp_ == IntPtr.Zero)
				id_addNewInApp_Lcom_eltevan_android_inapp_models_InApp_ = JNIEnv.GetMethodID (class_ref, "addNewInApp", "(Lcom/eltevan/android/inapp/models/InApp;)Z");
			// One stack-allocated JValue slot per Java parameter, so nothing has to be freed after
			// the call.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (inApp == null ? IntPtr.Zero : ((global::Java.Lang.Object) inApp).Handle);
			bool __ret = JNIEnv.CallBooleanMethod (Handle, id_addNewInApp_Lcom_eltevan_android_inapp_models_InApp_, __args);
			return __ret;
		}

		static Delegate? cb_deleteInApp_Lcom_eltevan_android_inapp_models_InApp_;
#pragma warning disable 0169
		static Delegate GetDeleteInApp_Lcom_eltevan_android_inapp_models_InApp_Handler ()
		{
			if (cb_deleteInApp_Lcom_eltevan_android_inapp_models_InApp_ == null)
				cb_deleteInApp_Lcom_eltevan_android_inapp_models_InApp_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_DeleteInApp_Lcom_eltevan_android_inapp_models_InApp_);
			return cb_deleteInApp_Lcom_eltevan_android_inapp_models_InApp_;
		}

		/// <summary>
		/// Same handling as the addNewInApp callback: DoNotTransfer keeps Java's ownership of both
		/// references, and the bool result goes back to Java unchanged.
		/// </summary>
		static bool n_DeleteInApp_Lcom_eltevan_android_inapp_models_InApp_ (IntPtr jnienv, IntPtr native__this, IntPtr native_inApp)
		{
			global::Com.Eltevan.Android.Inapp.Dao.InApp.IInAppDao __this = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Dao.InApp.IInAppDao> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Eltevan.Android.Inapp.Models.InApp? inApp = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InApp> (native_inApp, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.DeleteInApp (inApp!);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_deleteInApp_Lcom_eltevan_android_inapp_models_InApp_;
		/// <summary>
		/// Signature (Lcom/eltevan/android/inapp/models/InApp;)Z: one InApp in, boolean out; the
		/// result is returned exactly as the Java method reports it.
		/// </summary>
		public unsafe bool DeleteInApp (global::Com.Eltevan.Android.Inapp.Models.InApp? inApp)
		{
			if (id_deleteInApp_Lcom_eltevan_android_inapp_models_InApp_ == IntPtr.Zero)
				id_deleteInApp_Lcom_eltevan_android_inapp_models_InApp_ = JNIEnv.GetMethodID (class_ref, "deleteInApp", "(Lcom/eltevan/android/inapp/models/InApp;)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (inApp == null ? IntPtr.Zero : ((global::Java.Lang.Object) inApp).Handle);
			bool __ret = JNIEnv.CallBooleanMethod (Handle, id_deleteInApp_Lcom_eltevan_android_inapp_models_InApp_, __args);
			return __ret;
		}

		static Delegate? cb_deleteInAppDatabase;
#pragma warning disable 0169
		static Delegate GetDeleteInAppDatabaseHandler ()
		{
			// This delegate type takes only the environment and the receiver and returns int,
			// because deleteInAppDatabase has no parameters and the signature ()I.
			if (cb_deleteInAppDatabase == null)
				cb_deleteInAppDatabase = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_DeleteInAppDatabase);
			return cb_deleteInAppDatabase;
		}

		static int n_DeleteInAppDatabase (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Eltevan.Android.Inapp.Dao.InApp.IInAppDao __this = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Dao.InApp.IInAppDao> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			int __ret = __this.DeleteInAppDatabase ();
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_deleteInAppDatabase;
		/// <summary>
		/// No arguments, so no JValue buffer is needed; CallIntMethod returns the Java int
		/// directly.
		/// </summary>
		public unsafe int DeleteInAppDatabase ()
		{
			if (id_deleteInAppDatabase == IntPtr.Zero)
				id_deleteInAppDatabase = JNIEnv.GetMethodID (class_ref, "deleteInAppDatabase", "()I");
			int __ret = JNIEnv.CallIntMethod (Handle, id_deleteInAppDatabase);
			return __ret;
		}

		static Delegate? cb_deleteInAppIfOldVersion_Lcom_eltevan_android_inapp_models_InApp_;
#pragma warning disable 0169
		static Delegate GetDeleteInAppIfOldVersion_Lcom_eltevan_android_inapp_models_InApp_Handler ()
		{
			if (cb_deleteInAppIfOldVersion_Lcom_eltevan_android_inapp_models_InApp_ == null)
				cb_deleteInAppIfOldVersion_Lcom_eltevan_android_inapp_models_InApp_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_DeleteInAppIfOldVersion_Lcom_eltevan_android_inapp_models_InApp_);
			return cb_deleteInAppIfOldVersion_Lcom_eltevan_android_inapp_models_InApp_;
		}

		static bool n_DeleteInAppIfOldVersion_Lcom_eltevan_android_inapp_models_InApp_ (IntPtr jnienv, IntPtr native__this, IntPtr native_inApp)
		{
			global::Com.Eltevan.Android.Inapp.Dao.InApp.IInAppDao __this = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Dao.InApp.IInAppDao> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Eltevan.Android.Inapp.Models.InApp? inApp = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InApp> (native_inApp, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.DeleteInAppIfOldVersion (inApp!);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_deleteInAppIfOldVersion_Lcom_eltevan_android_inapp_models_InApp_;
		/// <summary>
		/// Same argument handling as AddNewInApp: a null inApp becomes a zero handle, and the
		/// boolean result is passed through unchanged.
		/// </summary>
		public unsafe bool DeleteInAppIfOldVersion (global::Com.Eltevan.Android.Inapp.Models.InApp? inApp)
		{
			if (id_deleteInAppIfOldVersion_Lcom_eltevan_android_inapp_models_InApp_ == IntPtr.Zero)
				id_deleteInAppIfOldVersion_Lcom_eltevan_android_inapp_models_InApp_ = JNIEnv.GetMethodID (class_ref, "deleteInAppIfOldVersion", "(Lcom/eltevan/android/inapp/models/InApp;)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (inApp == null ? IntPtr.Zero : ((global::Java.Lang.Object) inApp).Handle);
			bool __ret = JNIEnv.CallBooleanMethod (Handle, id_deleteInAppIfOldVersion_Lcom_eltevan_android_inapp_models_InApp_, __args);
			return __ret;
		}

		static Delegate? cb_fetchAllInApp;
#pragma warning disable 0169
		static Delegate GetFetchAllInAppHandler ()
		{
			if (cb_fetchAllInApp == null)
				cb_fetchAllInApp = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_FetchAllInApp);
			return cb_fetchAllInApp;
		}

		/// <summary>
		/// Returns a JNI handle rather than a managed list: ToLocalJniHandle turns the managed
		/// IList into a local reference to a Java list, which Java receives as the method's return
		/// value.
		/// </summary>
		static IntPtr n_FetchAllInApp (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Eltevan.Android.Inapp.Dao.InApp.IInAppDao __this = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Dao.InApp.IInAppDao> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JavaList<global::Com.Eltevan.Android.Inapp.Models.InApp>.ToLocalJniHandle (__this.FetchAllInApp ());
		}
#pragma warning restore 0169

		IntPtr id_fetchAllInApp;
		/// <summary>
		/// CallObjectMethod hands back a local reference; TransferLocalRef gives that reference to
		/// the JavaList wrapper, so callers must not delete it themselves.
		/// </summary>
		public unsafe global::System.Collections.Generic.IList<global::Com.Eltevan.Android.Inapp.Models.InApp?>? FetchAllInApp ()
		{
			if (id_fetchAllInApp == IntPtr.Zero)
				id_fetchAllInApp = JNIEnv.GetMethodID (class_ref, "fetchAllInApp", "()Ljava/util/List;");
			global::System.Collections.Generic.IList<global::Com.Eltevan.Android.Inapp.Models.InApp?> __ret = JavaList<global::Com.Eltevan.Android.Inapp.Models.InApp?>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_fetchAllInApp), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		static Delegate? cb_fetchInApp;
#pragma warning disable 0169
		static Delegate GetFetchInAppHandler ()
		{
			if (cb_fetchInApp == null)
				cb_fetchInApp = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_FetchInApp);
			return cb_fetchInApp;
		}

		/// <summary>
		/// The returned InApp is handed to Java as a local JNI reference, which becomes the Java
		/// method's return value.
		/// </summary>
		static IntPtr n_FetchInApp (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Eltevan.Android.Inapp.Dao.InApp.IInAppDao __this = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Dao.InApp.IInAppDao> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.FetchInApp ());
		}
#pragma warning restore 0169

		IntPtr id_fetchInApp;
		/// <summary>
		/// The result is wrapped with TransferLocalRef, so the returned InApp peer takes ownership
		/// of the local reference that CallObjectMethod produced.
		/// </summary>
		public unsafe global::Com.Eltevan.Android.Inapp.Models.InApp? FetchInApp ()
		{
			if (id_fetchInApp == IntPtr.Zero)
				id_fetchInApp = JNIEnv.GetMethodID (class_ref, "fetchInApp", "()Lcom/eltevan/android/inapp/models/InApp;");
			global::Com.Eltevan.Android.Inapp.Models.InApp? __ret = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InApp> (JNIEnv.CallObjectMethod  (Handle, id_fetchInApp), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		static Delegate? cb_getAllInAppWithSchema_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetAllInAppWithSchema_Ljava_lang_String_Handler ()
		{
			if (cb_getAllInAppWithSchema_Ljava_lang_String_ == null)
				cb_getAllInAppWithSchema_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetAllInAppWithSchema_Ljava_lang_String_);
			return cb_getAllInAppWithSchema_Ljava_lang_String_;
		}

		/// <summary>
		/// JNIEnv.GetString reads the Java string into a managed string; DoNotTransfer leaves the
		/// reference with Java, which owns it for the duration of the call.
		/// </summary>
		static IntPtr n_GetAllInAppWithSchema_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_code)
		{
			global::Com.Eltevan.Android.Inapp.Dao.InApp.IInAppDao __this = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Dao.InApp.IInAppDao> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? code = JNIEnv.GetString (native_code, JniHandleOwnership.DoNotTransfer);
			return JavaList<global::Com.Eltevan.Android.Inapp.Models.InApp>.ToLocalJniHandle (__this.GetAllInAppWithSchema (code!));
		}
#pragma warning restore 0169

		IntPtr id_getAllInAppWithSchema_Ljava_lang_String_;
		/// <summary>
		/// The string argument has to become a Java string object. NewString creates a local
		/// reference, the list is wrapped from the call result, and only after that is the argument
		/// reference deleted, because Java must still see it while the call runs.
		/// </summary>
		public unsafe global::System.Collections.Generic.IList<global::Com.Eltevan.Android.Inapp.Models.InApp?>? GetAllInAppWithSchema (string? code)
		{
			if (id_getAllInAppWithSchema_Ljava_lang_String_ == IntPtr.Zero)
				id_getAllInAppWithSchema_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getAllInAppWithSchema", "(Ljava/lang/String;)Ljava/util/List;");
			IntPtr native_code = JNIEnv.NewString (code);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_code);
			global::System.Collections.Generic.IList<global::Com.Eltevan.Android.Inapp.Models.InApp?> __ret = JavaList<global::Com.Eltevan.Android.Inapp.Models.InApp?>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getAllInAppWithSchema_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			// Freed here because this method created the reference and nothing else holds it;
			// without this it would stay alive until the surrounding JNI frame ends.
			JNIEnv.DeleteLocalRef (native_code);
			return __ret;
		}

		static Delegate? cb_searchInApp_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSearchInApp_Ljava_lang_String_Handler ()
		{
			if (cb_searchInApp_Ljava_lang_String_ == null)
				cb_searchInApp_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SearchInApp_Ljava_lang_String_);
			return cb_searchInApp_Ljava_lang_String_;
		}

		static IntPtr n_SearchInApp_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_code)
		{
			global::Com.Eltevan.Android.Inapp.Dao.InApp.IInAppDao __this = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Dao.InApp.IInAppDao> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? code = JNIEnv.GetString (native_code, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SearchInApp (code!));
		}
#pragma warning restore 0169

		IntPtr id_searchInApp_Ljava_lang_String_;
		/// <summary>
		/// Works like GetAllInAppWithSchema but returns a single InApp, which is wrapped with
		/// TransferLocalRef before the temporary string reference is deleted.
		/// </summary>
		public unsafe global::Com.Eltevan.Android.Inapp.Models.InApp? SearchInApp (string? code)
		{
			if (id_searchInApp_Ljava_lang_String_ == IntPtr.Zero)
				id_searchInApp_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "searchInApp", "(Ljava/lang/String;)Lcom/eltevan/android/inapp/models/InApp;");
			IntPtr native_code = JNIEnv.NewString (code);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_code);
			global::Com.Eltevan.Android.Inapp.Models.InApp? __ret = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InApp> (JNIEnv.CallObjectMethod (Handle, id_searchInApp_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_code);
			return __ret;
		}

		static Delegate? cb_searchInAppWithInAppId_I;
#pragma warning disable 0169
		static Delegate GetSearchInAppWithInAppId_IHandler ()
		{
			if (cb_searchInAppWithInAppId_I == null)
				cb_searchInAppWithInAppId_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_SearchInAppWithInAppId_I);
			return cb_searchInAppWithInAppId_I;
		}

		/// <summary>
		/// The int parameter arrives as a plain value, so only the receiver handle needs converting
		/// into a managed object.
		/// </summary>
		static IntPtr n_SearchInAppWithInAppId_I (IntPtr jnienv, IntPtr native__this, int id)
		{
			global::Com.Eltevan.Android.Inapp.Dao.InApp.IInAppDao __this = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Dao.InApp.IInAppDao> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.SearchInAppWithInAppId (id));
		}
#pragma warning restore 0169

		IntPtr id_searchInAppWithInAppId_I;
		/// <summary>
		/// An int argument goes straight into the JValue, so unlike the string-taking methods there
		/// is no local reference to create or delete.
		/// </summary>
		public unsafe global::Com.Eltevan.Android.Inapp.Models.InApp? SearchInAppWithInAppId (int id)
		{
			if (id_searchInAppWithInAppId_I == IntPtr.Zero)
				id_searchInAppWithInAppId_I = JNIEnv.GetMethodID (class_ref, "searchInAppWithInAppId", "(I)Lcom/eltevan/android/inapp/models/InApp;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (id);
			global::Com.Eltevan.Android.Inapp.Models.InApp? __ret = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InApp> (JNIEnv.CallObjectMethod  (Handle, id_searchInAppWithInAppId_I, __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		static Delegate? cb_searchInAppWithInAppIdAndSchema_ILjava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSearchInAppWithInAppIdAndSchema_ILjava_lang_String_Handler ()
		{
			if (cb_searchInAppWithInAppIdAndSchema_ILjava_lang_String_ == null)
				cb_searchInAppWithInAppIdAndSchema_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIL_L) n_SearchInAppWithInAppIdAndSchema_ILjava_lang_String_);
			return cb_searchInAppWithInAppIdAndSchema_ILjava_lang_String_;
		}

		static IntPtr n_SearchInAppWithInAppIdAndSchema_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int id, IntPtr native_code)
		{
			global::Com.Eltevan.Android.Inapp.Dao.InApp.IInAppDao __this = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Dao.InApp.IInAppDao> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? code = JNIEnv.GetString (native_code, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SearchInAppWithInAppIdAndSchema (id, code!));
		}
#pragma warning restore 0169

		IntPtr id_searchInAppWithInAppIdAndSchema_ILjava_lang_String_;
		/// <summary>
		/// Argument slots follow the JNI signature (ILjava/lang/String;): for id 7 and code "abc",
		/// slot 0 holds the int 7 and slot 1 the handle of a new Java string "abc", and that handle
		/// is deleted once the call returns.
		/// </summary>
		public unsafe global::Com.Eltevan.Android.Inapp.Models.InApp? SearchInAppWithInAppIdAndSchema (int id, string? code)
		{
			if (id_searchInAppWithInAppIdAndSchema_ILjava_lang_String_ == IntPtr.Zero)
				id_searchInAppWithInAppIdAndSchema_ILjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "searchInAppWithInAppIdAndSchema", "(ILjava/lang/String;)Lcom/eltevan/android/inapp/models/InApp;");
			IntPtr native_code = JNIEnv.NewString (code);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (id);
			__args [1] = new JValue (native_code);
			global::Com.Eltevan.Android.Inapp.Models.InApp? __ret = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InApp> (JNIEnv.CallObjectMethod (Handle, id_searchInAppWithInAppIdAndSchema_ILjava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_code);
			return __ret;
		}

		static Delegate? cb_updateInAppField_Lcom_eltevan_android_inapp_models_InApp_;
#pragma warning disable 0169
		static Delegate GetUpdateInAppField_Lcom_eltevan_android_inapp_models_InApp_Handler ()
		{
			if (cb_updateInAppField_Lcom_eltevan_android_inapp_models_InApp_ == null)
				cb_updateInAppField_Lcom_eltevan_android_inapp_models_InApp_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_UpdateInAppField_Lcom_eltevan_android_inapp_models_InApp_);
			return cb_updateInAppField_Lcom_eltevan_android_inapp_models_InApp_;
		}

		static int n_UpdateInAppField_Lcom_eltevan_android_inapp_models_InApp_ (IntPtr jnienv, IntPtr native__this, IntPtr native_inApp)
		{
			global::Com.Eltevan.Android.Inapp.Dao.InApp.IInAppDao __this = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Dao.InApp.IInAppDao> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Eltevan.Android.Inapp.Models.InApp? inApp = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InApp> (native_inApp, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.UpdateInAppField (inApp!);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_updateInAppField_Lcom_eltevan_android_inapp_models_InApp_;
		/// <summary>
		/// Passes the InApp the same way AddNewInApp does and returns the Java int unchanged.
		/// </summary>
		public unsafe int UpdateInAppField (global::Com.Eltevan.Android.Inapp.Models.InApp? inApp)
		{
			if (id_updateInAppField_Lcom_eltevan_android_inapp_models_InApp_ == IntPtr.Zero)
				id_updateInAppField_Lcom_eltevan_android_inapp_models_InApp_ = JNIEnv.GetMethodID (class_ref, "updateInAppField", "(Lcom/eltevan/android/inapp/models/InApp;)I");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (inApp == null ? IntPtr.Zero : ((global::Java.Lang.Object) inApp).Handle);
			int __ret = JNIEnv.CallIntMethod (Handle, id_updateInAppField_Lcom_eltevan_android_inapp_models_InApp_, __args);
			return __ret;
		}

		/// <summary>
		/// Peer-member table that ties the JNI interface name to this type; java_class_ref and
		/// JniPeerMembers both read it, and because it is a static readonly field it is initialized
		/// before its first use.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/eltevan/android/inapp/dao/inApp/IInAppDao", typeof (IInAppDaoInvoker));
	}
}
