/*
 * Exposes a Java class to .NET over JNI: each static property reads or writes one static field of
 * that Java class, and each instance method forwards its arguments to the Java method of the same
 * registered name and wraps the returned Java object as a Task peer. The public constructor
 * creates the Java object from a url and a token string. For every virtual method, a cached
 * delegate, a handler getter and an n_ entry point let Java call back into a managed override. All
 * field and method lookups go through the one static _members table, keyed by name and JNI
 * signature strings that must match the Java class exactly. Local references made for string
 * arguments are deleted in finally blocks, and object arguments are kept alive until each call
 * returns.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Android.Runtime;
using Java.Interop;
using ES.Ralbemex.Fidotoandroidlibrary.Api.Bean;
using ES.Ralbemex.Fidotoandroidlibrary.Backend.Api.Bean;
using ES.Ralbemex.Fidotoandroidlibrary.Util;

namespace ES.Ralbemex.Fidotoandroidlibrary.Backend.Api.Impl
{
	/// <summary>
	/// Binds this managed class to the Java class at the given path; with DoNotGenerateAcw set,
	/// that Java class is used as it stands and no extra Java wrapper class is made for this type.
	/// </summary>
	[global::Android.Runtime.Register ("es/ralbemex/fidotoandroidlibrary/backend/api/impl/AuthService", DoNotGenerateAcw=true)]
	public class AuthService : global::Java.Lang.Object
	{

		/// <summary>
		/// Each static property below reads and writes a static field of the Java class through
		/// _members. The getter fetches the field by its id and wraps the returned local reference
		/// as a managed peer; the setter turns the value into a local reference, stores it in the
		/// field and then deletes that local reference, since the Java field holds its own
		/// reference to the object.
		/// </summary>
		[Register ("responseAppSettings")]
		public static global::ES.Ralbemex.Fidotoandroidlibrary.Api.Bean.ResponseAppSettings ResponseAppSettings {
			get {
				// The id is the Java field name, a dot, and its JNI type descriptor; it must match
				// the Java declaration exactly, or the field lookup fails at run time.
				const string __id = "responseAppSettings.Les/ralbemex/fidotoandroidlibrary/api/bean/ResponseAppSettings;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				// TransferLocalRef hands the local reference to the returned wrapper, which then
				// owns and releases it, so the getter does not delete it itself.
				return global::Java.Lang.Object.GetObject<global::ES.Ralbemex.Fidotoandroidlibrary.Api.Bean.ResponseAppSettings> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "responseAppSettings.Les/ralbemex/fidotoandroidlibrary/api/bean/ResponseAppSettings;";
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				// The finally block deletes the local reference even when SetValue throws, so
				// repeated sets do not fill the JNI local reference table.
				try {
					_members.StaticFields.SetValue (__id, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Same read and write pattern as ResponseAppSettings, for a field typed with the
		/// ExtensionAssertion class from the backend bean package.
		/// </summary>
		[Register ("responseAssertionOptions")]
		public static global::ES.Ralbemex.Fidotoandroidlibrary.Backend.Api.Bean.ExtensionAssertion ResponseAssertionOptions {
			get {
				const string __id = "responseAssertionOptions.Les/ralbemex/fidotoandroidlibrary/backend/api/bean/ExtensionAssertion;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::ES.Ralbemex.Fidotoandroidlibrary.Backend.Api.Bean.ExtensionAssertion> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "responseAssertionOptions.Les/ralbemex/fidotoandroidlibrary/backend/api/bean/ExtensionAssertion;";
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.StaticFields.SetValue (__id, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// The Java field is a java.util.List; the getter wraps it as a non-generic IList through
		/// JavaList, so element types are not checked here and callers cast items themselves.
		/// </summary>
		[Register ("responseCredentialsByUser")]
		public static global::System.Collections.IList ResponseCredentialsByUser {
			get {
				const string __id = "responseCredentialsByUser.Ljava/util/List;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Android.Runtime.JavaList.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "responseCredentialsByUser.Ljava/util/List;";
				// JavaList.ToLocalJniHandle gives a local Java list reference for the .NET list;
				// that local reference is deleted in the finally below once the field has been
				// set.
				IntPtr native_value = global::Android.Runtime.JavaList.ToLocalJniHandle (value);
				try {
					_members.StaticFields.SetValue (__id, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Same pattern for the ResponseMakeCredential field of the backend bean package.
		/// </summary>
		[Register ("responseMakeCredential")]
		public static global::ES.Ralbemex.Fidotoandroidlibrary.Backend.Api.Bean.ResponseMakeCredential ResponseMakeCredential {
			get {
				const string __id = "responseMakeCredential.Les/ralbemex/fidotoandroidlibrary/backend/api/bean/ResponseMakeCredential;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::ES.Ralbemex.Fidotoandroidlibrary.Backend.Api.Bean.ResponseMakeCredential> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "responseMakeCredential.Les/ralbemex/fidotoandroidlibrary/backend/api/bean/ResponseMakeCredential;";
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.StaticFields.SetValue (__id, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Same pattern for ResponseMakeCredentialOptions; its type comes from the backend bean
		/// package, unlike ResponseAppSettings, whose type comes from the api bean package.
		/// </summary>
		[Register ("responseMakeCredentialOptions")]
		public static global::ES.Ralbemex.Fidotoandroidlibrary.Backend.Api.Bean.ResponseMakeCredentialOptions ResponseMakeCredentialOptions {
			get {
				const string __id = "responseMakeCredentialOptions.Les/ralbemex/fidotoandroidlibrary/backend/api/bean/ResponseMakeCredentialOptions;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::ES.Ralbemex.Fidotoandroidlibrary.Backend.Api.Bean.ResponseMakeCredentialOptions> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "responseMakeCredentialOptions.Les/ralbemex/fidotoandroidlibrary/backend/api/bean/ResponseMakeCredentialOptions;";
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.StaticFields.SetValue (__id, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// For the string field, the getter copies the Java string into a .NET string with
		/// JNIEnv.GetString and frees the local reference it was given; the setter builds a fresh
		/// Java string with NewString, stores it, and deletes that local reference.
		/// </summary>
		[Register ("StatusResponseString")]
		public static string StatusResponseString {
			get {
				const string __id = "StatusResponseString.Ljava/lang/String;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "StatusResponseString.Ljava/lang/String;";
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.StaticFields.SetValue (__id, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		
		/// <summary>
		/// Handle of the Java class reference held by _members, available to other code in this
		/// assembly.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// These three overrides tell the Java.Lang.Object base class which member table, Java
		/// class and managed type this wrapper is bound to; all of them read from the single static
		/// _members.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer tells the base class whether this
		/// wrapper takes over the given reference or leaves it with the caller.
		/// </summary>
		protected AuthService (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Creates a new Java object by calling its constructor with url and token. The base call
		/// passes a zero handle with DoNotTransfer, so nothing is bound yet, and the body performs
		/// the JNI creation.
		/// </summary>
		[Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe AuthService (string? url, string? token) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Ljava/lang/String;Ljava/lang/String;)V";

			// A nonzero handle here means this managed object was already bound to a Java object
			// before the body ran, so a second Java object must not be made.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Both strings become Java strings held by local references; the finally block deletes
			// them whether creation succeeds or throws.
			IntPtr native_url = JNIEnv.NewString (url);
			IntPtr native_token = JNIEnv.NewString (token);
			try {
				// Argument order must match the descriptor in __id: url first, then token.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_url);
				__args [1] = new JniArgumentValue (native_token);
				// StartCreateInstance makes the Java object for this object's runtime type, so a
				// managed subclass is handled too; SetHandle binds the returned reference to this
				// wrapper before FinishCreateInstance runs, so the Java object and this managed
				// object are paired for the rest of construction.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_url);
				JNIEnv.DeleteLocalRef (native_token);
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed callback of appSettings; it is made on first
		/// request and reused afterwards.
		/// </summary>
		static Delegate? cb_appSettings;
#pragma warning disable 0169
		/// <summary>
		/// Named as the third argument of the Register attribute on AppSettings; the runtime calls
		/// it by that name when a managed subclass overrides AppSettings, which is why the
		/// unused-member warning is turned off around it.
		/// </summary>
		static Delegate GetAppSettingsHandler ()
		{
			if (cb_appSettings == null)
				cb_appSettings = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_AppSettings);
			return cb_appSettings;
		}

		/// <summary>
		/// Entry point Java calls for appSettings on a managed subclass. It finds the managed peer
		/// of the Java this without taking ownership of that reference, which stays with the JNI
		/// caller, calls the virtual AppSettings so any override runs, and returns a new local
		/// reference to the result for Java to use.
		/// </summary>
		static IntPtr n_AppSettings (IntPtr jnienv, IntPtr native__this)
		{
			global::ES.Ralbemex.Fidotoandroidlibrary.Backend.Api.Impl.AuthService __this = global::Java.Lang.Object.GetObject<global::ES.Ralbemex.Fidotoandroidlibrary.Backend.Api.Impl.AuthService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.AppSettings ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls the Java appSettings method as a virtual call with a null argument pointer, since
		/// it takes no arguments, and wraps the returned reference as a Task that owns it.
		/// </summary>
		[Register ("appSettings", "()Les/ralbemex/fidotoandroidlibrary/Util/Task;", "GetAppSettingsHandler")]
		public virtual unsafe global::ES.Ralbemex.Fidotoandroidlibrary.Util.Task AppSettings ()
		{
			const string __id = "appSettings.()Les/ralbemex/fidotoandroidlibrary/Util/Task;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::ES.Ralbemex.Fidotoandroidlibrary.Util.Task> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		/// <summary>
		/// The cached delegate, handler and entry point for assertionOptions follow the same
		/// pattern as appSettings, with one object argument resolved to its managed peer before the
		/// call.
		/// </summary>
		static Delegate? cb_assertionOptions_Les_ralbemex_fidotoandroidlibrary_backend_api_bean_SendAssertionOptions_;
#pragma warning disable 0169
		static Delegate GetAssertionOptions_Les_ralbemex_fidotoandroidlibrary_backend_api_bean_SendAssertionOptions_Handler ()
		{
			if (cb_assertionOptions_Les_ralbemex_fidotoandroidlibrary_backend_api_bean_SendAssertionOptions_ == null)
				cb_assertionOptions_Les_ralbemex_fidotoandroidlibrary_backend_api_bean_SendAssertionOptions_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_AssertionOptions_Les_ralbemex_fidotoandroidlibrary_backend_api_bean_SendAssertionOptions_);
			return cb_assertionOptions_Les_ralbemex_fidotoandroidlibrary_backend_api_bean_SendAssertionOptions_;
		}

		static IntPtr n_AssertionOptions_Les_ralbemex_fidotoandroidlibrary_backend_api_bean_SendAssertionOptions_ (IntPtr jnienv, IntPtr native__this, IntPtr native_sendAssertionOptions)
		{
			global::ES.Ralbemex.Fidotoandroidlibrary.Backend.Api.Impl.AuthService __this = global::Java.Lang.Object.GetObject<global::ES.Ralbemex.Fidotoandroidlibrary.Backend.Api.Impl.AuthService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The argument reference belongs to the JNI caller, so it is wrapped with
			// DoNotTransfer and not deleted here.
			global::ES.Ralbemex.Fidotoandroidlibrary.Backend.Api.Bean.SendAssertionOptions? sendAssertionOptions = global::Java.Lang.Object.GetObject<global::ES.Ralbemex.Fidotoandroidlibrary.Backend.Api.Bean.SendAssertionOptions> (native_sendAssertionOptions, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.AssertionOptions (sendAssertionOptions));
		}
#pragma warning restore 0169

		/// <summary>
		/// Sends sendAssertionOptions to the Java assertionOptions method and returns the Java Task
		/// it produces.
		/// </summary>
		[Register ("assertionOptions", "(Les/ralbemex/fidotoandroidlibrary/backend/api/bean/SendAssertionOptions;)Les/ralbemex/fidotoandroidlibrary/Util/Task;", "GetAssertionOptions_Les_ralbemex_fidotoandroidlibrary_backend_api_bean_SendAssertionOptions_Handler")]
		public virtual unsafe global::ES.Ralbemex.Fidotoandroidlibrary.Util.Task AssertionOptions (global::ES.Ralbemex.Fidotoandroidlibrary.Backend.Api.Bean.SendAssertionOptions? sendAssertionOptions)
		{
			const string __id = "assertionOptions.(Les/ralbemex/fidotoandroidlibrary/backend/api/bean/SendAssertionOptions;)Les/ralbemex/fidotoandroidlibrary/Util/Task;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null argument is passed as a zero handle, which Java sees as null; otherwise
				// the wrapper's own handle is used, so no local reference is made and nothing is
				// deleted afterwards.
				__args [0] = new JniArgumentValue ((sendAssertionOptions == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sendAssertionOptions).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::ES.Ralbemex.Fidotoandroidlibrary.Util.Task> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// KeepAlive keeps the argument's wrapper reachable until the Java call has
				// returned, so it cannot be collected and its handle released while Java is still
				// using it.
				GC.KeepAlive (sendAssertionOptions);
			}
		}

		/// <summary>
		/// The credentialsByUser callback takes two Java strings; its delegate type is the same one
		/// used for makeAssertion and makeCredentialOptions, which also take two reference
		/// arguments.
		/// </summary>
		static Delegate? cb_credentialsByUser_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetCredentialsByUser_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_credentialsByUser_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_credentialsByUser_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_CredentialsByUser_Ljava_lang_String_Ljava_lang_String_);
			return cb_credentialsByUser_Ljava_lang_String_Ljava_lang_String_;
		}

		static IntPtr n_CredentialsByUser_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_NICI, IntPtr native_registrationID)
		{
			global::ES.Ralbemex.Fidotoandroidlibrary.Backend.Api.Impl.AuthService __this = global::Java.Lang.Object.GetObject<global::ES.Ralbemex.Fidotoandroidlibrary.Backend.Api.Impl.AuthService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The Java strings are copied into .NET strings, and their references stay owned by
			// the JNI caller.
			string? NICI = JNIEnv.GetString (native_NICI, JniHandleOwnership.DoNotTransfer);
			string? registrationID = JNIEnv.GetString (native_registrationID, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CredentialsByUser (NICI, registrationID));
		}
#pragma warning restore 0169

		/// <summary>
		/// Converts NICI and registrationID to Java strings, passes them in that order, and deletes
		/// both local references in the finally block after the call.
		/// </summary>
		[Register ("credentialsByUser", "(Ljava/lang/String;Ljava/lang/String;)Les/ralbemex/fidotoandroidlibrary/Util/Task;", "GetCredentialsByUser_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe global::ES.Ralbemex.Fidotoandroidlibrary.Util.Task CredentialsByUser (string? NICI, string? registrationID)
		{
			const string __id = "credentialsByUser.(Ljava/lang/String;Ljava/lang/String;)Les/ralbemex/fidotoandroidlibrary/Util/Task;";
			IntPtr native_NICI = JNIEnv.NewString (NICI);
			IntPtr native_registrationID = JNIEnv.NewString (registrationID);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_NICI);
				__args [1] = new JniArgumentValue (native_registrationID);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::ES.Ralbemex.Fidotoandroidlibrary.Util.Task> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				JNIEnv.DeleteLocalRef (native_NICI);
				JNIEnv.DeleteLocalRef (native_registrationID);
			}
		}

		/// <summary>
		/// Handler and entry point for deleteCredentials; the int deviceID arrives as a plain value
		/// and needs no conversion, while the three strings are copied into .NET.
		/// </summary>
		static Delegate? cb_deleteCredentials_ILjava_lang_String_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetDeleteCredentials_ILjava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_deleteCredentials_ILjava_lang_String_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_deleteCredentials_ILjava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILLL_L) n_DeleteCredentials_ILjava_lang_String_Ljava_lang_String_Ljava_lang_String_);
			return cb_deleteCredentials_ILjava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		}

		static IntPtr n_DeleteCredentials_ILjava_lang_String_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, int deviceID, IntPtr native_NICI, IntPtr native_scaFlowId, IntPtr native_receiverId)
		{
			global::ES.Ralbemex.Fidotoandroidlibrary.Backend.Api.Impl.AuthService __this = global::Java.Lang.Object.GetObject<global::ES.Ralbemex.Fidotoandroidlibrary.Backend.Api.Impl.AuthService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? NICI = JNIEnv.GetString (native_NICI, JniHandleOwnership.DoNotTransfer);
			string? scaFlowId = JNIEnv.GetString (native_scaFlowId, JniHandleOwnership.DoNotTransfer);
			string? receiverId = JNIEnv.GetString (native_receiverId, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.DeleteCredentials (deviceID, NICI, scaFlowId, receiverId));
		}
#pragma warning restore 0169

		/// <summary>
		/// deviceID goes first as a JNI int with no reference behind it; the three strings follow
		/// in descriptor order, and only their three local references are deleted in the finally
		/// block.
		/// </summary>
		[Register ("deleteCredentials", "(ILjava/lang/String;Ljava/lang/String;Ljava/lang/String;)Les/ralbemex/fidotoandroidlibrary/Util/Task;", "GetDeleteCredentials_ILjava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe global::ES.Ralbemex.Fidotoandroidlibrary.Util.Task DeleteCredentials (int deviceID, string? NICI, string? scaFlowId, string? receiverId)
		{
			const string __id = "deleteCredentials.(ILjava/lang/String;Ljava/lang/String;Ljava/lang/String;)Les/ralbemex/fidotoandroidlibrary/Util/Task;";
			IntPtr native_NICI = JNIEnv.NewString (NICI);
			IntPtr native_scaFlowId = JNIEnv.NewString (scaFlowId);
			IntPtr native_receiverId = JNIEnv.NewString (receiverId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (deviceID);
				__args [1] = new JniArgumentValue (native_NICI);
				__args [2] = new JniArgumentValue (native_scaFlowId);
				__args [3] = new JniArgumentValue (native_receiverId);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::ES.Ralbemex.Fidotoandroidlibrary.Util.Task> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				JNIEnv.DeleteLocalRef (native_NICI);
				JNIEnv.DeleteLocalRef (native_scaFlowId);
				JNIEnv.DeleteLocalRef (native_receiverId);
			}
		}

		/// <summary>
		/// Handler and entry point for makeAssertion, mixing an object argument resolved to its
		/// peer with a string argument copied into .NET.
		/// </summary>
		static Delegate? cb_makeAssertion_Les_ralbemex_fidotoandroidlibrary_backend_api_bean_SendMakeAssertion_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetMakeAssertion_Les_ralbemex_fidotoandroidlibrary_backend_api_bean_SendMakeAssertion_Ljava_lang_String_Handler ()
		{
			if (cb_makeAssertion_Les_ralbemex_fidotoandroidlibrary_backend_api_bean_SendMakeAssertion_Ljava_lang_String_ == null)
				cb_makeAssertion_Les_ralbemex_fidotoandroidlibrary_backend_api_bean_SendMakeAssertion_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_MakeAssertion_Les_ralbemex_fidotoandroidlibrary_backend_api_bean_SendMakeAssertion_Ljava_lang_String_);
			return cb_makeAssertion_Les_ralbemex_fidotoandroidlibrary_backend_api_bean_SendMakeAssertion_Ljava_lang_String_;
		}

		static IntPtr n_MakeAssertion_Les_ralbemex_fidotoandroidlibrary_backend_api_bean_SendMakeAssertion_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_sendMakeAssertion, IntPtr native_x_fidoData)
		{
			global::ES.Ralbemex.Fidotoandroidlibrary.Backend.Api.Impl.AuthService __this = global::Java.Lang.Object.GetObject<global::ES.Ralbemex.Fidotoandroidlibrary.Backend.Api.Impl.AuthService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::ES.Ralbemex.Fidotoandroidlibrary.Backend.Api.Bean.SendMakeAssertion? sendMakeAssertion = global::Java.Lang.Object.GetObject<global::ES.Ralbemex.Fidotoandroidlibrary.Backend.Api.Bean.SendMakeAssertion> (native_sendMakeAssertion, JniHandleOwnership.DoNotTransfer)!;
			string? x_fidoData = JNIEnv.GetString (native_x_fidoData, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.MakeAssertion (sendMakeAssertion, x_fidoData));
		}
#pragma warning restore 0169

		/// <summary>
		/// Passes the request object by its existing handle and x_fidoData as a new Java string.
		/// The finally block deletes the string's local reference and keeps the request object
		/// alive until the call has returned; the object's handle is not deleted, since its wrapper
		/// owns it.
		/// </summary>
		[Register ("makeAssertion", "(Les/ralbemex/fidotoandroidlibrary/backend/api/bean/SendMakeAssertion;Ljava/lang/String;)Les/ralbemex/fidotoandroidlibrary/Util/Task;", "GetMakeAssertion_Les_ralbemex_fidotoandroidlibrary_backend_api_bean_SendMakeAssertion_Ljava_lang_String_Handler")]
		public virtual unsafe global::ES.Ralbemex.Fidotoandroidlibrary.Util.Task MakeAssertion (global::ES.Ralbemex.Fidotoandroidlibrary.Backend.Api.Bean.SendMakeAssertion? sendMakeAssertion, string? x_fidoData)
		{
			const string __id = "makeAssertion.(Les/ralbemex/fidotoandroidlibrary/backend/api/bean/SendMakeAssertion;Ljava/lang/String;)Les/ralbemex/fidotoandroidlibrary/Util/Task;";
			IntPtr native_x_fidoData = JNIEnv.NewString (x_fidoData);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((sendMakeAssertion == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sendMakeAssertion).Handle);
				__args [1] = new JniArgumentValue (native_x_fidoData);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::ES.Ralbemex.Fidotoandroidlibrary.Util.Task> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				JNIEnv.DeleteLocalRef (native_x_fidoData);
				GC.KeepAlive (sendMakeAssertion);
			}
		}

		/// <summary>
		/// Handler and entry point for makeCredential, with the same single-object shape as
		/// assertionOptions.
		/// </summary>
		static Delegate? cb_makeCredential_Les_ralbemex_fidotoandroidlibrary_backend_api_bean_SendMakeCredential_;
#pragma warning disable 0169
		static Delegate GetMakeCredential_Les_ralbemex_fidotoandroidlibrary_backend_api_bean_SendMakeCredential_Handler ()
		{
			if (cb_makeCredential_Les_ralbemex_fidotoandroidlibrary_backend_api_bean_SendMakeCredential_ == null)
				cb_makeCredential_Les_ralbemex_fidotoandroidlibrary_backend_api_bean_SendMakeCredential_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_MakeCredential_Les_ralbemex_fidotoandroidlibrary_backend_api_bean_SendMakeCredential_);
			return cb_makeCredential_Les_ralbemex_fidotoandroidlibrary_backend_api_bean_SendMakeCredential_;
		}

		static IntPtr n_MakeCredential_Les_ralbemex_fidotoandroidlibrary_backend_api_bean_SendMakeCredential_ (IntPtr jnienv, IntPtr native__this, IntPtr native_sendMakeCredential)
		{
			global::ES.Ralbemex.Fidotoandroidlibrary.Backend.Api.Impl.AuthService __this = global::Java.Lang.Object.GetObject<global::ES.Ralbemex.Fidotoandroidlibrary.Backend.Api.Impl.AuthService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::ES.Ralbemex.Fidotoandroidlibrary.Backend.Api.Bean.SendMakeCredential? sendMakeCredential = global::Java.Lang.Object.GetObject<global::ES.Ralbemex.Fidotoandroidlibrary.Backend.Api.Bean.SendMakeCredential> (native_sendMakeCredential, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.MakeCredential (sendMakeCredential));
		}
#pragma warning restore 0169

		/// <summary>
		/// Passes sendMakeCredential by handle, or a zero handle for null, and returns the Java
		/// Task wrapped so that it owns the returned reference.
		/// </summary>
		[Register ("makeCredential", "(Les/ralbemex/fidotoandroidlibrary/backend/api/bean/SendMakeCredential;)Les/ralbemex/fidotoandroidlibrary/Util/Task;", "GetMakeCredential_Les_ralbemex_fidotoandroidlibrary_backend_api_bean_SendMakeCredential_Handler")]
		public virtual unsafe global::ES.Ralbemex.Fidotoandroidlibrary.Util.Task MakeCredential (global::ES.Ralbemex.Fidotoandroidlibrary.Backend.Api.Bean.SendMakeCredential? sendMakeCredential)
		{
			const string __id = "makeCredential.(Les/ralbemex/fidotoandroidlibrary/backend/api/bean/SendMakeCredential;)Les/ralbemex/fidotoandroidlibrary/Util/Task;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((sendMakeCredential == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sendMakeCredential).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::ES.Ralbemex.Fidotoandroidlibrary.Util.Task> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				GC.KeepAlive (sendMakeCredential);
			}
		}

		/// <summary>
		/// Handler and entry point for makeCredentialOptions, taking an options object and the
		/// scaFlowId string.
		/// </summary>
		static Delegate? cb_makeCredentialOptions_Les_ralbemex_fidotoandroidlibrary_backend_api_bean_SendMakeCredentialOptions_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetMakeCredentialOptions_Les_ralbemex_fidotoandroidlibrary_backend_api_bean_SendMakeCredentialOptions_Ljava_lang_String_Handler ()
		{
			if (cb_makeCredentialOptions_Les_ralbemex_fidotoandroidlibrary_backend_api_bean_SendMakeCredentialOptions_Ljava_lang_String_ == null)
				cb_makeCredentialOptions_Les_ralbemex_fidotoandroidlibrary_backend_api_bean_SendMakeCredentialOptions_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_MakeCredentialOptions_Les_ralbemex_fidotoandroidlibrary_backend_api_bean_SendMakeCredentialOptions_Ljava_lang_String_);
			return cb_makeCredentialOptions_Les_ralbemex_fidotoandroidlibrary_backend_api_bean_SendMakeCredentialOptions_Ljava_lang_String_;
		}

		static IntPtr n_MakeCredentialOptions_Les_ralbemex_fidotoandroidlibrary_backend_api_bean_SendMakeCredentialOptions_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_sendMakeCredentialOptions, IntPtr native_scaFlowId)
		{
			global::ES.Ralbemex.Fidotoandroidlibrary.Backend.Api.Impl.AuthService __this = global::Java.Lang.Object.GetObject<global::ES.Ralbemex.Fidotoandroidlibrary.Backend.Api.Impl.AuthService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::ES.Ralbemex.Fidotoandroidlibrary.Backend.Api.Bean.SendMakeCredentialOptions? sendMakeCredentialOptions = global::Java.Lang.Object.GetObject<global::ES.Ralbemex.Fidotoandroidlibrary.Backend.Api.Bean.SendMakeCredentialOptions> (native_sendMakeCredentialOptions, JniHandleOwnership.DoNotTransfer)!;
			string? scaFlowId = JNIEnv.GetString (native_scaFlowId, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.MakeCredentialOptions (sendMakeCredentialOptions, scaFlowId));
		}
#pragma warning restore 0169

		/// <summary>
		/// Same argument handling as MakeAssertion: the object goes by handle, the string as a new
		/// local reference deleted afterwards, and the object is kept alive across the call.
		/// </summary>
		[Register ("makeCredentialOptions", "(Les/ralbemex/fidotoandroidlibrary/backend/api/bean/SendMakeCredentialOptions;Ljava/lang/String;)Les/ralbemex/fidotoandroidlibrary/Util/Task;", "GetMakeCredentialOptions_Les_ralbemex_fidotoandroidlibrary_backend_api_bean_SendMakeCredentialOptions_Ljava_lang_String_Handler")]
		public virtual unsafe global::ES.Ralbemex.Fidotoandroidlibrary.Util.Task MakeCredentialOptions (global::ES.Ralbemex.Fidotoandroidlibrary.Backend.Api.Bean.SendMakeCredentialOptions? sendMakeCredentialOptions, string? scaFlowId)
		{
			const string __id = "makeCredentialOptions.(Les/ralbemex/fidotoandroidlibrary/backend/api/bean/SendMakeCredentialOptions;Ljava/lang/String;)Les/ralbemex/fidotoandroidlibrary/Util/Task;";
			IntPtr native_scaFlowId = JNIEnv.NewString (scaFlowId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((sendMakeCredentialOptions == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sendMakeCredentialOptions).Handle);
				__args [1] = new JniArgumentValue (native_scaFlowId);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::ES.Ralbemex.Fidotoandroidlibrary.Util.Task> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				JNIEnv.DeleteLocalRef (native_scaFlowId);
				GC.KeepAlive (sendMakeCredentialOptions);
			}
		}

		/// <summary>
		/// Single member table for the class, keyed by the Java class path and this managed type.
		/// Every field and method id string above is resolved through it, and the JNI ids it finds
		/// are cached for reuse. Being static readonly, it is set once for the type and shared by
		/// all instances and static properties.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("es/ralbemex/fidotoandroidlibrary/backend/api/impl/AuthService", typeof (AuthService));
	}
}
