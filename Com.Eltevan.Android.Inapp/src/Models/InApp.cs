/*
 * Exposes the Java class com/eltevan/android/inapp/models/InApp to managed code by routing every
 * property, static method and constructor through JNI. Each Java getter and setter pair becomes
 * one virtual C# property. Its accessors look up the Java method by a "name.signature" key in the
 * shared _members table, marshal arguments and results, and free any temporary local references.
 * Each overridable Java method also has a lazily cached delegate, a handler factory named in the
 * Register attribute, and a static n_ callback that lets Java calls reach the managed, possibly
 * overridden, member. Constructors create the Java instance in two phases around SetHandle.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Eltevan.Android.Inapp.Models
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.eltevan.android.inapp.models']/class[@name='InApp']"
	[global::Android.Runtime.Register("com/eltevan/android/inapp/models/InApp", DoNotGenerateAcw=true)]
	public partial class InApp : global::Java.Lang.Object, global::Java.IO.ISerializable
	{
		// Metadata.xml XPath field reference: path="/api/package[@name='com.eltevan.android.inapp.models']/class[@name='InApp']/field[@name='EXTRA_INAPP']"
		[Register ("EXTRA_INAPP")]
		public const string ExtraInapp = (string) "com.eltevan.android.EXTRA_INAPP";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.eltevan.android.inapp.models']/class[@name='InApp']/field[@name='EXTRA_INAPP_ACTION']"
		[Register ("EXTRA_INAPP_ACTION")]
		public const string ExtraInappAction = (string) "StatisticInAppService.EXTRA_ACTION";

		/// <summary>
		/// Returns the JNI class handle held by _members. It is the same handle ThresholdClass
		/// reports, taken from the peer type registered for the Java class name.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Hands the base Java.Lang.Object machinery this class's own member table, so method
		/// lookups made through the base resolve against the InApp Java class rather than
		/// java.lang.Object.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// JNI class handle that the base class compares against, together with ThresholdType, to
		/// tell this bound type apart from managed subclasses of it.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed type recorded in _members, which is typeof(InApp) as given where _members is
		/// created.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference instead of creating a new Java object. The runtime uses
		/// it when it must build a managed wrapper for a Java instance, and transfer says whether
		/// this wrapper takes over that reference or leaves the caller's reference alone.
		/// </summary>
		protected InApp (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Delegate for the Java-to-managed getCacheTtl callback. It starts null, is built on the
		/// first request, and is then reused for every later registration.
		/// </summary>
		static Delegate? cb_getCacheTtl;
#pragma warning disable 0169
		/// <summary>
		/// Named as the third argument of the getter's Register attribute, so the runtime calls it
		/// when registering native methods for a managed subclass. The cast to _JniMarshal_PP_L
		/// fixes the native shape as (env, this) returning an object handle.
		/// </summary>
		static Delegate GetGetCacheTtlHandler ()
		{
			if (cb_getCacheTtl == null)
				cb_getCacheTtl = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCacheTtl);
			return cb_getCacheTtl;
		}

		/// <summary>
		/// Runs when Java calls getCacheTtl on an object backed by managed code. It finds the
		/// managed peer with DoNotTransfer because the incoming reference belongs to the caller. It
		/// reads the virtual CacheTtl so an override is honored, and returns a new Java string
		/// local reference that becomes Java's return value.
		/// </summary>
		static IntPtr n_GetCacheTtl (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Eltevan.Android.Inapp.Models.InApp __this = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InApp> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.CacheTtl);
		}
#pragma warning restore 0169

		static Delegate? cb_setCacheTtl_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Same lazy pattern as the getter handler; the _JniMarshal_PPL_V cast means (env, this,
		/// one object handle) with no return value.
		/// </summary>
		static Delegate GetSetCacheTtl_Ljava_lang_String_Handler ()
		{
			if (cb_setCacheTtl_Ljava_lang_String_ == null)
				cb_setCacheTtl_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetCacheTtl_Ljava_lang_String_);
			return cb_setCacheTtl_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed path for setCacheTtl. The incoming string handle is read with
		/// DoNotTransfer, since Java still owns it, and the managed string is stored through the
		/// virtual setter.
		/// </summary>
		static void n_SetCacheTtl_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cacheTtl)
		{
			global::Com.Eltevan.Android.Inapp.Models.InApp __this = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InApp> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? cacheTtl = JNIEnv.GetString (native_cacheTtl, JniHandleOwnership.DoNotTransfer);
			__this.CacheTtl = cacheTtl;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.models']/class[@name='InApp']/method[@name='getCacheTtl' and count(parameter)=0]"
		public virtual unsafe string? CacheTtl {
			// CacheTtl pairs the Java getCacheTtl and setCacheTtl methods. Each accessor's
			// Register attribute carries the Java name, the JNI signature, and the handler factory
			// used when a managed subclass overrides it.
			[Register ("getCacheTtl", "()Ljava/lang/String;", "GetGetCacheTtlHandler")]
			get {
				// The key is the Java method name and JNI signature joined by a dot, the form
				// _members uses to find and cache the method ID. It must match the Register
				// signature exactly.
				const string __id = "getCacheTtl.()Ljava/lang/String;";
				// A virtual call, so an overriding Java method is the one that runs; the result
				// comes back as a local reference.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef lets GetString convert the Java string and then delete the
				// local reference, so the getter leaves no reference behind.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setCacheTtl", "(Ljava/lang/String;)V", "GetSetCacheTtl_Ljava_lang_String_Handler")]
			set {
				const string __id = "setCacheTtl.(Ljava/lang/String;)V";
				// The managed string is copied into a new Java string whose local reference this
				// setter owns and must delete.
				IntPtr native_value = JNIEnv.NewString (value);
				// The finally block deletes that reference even when the Java setter throws, which
				// keeps repeated calls from filling the JNI local reference table.
				try {
					// One argument slot on the stack, valid only for this call; JNI reads the
					// handle from it during the invocation.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached delegate for the getCreationDate callback, built on first use like the CacheTtl
		/// one.
		/// </summary>
		static Delegate? cb_getCreationDate;
#pragma warning disable 0169
		static Delegate GetGetCreationDateHandler ()
		{
			if (cb_getCreationDate == null)
				cb_getCreationDate = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCreationDate);
			return cb_getCreationDate;
		}

		/// <summary>
		/// Java-to-managed getCreationDate: reads the virtual CreationDate of the peer and hands
		/// Java a new string local reference.
		/// </summary>
		static IntPtr n_GetCreationDate (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Eltevan.Android.Inapp.Models.InApp __this = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InApp> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.CreationDate);
		}
#pragma warning restore 0169

		static Delegate? cb_setCreationDate_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the setCreationDate callback delegate once and returns the cached one afterwards.
		/// </summary>
		static Delegate GetSetCreationDate_Ljava_lang_String_Handler ()
		{
			if (cb_setCreationDate_Ljava_lang_String_ == null)
				cb_setCreationDate_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetCreationDate_Ljava_lang_String_);
			return cb_setCreationDate_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed setCreationDate: the caller's string handle is only read, not taken
		/// over, before the value is stored through the virtual setter.
		/// </summary>
		static void n_SetCreationDate_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_creationDate)
		{
			global::Com.Eltevan.Android.Inapp.Models.InApp __this = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InApp> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? creationDate = JNIEnv.GetString (native_creationDate, JniHandleOwnership.DoNotTransfer);
			__this.CreationDate = creationDate;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.models']/class[@name='InApp']/method[@name='getCreationDate' and count(parameter)=0]"
		public virtual unsafe string? CreationDate {
			// CreationDate maps getCreationDate and setCreationDate and marshals exactly as
			// CacheTtl does. The string result is converted and its local reference released; the
			// string argument is wrapped in a local reference that is deleted in finally.
			[Register ("getCreationDate", "()Ljava/lang/String;", "GetGetCreationDateHandler")]
			get {
				const string __id = "getCreationDate.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setCreationDate", "(Ljava/lang/String;)V", "GetSetCreationDate_Ljava_lang_String_Handler")]
			set {
				const string __id = "setCreationDate.(Ljava/lang/String;)V";
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Released whether or not setCreationDate succeeds.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached delegate for getCustomData, whose Java return type is HashMap rather than a
		/// string.
		/// </summary>
		static Delegate? cb_getCustomData;
#pragma warning disable 0169
		static Delegate GetGetCustomDataHandler ()
		{
			if (cb_getCustomData == null)
				cb_getCustomData = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCustomData);
			return cb_getCustomData;
		}

		/// <summary>
		/// Java-to-managed getCustomData: ToLocalJniHandle turns the managed dictionary, which may
		/// come from an override, into a Java map local reference that Java receives as the return
		/// value.
		/// </summary>
		static IntPtr n_GetCustomData (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Eltevan.Android.Inapp.Models.InApp __this = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InApp> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JavaDictionary<string?, string?>.ToLocalJniHandle (__this.CustomData);
		}
#pragma warning restore 0169

		static Delegate? cb_setCustomData_Ljava_util_HashMap_;
#pragma warning disable 0169
		static Delegate GetSetCustomData_Ljava_util_HashMap_Handler ()
		{
			if (cb_setCustomData_Ljava_util_HashMap_ == null)
				cb_setCustomData_Ljava_util_HashMap_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetCustomData_Ljava_util_HashMap_);
			return cb_setCustomData_Ljava_util_HashMap_;
		}

		/// <summary>
		/// Java-to-managed setCustomData: FromJniHandle with DoNotTransfer gives a managed
		/// IDictionary for the caller's HashMap without taking over its reference.
		/// </summary>
		static void n_SetCustomData_Ljava_util_HashMap_ (IntPtr jnienv, IntPtr native__this, IntPtr native_customData)
		{
			global::Com.Eltevan.Android.Inapp.Models.InApp __this = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InApp> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::System.Collections.Generic.IDictionary<string?, string?>? customData = global::Android.Runtime.JavaDictionary<string?, string?>.FromJniHandle (native_customData, JniHandleOwnership.DoNotTransfer);
			__this.CustomData = customData;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.models']/class[@name='InApp']/method[@name='getCustomData' and count(parameter)=0]"
		public virtual unsafe global::System.Collections.Generic.IDictionary<string?, string?>? CustomData {
			// CustomData maps getCustomData and setCustomData. The JNI signatures use
			// java.util.HashMap, and entries cross as nullable string keys and values handled by
			// JavaDictionary.
			[Register ("getCustomData", "()Ljava/util/HashMap;", "GetGetCustomDataHandler")]
			get {
				const string __id = "getCustomData.()Ljava/util/HashMap;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The returned HashMap local reference is handed to FromJniHandle, which takes it
				// over with TransferLocalRef.
				return global::Android.Runtime.JavaDictionary<string?, string?>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setCustomData", "(Ljava/util/HashMap;)V", "GetSetCustomData_Ljava_util_HashMap_Handler")]
			set {
				const string __id = "setCustomData.(Ljava/util/HashMap;)V";
				// Produces a Java map local reference for the dictionary; it is deleted in finally
				// after the call.
				IntPtr native_value = global::Android.Runtime.JavaDictionary<string?, string?>.ToLocalJniHandle (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
					// Keeps the managed dictionary reachable until the Java call has returned, so
					// a Java object it wraps cannot be collected while its handle is in use.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Cached delegate for getExpiredDate; this member follows the CacheTtl shape with only the
		/// Java name changed.
		/// </summary>
		static Delegate? cb_getExpiredDate;
#pragma warning disable 0169
		static Delegate GetGetExpiredDateHandler ()
		{
			if (cb_getExpiredDate == null)
				cb_getExpiredDate = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetExpiredDate);
			return cb_getExpiredDate;
		}

		/// <summary>
		/// Returns the peer's ExpiredDate to Java as a new string local reference.
		/// </summary>
		static IntPtr n_GetExpiredDate (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Eltevan.Android.Inapp.Models.InApp __this = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InApp> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.ExpiredDate);
		}
#pragma warning restore 0169

		static Delegate? cb_setExpiredDate_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetExpiredDate_Ljava_lang_String_Handler ()
		{
			if (cb_setExpiredDate_Ljava_lang_String_ == null)
				cb_setExpiredDate_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetExpiredDate_Ljava_lang_String_);
			return cb_setExpiredDate_Ljava_lang_String_;
		}

		/// <summary>
		/// Copies the Java string argument into managed form and stores it through the virtual
		/// ExpiredDate setter.
		/// </summary>
		static void n_SetExpiredDate_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_expiredDate)
		{
			global::Com.Eltevan.Android.Inapp.Models.InApp __this = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InApp> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? expiredDate = JNIEnv.GetString (native_expiredDate, JniHandleOwnership.DoNotTransfer);
			__this.ExpiredDate = expiredDate;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.models']/class[@name='InApp']/method[@name='getExpiredDate' and count(parameter)=0]"
		public virtual unsafe string? ExpiredDate {
			// ExpiredDate maps getExpiredDate and setExpiredDate with string marshalling in both
			// directions.
			[Register ("getExpiredDate", "()Ljava/lang/String;", "GetGetExpiredDateHandler")]
			get {
				const string __id = "getExpiredDate.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setExpiredDate", "(Ljava/lang/String;)V", "GetSetExpiredDate_Ljava_lang_String_Handler")]
			set {
				const string __id = "setExpiredDate.(Ljava/lang/String;)V";
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Frees the string argument's local reference after setExpiredDate returns or
					// throws.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached delegate for getFilters, which returns an InAppFilters object.
		/// </summary>
		static Delegate? cb_getFilters;
#pragma warning disable 0169
		static Delegate GetGetFiltersHandler ()
		{
			if (cb_getFilters == null)
				cb_getFilters = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetFilters);
			return cb_getFilters;
		}

		/// <summary>
		/// Java-to-managed getFilters: ToLocalJniHandle gives Java a new local reference to the
		/// Java object behind the managed InAppFilters.
		/// </summary>
		static IntPtr n_GetFilters (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Eltevan.Android.Inapp.Models.InApp __this = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InApp> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Filters);
		}
#pragma warning restore 0169

		static Delegate? cb_setFilters_Lcom_eltevan_android_inapp_models_InAppFilters_;
#pragma warning disable 0169
		static Delegate GetSetFilters_Lcom_eltevan_android_inapp_models_InAppFilters_Handler ()
		{
			if (cb_setFilters_Lcom_eltevan_android_inapp_models_InAppFilters_ == null)
				cb_setFilters_Lcom_eltevan_android_inapp_models_InAppFilters_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetFilters_Lcom_eltevan_android_inapp_models_InAppFilters_);
			return cb_setFilters_Lcom_eltevan_android_inapp_models_InAppFilters_;
		}

		/// <summary>
		/// Java-to-managed setFilters: GetObject finds or creates the managed InAppFilters wrapper
		/// for the incoming handle without taking over the caller's reference.
		/// </summary>
		static void n_SetFilters_Lcom_eltevan_android_inapp_models_InAppFilters_ (IntPtr jnienv, IntPtr native__this, IntPtr native_filters)
		{
			global::Com.Eltevan.Android.Inapp.Models.InApp __this = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InApp> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Eltevan.Android.Inapp.Models.InAppFilters? filters = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InAppFilters> (native_filters, JniHandleOwnership.DoNotTransfer);
			__this.Filters = filters;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.models']/class[@name='InApp']/method[@name='getFilters' and count(parameter)=0]"
		public virtual unsafe global::Com.Eltevan.Android.Inapp.Models.InAppFilters? Filters {
			// Filters maps getFilters and setFilters. There is no string conversion, only wrapping
			// of the Java InAppFilters object.
			[Register ("getFilters", "()Lcom/eltevan/android/inapp/models/InAppFilters;", "GetGetFiltersHandler")]
			get {
				const string __id = "getFilters.()Lcom/eltevan/android/inapp/models/InAppFilters;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetObject takes over the returned local reference and yields the managed wrapper
				// for it.
				return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InAppFilters> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setFilters", "(Lcom/eltevan/android/inapp/models/InAppFilters;)V", "GetSetFilters_Lcom_eltevan_android_inapp_models_InAppFilters_Handler")]
			set {
				const string __id = "setFilters.(Lcom/eltevan/android/inapp/models/InAppFilters;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The argument is built from the wrapper itself, so its existing handle is
					// passed and no temporary reference is made. That is why finally only keeps
					// value alive instead of deleting a reference.
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Holds value reachable until setFilters has finished using its handle.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Cached delegate for getInAppId; its _JniMarshal_PP_I shape returns a plain int.
		/// </summary>
		static Delegate? cb_getInAppId;
#pragma warning disable 0169
		static Delegate GetGetInAppIdHandler ()
		{
			if (cb_getInAppId == null)
				cb_getInAppId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetInAppId);
			return cb_getInAppId;
		}

		/// <summary>
		/// Returns the peer's InAppId straight to Java, since an int needs no reference handling.
		/// </summary>
		static int n_GetInAppId (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Eltevan.Android.Inapp.Models.InApp __this = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InApp> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.InAppId;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for setInAppId; _JniMarshal_PPI_V receives the int itself rather than a
		/// handle.
		/// </summary>
		static Delegate? cb_setInAppId_I;
#pragma warning disable 0169
		static Delegate GetSetInAppId_IHandler ()
		{
			if (cb_setInAppId_I == null)
				cb_setInAppId_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetInAppId_I);
			return cb_setInAppId_I;
		}

		/// <summary>
		/// Stores the int from Java through the virtual InAppId setter; no handle is involved.
		/// </summary>
		static void n_SetInAppId_I (IntPtr jnienv, IntPtr native__this, int inAppId)
		{
			global::Com.Eltevan.Android.Inapp.Models.InApp __this = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InApp> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.InAppId = inAppId;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.models']/class[@name='InApp']/method[@name='getInAppId' and count(parameter)=0]"
		public virtual unsafe int InAppId {
			[Register ("getInAppId", "()I", "GetGetInAppIdHandler")]
			get {
				const string __id = "getInAppId.()I";
				// InvokeVirtualInt32Method returns the Java int directly, so nothing needs
				// releasing.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
			[Register ("setInAppId", "(I)V", "GetSetInAppId_IHandler")]
			set {
				const string __id = "setInAppId.(I)V";
				// No try/finally is needed, because the int is passed by value and creates no JNI
				// reference.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		static Delegate? cb_getInAppShow;
#pragma warning disable 0169
		static Delegate GetGetInAppShowHandler ()
		{
			if (cb_getInAppShow == null)
				cb_getInAppShow = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetInAppShow);
			return cb_getInAppShow;
		}

		static IntPtr n_GetInAppShow (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Eltevan.Android.Inapp.Models.InApp __this = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InApp> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.InAppShow);
		}
#pragma warning restore 0169

		static Delegate? cb_setInAppShow_Lcom_eltevan_android_inapp_models_InAppShow_;
#pragma warning disable 0169
		static Delegate GetSetInAppShow_Lcom_eltevan_android_inapp_models_InAppShow_Handler ()
		{
			if (cb_setInAppShow_Lcom_eltevan_android_inapp_models_InAppShow_ == null)
				cb_setInAppShow_Lcom_eltevan_android_inapp_models_InAppShow_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetInAppShow_Lcom_eltevan_android_inapp_models_InAppShow_);
			return cb_setInAppShow_Lcom_eltevan_android_inapp_models_InAppShow_;
		}

		static void n_SetInAppShow_Lcom_eltevan_android_inapp_models_InAppShow_ (IntPtr jnienv, IntPtr native__this, IntPtr native_inAppShow)
		{
			global::Com.Eltevan.Android.Inapp.Models.InApp __this = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InApp> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Eltevan.Android.Inapp.Models.InAppShow? inAppShow = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InAppShow> (native_inAppShow, JniHandleOwnership.DoNotTransfer);
			__this.InAppShow = inAppShow;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.models']/class[@name='InApp']/method[@name='getInAppShow' and count(parameter)=0]"
		public virtual unsafe global::Com.Eltevan.Android.Inapp.Models.InAppShow? InAppShow {
			[Register ("getInAppShow", "()Lcom/eltevan/android/inapp/models/InAppShow;", "GetGetInAppShowHandler")]
			get {
				const string __id = "getInAppShow.()Lcom/eltevan/android/inapp/models/InAppShow;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InAppShow> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setInAppShow", "(Lcom/eltevan/android/inapp/models/InAppShow;)V", "GetSetInAppShow_Lcom_eltevan_android_inapp_models_InAppShow_Handler")]
			set {
				const string __id = "setInAppShow.(Lcom/eltevan/android/inapp/models/InAppShow;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Cached delegate for getInAppVersion; there is no setter handler because InAppVersion has
		/// no setter.
		/// </summary>
		static Delegate? cb_getInAppVersion;
#pragma warning disable 0169
		static Delegate GetGetInAppVersionHandler ()
		{
			if (cb_getInAppVersion == null)
				cb_getInAppVersion = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetInAppVersion);
			return cb_getInAppVersion;
		}

		static int n_GetInAppVersion (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Eltevan.Android.Inapp.Models.InApp __this = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InApp> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns InAppVersion to Java as an int.
			return __this.InAppVersion;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.models']/class[@name='InApp']/method[@name='getInAppVersion' and count(parameter)=0]"
		public virtual unsafe int InAppVersion {
			// InAppVersion is read-only: only getInAppVersion is bound, so it cannot be assigned
			// from managed code.
			[Register ("getInAppVersion", "()I", "GetGetInAppVersionHandler")]
			get {
				const string __id = "getInAppVersion.()I";
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
		}

		/// <summary>
		/// Cached delegate for isSilent; _JniMarshal_PP_Z returns a boolean.
		/// </summary>
		static Delegate? cb_isSilent;
#pragma warning disable 0169
		static Delegate GetIsSilentHandler ()
		{
			if (cb_isSilent == null)
				cb_isSilent = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsSilent);
			return cb_isSilent;
		}

		/// <summary>
		/// Returns the peer's IsSilent value to Java.
		/// </summary>
		static bool n_IsSilent (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Eltevan.Android.Inapp.Models.InApp __this = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InApp> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsSilent;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.models']/class[@name='InApp']/method[@name='isSilent' and count(parameter)=0]"
		public virtual unsafe bool IsSilent {
			// IsSilent maps the Java boolean getter isSilent and has no setter.
			[Register ("isSilent", "()Z", "GetIsSilentHandler")]
			get {
				const string __id = "isSilent.()Z";
				// InvokeVirtualBooleanMethod converts the JNI boolean to a C# bool.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		/// <summary>
		/// Cached delegate for getJsonCustomData, which returns an org.json JSONObject.
		/// </summary>
		static Delegate? cb_getJsonCustomData;
#pragma warning disable 0169
		static Delegate GetGetJsonCustomDataHandler ()
		{
			if (cb_getJsonCustomData == null)
				cb_getJsonCustomData = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetJsonCustomData);
			return cb_getJsonCustomData;
		}

		/// <summary>
		/// Gives Java a local reference to the JSONObject behind the peer's JsonCustomData.
		/// </summary>
		static IntPtr n_GetJsonCustomData (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Eltevan.Android.Inapp.Models.InApp __this = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InApp> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.JsonCustomData);
		}
#pragma warning restore 0169

		static Delegate? cb_setJsonCustomData_Lorg_json_JSONObject_;
#pragma warning disable 0169
		static Delegate GetSetJsonCustomData_Lorg_json_JSONObject_Handler ()
		{
			if (cb_setJsonCustomData_Lorg_json_JSONObject_ == null)
				cb_setJsonCustomData_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetJsonCustomData_Lorg_json_JSONObject_);
			return cb_setJsonCustomData_Lorg_json_JSONObject_;
		}

		/// <summary>
		/// Wraps the incoming JSONObject handle without taking it over and stores it through the
		/// virtual setter.
		/// </summary>
		static void n_SetJsonCustomData_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_jsonCustomData)
		{
			global::Com.Eltevan.Android.Inapp.Models.InApp __this = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InApp> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Json.JSONObject? jsonCustomData = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_jsonCustomData, JniHandleOwnership.DoNotTransfer);
			__this.JsonCustomData = jsonCustomData;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.models']/class[@name='InApp']/method[@name='getJsonCustomData' and count(parameter)=0]"
		public virtual unsafe global::Org.Json.JSONObject? JsonCustomData {
			// JsonCustomData maps getJsonCustomData and setJsonCustomData, and it is a separate
			// property from the HashMap-based CustomData.
			[Register ("getJsonCustomData", "()Lorg/json/JSONObject;", "GetGetJsonCustomDataHandler")]
			get {
				const string __id = "getJsonCustomData.()Lorg/json/JSONObject;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setJsonCustomData", "(Lorg/json/JSONObject;)V", "GetSetJsonCustomData_Lorg_json_JSONObject_Handler")]
			set {
				const string __id = "setJsonCustomData.(Lorg/json/JSONObject;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The JSONObject's own handle is passed, so finally only needs KeepAlive.
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Cached delegate for getLastVersionId, an int getter.
		/// </summary>
		static Delegate? cb_getLastVersionId;
#pragma warning disable 0169
		static Delegate GetGetLastVersionIdHandler ()
		{
			if (cb_getLastVersionId == null)
				cb_getLastVersionId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetLastVersionId);
			return cb_getLastVersionId;
		}

		/// <summary>
		/// Returns LastVersionId to Java.
		/// </summary>
		static int n_GetLastVersionId (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Eltevan.Android.Inapp.Models.InApp __this = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InApp> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.LastVersionId;
		}
#pragma warning restore 0169

		static Delegate? cb_setLastVersionId_I;
#pragma warning disable 0169
		static Delegate GetSetLastVersionId_IHandler ()
		{
			if (cb_setLastVersionId_I == null)
				cb_setLastVersionId_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetLastVersionId_I);
			return cb_setLastVersionId_I;
		}

		/// <summary>
		/// Stores the int from Java through the virtual LastVersionId setter.
		/// </summary>
		static void n_SetLastVersionId_I (IntPtr jnienv, IntPtr native__this, int lastVersionId)
		{
			global::Com.Eltevan.Android.Inapp.Models.InApp __this = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InApp> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.LastVersionId = lastVersionId;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.models']/class[@name='InApp']/method[@name='getLastVersionId' and count(parameter)=0]"
		public virtual unsafe int LastVersionId {
			// LastVersionId maps getLastVersionId and setLastVersionId; like InAppId, it needs no
			// reference cleanup.
			[Register ("getLastVersionId", "()I", "GetGetLastVersionIdHandler")]
			get {
				const string __id = "getLastVersionId.()I";
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
			[Register ("setLastVersionId", "(I)V", "GetSetLastVersionId_IHandler")]
			set {
				const string __id = "setLastVersionId.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Cached delegate for getName.
		/// </summary>
		static Delegate? cb_getName;
#pragma warning disable 0169
		static Delegate GetGetNameHandler ()
		{
			if (cb_getName == null)
				cb_getName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetName);
			return cb_getName;
		}

		/// <summary>
		/// Returns Name to Java as a new string local reference.
		/// </summary>
		static IntPtr n_GetName (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Eltevan.Android.Inapp.Models.InApp __this = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InApp> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.Name);
		}
#pragma warning restore 0169

		static Delegate? cb_setName_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetName_Ljava_lang_String_Handler ()
		{
			if (cb_setName_Ljava_lang_String_ == null)
				cb_setName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetName_Ljava_lang_String_);
			return cb_setName_Ljava_lang_String_;
		}

		/// <summary>
		/// Reads the caller's string without taking it over and stores it as Name.
		/// </summary>
		static void n_SetName_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_name)
		{
			global::Com.Eltevan.Android.Inapp.Models.InApp __this = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InApp> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? name = JNIEnv.GetString (native_name, JniHandleOwnership.DoNotTransfer);
			__this.Name = name;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.models']/class[@name='InApp']/method[@name='getName' and count(parameter)=0]"
		public virtual unsafe string? Name {
			// Name maps getName and setName with the same string marshalling as CacheTtl.
			[Register ("getName", "()Ljava/lang/String;", "GetGetNameHandler")]
			get {
				const string __id = "getName.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setName", "(Ljava/lang/String;)V", "GetSetName_Ljava_lang_String_Handler")]
			set {
				const string __id = "setName.(Ljava/lang/String;)V";
				// The local reference made here is deleted in finally after setName returns.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached delegate for getProperties, which returns InAppProperties.
		/// </summary>
		static Delegate? cb_getProperties;
#pragma warning disable 0169
		static Delegate GetGetPropertiesHandler ()
		{
			if (cb_getProperties == null)
				cb_getProperties = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetProperties);
			return cb_getProperties;
		}

		/// <summary>
		/// Gives Java a local reference to the Java object behind Properties.
		/// </summary>
		static IntPtr n_GetProperties (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Eltevan.Android.Inapp.Models.InApp __this = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InApp> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Properties);
		}
#pragma warning restore 0169

		static Delegate? cb_setProperties_Lcom_eltevan_android_inapp_models_InAppProperties_;
#pragma warning disable 0169
		static Delegate GetSetProperties_Lcom_eltevan_android_inapp_models_InAppProperties_Handler ()
		{
			if (cb_setProperties_Lcom_eltevan_android_inapp_models_InAppProperties_ == null)
				cb_setProperties_Lcom_eltevan_android_inapp_models_InAppProperties_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetProperties_Lcom_eltevan_android_inapp_models_InAppProperties_);
			return cb_setProperties_Lcom_eltevan_android_inapp_models_InAppProperties_;
		}

		/// <summary>
		/// Finds or creates the managed InAppProperties wrapper for the incoming handle and stores
		/// it.
		/// </summary>
		static void n_SetProperties_Lcom_eltevan_android_inapp_models_InAppProperties_ (IntPtr jnienv, IntPtr native__this, IntPtr native_properties)
		{
			global::Com.Eltevan.Android.Inapp.Models.InApp __this = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InApp> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Eltevan.Android.Inapp.Models.InAppProperties? properties = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InAppProperties> (native_properties, JniHandleOwnership.DoNotTransfer);
			__this.Properties = properties;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.models']/class[@name='InApp']/method[@name='getProperties' and count(parameter)=0]"
		public virtual unsafe global::Com.Eltevan.Android.Inapp.Models.InAppProperties? Properties {
			// Properties maps getProperties and setProperties and passes InAppProperties objects
			// by their own handles.
			[Register ("getProperties", "()Lcom/eltevan/android/inapp/models/InAppProperties;", "GetGetPropertiesHandler")]
			get {
				const string __id = "getProperties.()Lcom/eltevan/android/inapp/models/InAppProperties;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InAppProperties> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setProperties", "(Lcom/eltevan/android/inapp/models/InAppProperties;)V", "GetSetProperties_Lcom_eltevan_android_inapp_models_InAppProperties_Handler")]
			set {
				const string __id = "setProperties.(Lcom/eltevan/android/inapp/models/InAppProperties;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps value reachable until setProperties has returned.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Cached delegate for getSchema, which returns InAppSchema.
		/// </summary>
		static Delegate? cb_getSchema;
#pragma warning disable 0169
		static Delegate GetGetSchemaHandler ()
		{
			if (cb_getSchema == null)
				cb_getSchema = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSchema);
			return cb_getSchema;
		}

		/// <summary>
		/// Gives Java a local reference to the Java object behind Schema.
		/// </summary>
		static IntPtr n_GetSchema (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Eltevan.Android.Inapp.Models.InApp __this = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InApp> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Schema);
		}
#pragma warning restore 0169

		static Delegate? cb_setSchema_Lcom_eltevan_android_inapp_models_InAppSchema_;
#pragma warning disable 0169
		static Delegate GetSetSchema_Lcom_eltevan_android_inapp_models_InAppSchema_Handler ()
		{
			if (cb_setSchema_Lcom_eltevan_android_inapp_models_InAppSchema_ == null)
				cb_setSchema_Lcom_eltevan_android_inapp_models_InAppSchema_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetSchema_Lcom_eltevan_android_inapp_models_InAppSchema_);
			return cb_setSchema_Lcom_eltevan_android_inapp_models_InAppSchema_;
		}

		/// <summary>
		/// Wraps the incoming InAppSchema handle and stores it through the virtual setter.
		/// </summary>
		static void n_SetSchema_Lcom_eltevan_android_inapp_models_InAppSchema_ (IntPtr jnienv, IntPtr native__this, IntPtr native_schema)
		{
			global::Com.Eltevan.Android.Inapp.Models.InApp __this = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InApp> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Eltevan.Android.Inapp.Models.InAppSchema? schema = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InAppSchema> (native_schema, JniHandleOwnership.DoNotTransfer);
			__this.Schema = schema;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.models']/class[@name='InApp']/method[@name='getSchema' and count(parameter)=0]"
		public virtual unsafe global::Com.Eltevan.Android.Inapp.Models.InAppSchema? Schema {
			// Schema maps getSchema and setSchema; its object marshalling is the same as for
			// Filters and Properties.
			[Register ("getSchema", "()Lcom/eltevan/android/inapp/models/InAppSchema;", "GetGetSchemaHandler")]
			get {
				const string __id = "getSchema.()Lcom/eltevan/android/inapp/models/InAppSchema;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InAppSchema> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setSchema", "(Lcom/eltevan/android/inapp/models/InAppSchema;)V", "GetSetSchema_Lcom_eltevan_android_inapp_models_InAppSchema_Handler")]
			set {
				const string __id = "setSchema.(Lcom/eltevan/android/inapp/models/InAppSchema;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Cached delegate for isShowOnce. The Java getter uses the is prefix while the managed
		/// property is named ShowOnce.
		/// </summary>
		static Delegate? cb_isShowOnce;
#pragma warning disable 0169
		static Delegate GetIsShowOnceHandler ()
		{
			if (cb_isShowOnce == null)
				cb_isShowOnce = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsShowOnce);
			return cb_isShowOnce;
		}

		/// <summary>
		/// Returns ShowOnce to Java as a boolean.
		/// </summary>
		static bool n_IsShowOnce (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Eltevan.Android.Inapp.Models.InApp __this = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InApp> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ShowOnce;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for setShowOnce; _JniMarshal_PPZ_V receives the boolean itself.
		/// </summary>
		static Delegate? cb_setShowOnce_Z;
#pragma warning disable 0169
		static Delegate GetSetShowOnce_ZHandler ()
		{
			if (cb_setShowOnce_Z == null)
				cb_setShowOnce_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetShowOnce_Z);
			return cb_setShowOnce_Z;
		}

		/// <summary>
		/// Stores the boolean from Java through the virtual ShowOnce setter.
		/// </summary>
		static void n_SetShowOnce_Z (IntPtr jnienv, IntPtr native__this, bool showOnce)
		{
			global::Com.Eltevan.Android.Inapp.Models.InApp __this = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InApp> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ShowOnce = showOnce;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.models']/class[@name='InApp']/method[@name='isShowOnce' and count(parameter)=0]"
		public virtual unsafe bool ShowOnce {
			// ShowOnce pairs isShowOnce with setShowOnce. The getter's Java name differs from the
			// setter's stem, so each __id string must keep its own exact name.
			[Register ("isShowOnce", "()Z", "GetIsShowOnceHandler")]
			get {
				const string __id = "isShowOnce.()Z";
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
			[Register ("setShowOnce", "(Z)V", "GetSetShowOnce_ZHandler")]
			set {
				const string __id = "setShowOnce.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The bool goes into the argument slot as a JNI boolean, and no reference is
				// created.
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Cached delegate for getVersion, another int getter.
		/// </summary>
		static Delegate? cb_getVersion;
#pragma warning disable 0169
		static Delegate GetGetVersionHandler ()
		{
			if (cb_getVersion == null)
				cb_getVersion = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetVersion);
			return cb_getVersion;
		}

		/// <summary>
		/// Returns Version to Java.
		/// </summary>
		static int n_GetVersion (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Eltevan.Android.Inapp.Models.InApp __this = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InApp> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Version;
		}
#pragma warning restore 0169

		static Delegate? cb_setVersion_I;
#pragma warning disable 0169
		static Delegate GetSetVersion_IHandler ()
		{
			if (cb_setVersion_I == null)
				cb_setVersion_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetVersion_I);
			return cb_setVersion_I;
		}

		/// <summary>
		/// Stores the int from Java as Version.
		/// </summary>
		static void n_SetVersion_I (IntPtr jnienv, IntPtr native__this, int version)
		{
			global::Com.Eltevan.Android.Inapp.Models.InApp __this = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InApp> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Version = version;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.models']/class[@name='InApp']/method[@name='getVersion' and count(parameter)=0]"
		public virtual unsafe int Version {
			// Version maps getVersion and setVersion. It is a separate value from InAppVersion and
			// LastVersionId, each read from its own Java method.
			[Register ("getVersion", "()I", "GetGetVersionHandler")]
			get {
				const string __id = "getVersion.()I";
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
			[Register ("setVersion", "(I)V", "GetSetVersion_IHandler")]
			set {
				const string __id = "setVersion.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.models']/class[@name='InApp']/method[@name='getInAppIdFromJson' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
		[Register ("getInAppIdFromJson", "(Lorg/json/JSONObject;)I", "")]
		public static unsafe int GetInAppIdFromJson (global::Org.Json.JSONObject? json)
		{
			// Calls the Java static getInAppIdFromJson through StaticMethods, so no InApp instance
			// is needed. json is passed by its own handle, and the Java int result is returned as
			// is.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (json);
				return _members.StaticMethods.InvokeInt32Method ("getInAppIdFromJson.(Lorg/json/JSONObject;)I", __args);
			} finally {
				// Keeps json reachable until the Java call has used its handle.
				global::System.GC.KeepAlive (json);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.models']/class[@name='InApp']/method[@name='getPropertiesFromJson' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
		[Register ("getPropertiesFromJson", "(Lorg/json/JSONObject;)Ljava/lang/String;", "")]
		public static unsafe string? GetPropertiesFromJson (global::Org.Json.JSONObject? json)
		{
			// Calls the Java static getPropertiesFromJson with json's handle, then converts the
			// returned Java string, taking over and releasing its local reference.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (json);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getPropertiesFromJson.(Lorg/json/JSONObject;)Ljava/lang/String;", __args);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (json);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.models']/class[@name='InApp']/method[@name='initialization' and count(parameter)=0]"
		[Register ("initialization", "()Lcom/eltevan/android/inapp/models/InApp;", "")]
		public static unsafe global::Com.Eltevan.Android.Inapp.Models.InApp? Initialization ()
		{
			// Static factory: calls the Java static initialization method and wraps the InApp
			// object it returns, with GetObject taking over the local reference.
			const string __id = "initialization.()Lcom/eltevan/android/inapp/models/InApp;";
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InApp> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Cached delegate for the toJson callback.
		/// </summary>
		static Delegate? cb_toJson;
#pragma warning disable 0169
		static Delegate GetToJsonHandler ()
		{
			if (cb_toJson == null)
				cb_toJson = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ToJson);
			return cb_toJson;
		}

		/// <summary>
		/// Java-to-managed toJson: calls the managed ToJson, possibly overridden, and gives Java a
		/// local reference to the resulting JSONObject.
		/// </summary>
		static IntPtr n_ToJson (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Eltevan.Android.Inapp.Models.InApp __this = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InApp> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.ToJson ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.models']/class[@name='InApp']/method[@name='toJson' and count(parameter)=0]"
		[Register ("toJson", "()Lorg/json/JSONObject;", "GetToJsonHandler")]
		public virtual unsafe global::Org.Json.JSONObject? ToJson ()
		{
			// toJson is a virtual Java call, and its JSONObject result is wrapped with GetObject,
			// which takes over the local reference.
			const string __id = "toJson.()Lorg/json/JSONObject;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.eltevan.android.inapp.models']/class[@name='InApp']/constructor[@name='InApp' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String']]"
		[Register (".ctor", "(Landroid/content/Context;Ljava/lang/String;)V", "")]
		public unsafe InApp (global::Android.Content.Context? context, string? jsonString) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creating a Java object when this managed object already has a handle. That
			// happens when the runtime builds a managed peer for a Java instance that already
			// exists; without the check, a second Java object would be made.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// The JSON text is copied into a Java string local reference, which is deleted in
			// finally.
			IntPtr native_jsonString = JNIEnv.NewString (jsonString);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// The context is passed by its own handle, so only the string needs a temporary
				// reference.
				__args [0] = new JniArgumentValue (context);
				__args [1] = new JniArgumentValue (native_jsonString);
				// Passing GetType() rather than typeof(InApp) lets a managed subclass have its own
				// Java wrapper class instantiated instead of the plain Java InApp.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Ljava/lang/String;)V", ((object) this).GetType (), __args);
				// Binds the new Java object to this managed instance and takes over the local
				// reference. It sits between the start and finish calls, so this object already
				// owns its Java handle when construction completes.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Completes construction with the same signature and arguments given to
				// StartCreateInstance.
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_jsonString);
				// Keeps context reachable until the Java constructor has used its handle.
				global::System.GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.eltevan.android.inapp.models']/class[@name='InApp']/constructor[@name='InApp' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='org.json.JSONObject']]"
		[Register (".ctor", "(Landroid/content/Context;Lorg/json/JSONObject;)V", "")]
		public unsafe InApp (global::Android.Content.Context? context, global::Org.Json.JSONObject? json) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same guard as the other constructors: an existing handle means the Java object is
			// already there.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// The context and JSONObject are both passed by their own handles, so unlike the
			// string constructor, nothing needs deleting, only keeping alive.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (context);
				__args [1] = new JniArgumentValue (json);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Lorg/json/JSONObject;)V", ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Lorg/json/JSONObject;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (json);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.eltevan.android.inapp.models']/class[@name='InApp']/constructor[@name='InApp' and count(parameter)=12 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='boolean'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='java.lang.String'] and parameter[6][@type='com.eltevan.android.inapp.models.InAppProperties'] and parameter[7][@type='java.lang.String'] and parameter[8][@type='com.eltevan.android.inapp.models.InAppSchema'] and parameter[9][@type='com.eltevan.android.inapp.models.InAppShow'] and parameter[10][@type='java.util.HashMap'] and parameter[11][@type='int'] and parameter[12][@type='java.lang.String']]"
		[Register (".ctor", "(IIZLjava/lang/String;Ljava/lang/String;Lcom/eltevan/android/inapp/models/InAppProperties;Ljava/lang/String;Lcom/eltevan/android/inapp/models/InAppSchema;Lcom/eltevan/android/inapp/models/InAppShow;Ljava/util/HashMap;ILjava/lang/String;)V", "")]
		public unsafe InApp (int inAppId, int lastVersionId, bool showOnce, string? creationDate, string? expiredDate, global::Com.Eltevan.Android.Inapp.Models.InAppProperties? properties, string? cacheTtl, global::Com.Eltevan.Android.Inapp.Models.InAppSchema? schema, global::Com.Eltevan.Android.Inapp.Models.InAppShow? inAppShow, global::System.Collections.Generic.IDictionary<string?, string?>? customData, int version, string? name) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Guards against building a second Java object for a managed peer that already has
			// one.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Each string and the customData dictionary become temporary local references before
			// the call, and all five are deleted in finally. Properties, schema and inAppShow pass
			// their existing handles instead.
			IntPtr native_creationDate = JNIEnv.NewString (creationDate);
			IntPtr native_expiredDate = JNIEnv.NewString (expiredDate);
			IntPtr native_cacheTtl = JNIEnv.NewString (cacheTtl);
			IntPtr native_customData = global::Android.Runtime.JavaDictionary<string?, string?>.ToLocalJniHandle (customData);
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				// Twelve slots are filled in the order of the JNI signature: for example, inAppId
				// goes to slot 0, showOnce to slot 2, customData's map to slot 9 and name to slot
				// 11. A slot out of order would hand Java a value of the wrong type.
				JniArgumentValue* __args = stackalloc JniArgumentValue [12];
				__args [0] = new JniArgumentValue (inAppId);
				__args [1] = new JniArgumentValue (lastVersionId);
				__args [2] = new JniArgumentValue (showOnce);
				__args [3] = new JniArgumentValue (native_creationDate);
				__args [4] = new JniArgumentValue (native_expiredDate);
				__args [5] = new JniArgumentValue (properties);
				__args [6] = new JniArgumentValue (native_cacheTtl);
				__args [7] = new JniArgumentValue (schema);
				__args [8] = new JniArgumentValue (inAppShow);
				__args [9] = new JniArgumentValue (native_customData);
				__args [10] = new JniArgumentValue (version);
				__args [11] = new JniArgumentValue (native_name);
				// The signature string is repeated verbatim in the Register attribute and in both
				// create calls, and all three must stay identical.
				var __r = _members.InstanceMethods.StartCreateInstance ("(IIZLjava/lang/String;Ljava/lang/String;Lcom/eltevan/android/inapp/models/InAppProperties;Ljava/lang/String;Lcom/eltevan/android/inapp/models/InAppSchema;Lcom/eltevan/android/inapp/models/InAppShow;Ljava/util/HashMap;ILjava/lang/String;)V", ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(IIZLjava/lang/String;Ljava/lang/String;Lcom/eltevan/android/inapp/models/InAppProperties;Ljava/lang/String;Lcom/eltevan/android/inapp/models/InAppSchema;Lcom/eltevan/android/inapp/models/InAppShow;Ljava/util/HashMap;ILjava/lang/String;)V", this, __args);
			} finally {
				// Cleanup runs even if construction throws, so no local reference from the
				// conversions above is left behind.
				JNIEnv.DeleteLocalRef (native_creationDate);
				JNIEnv.DeleteLocalRef (native_expiredDate);
				JNIEnv.DeleteLocalRef (native_cacheTtl);
				JNIEnv.DeleteLocalRef (native_customData);
				JNIEnv.DeleteLocalRef (native_name);
				// The object arguments and the dictionary are kept reachable until the Java
				// constructor has returned.
				global::System.GC.KeepAlive (properties);
				global::System.GC.KeepAlive (schema);
				global::System.GC.KeepAlive (inAppShow);
				global::System.GC.KeepAlive (customData);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.eltevan.android.inapp.models']/class[@name='InApp']/constructor[@name='InApp' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe InApp (string? jsonString) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Guards against creating a second Java object when the runtime has already attached a
			// handle.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Copies the JSON text into a Java string. Unlike the two-argument string form, this
			// constructor takes no Context.
			IntPtr native_jsonString = JNIEnv.NewString (jsonString);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_jsonString);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Finishes construction after SetHandle has bound the Java object to this
				// instance.
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_jsonString);
			}
		}

		/// <summary>
		/// Static member table for the Java class, keyed by its JNI name and bound to
		/// typeof(InApp). Every accessor, static helper and constructor above resolves its Java
		/// method through it by a name-and-signature key.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/eltevan/android/inapp/models/InApp", typeof (InApp));
	}
}
