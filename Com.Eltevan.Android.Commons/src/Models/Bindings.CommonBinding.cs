/*
 * Wraps five Java types for managed callers by calling into the JVM: two Java enums, ObserverState
 * and PushType; an abstract callback class, BaseCallback; and BaseClient, a class of static
 * request methods. Each type holds one static JniPeerMembers table, keyed by the Java class name,
 * and every property, constructor and method looks up its Java field or method there using a
 * "name.descriptor" string. Managed strings go to Java as local references, which are deleted in
 * finally blocks, and wrapped objects are kept alive with GC.KeepAlive until the JNI call returns.
 * For BaseCallback the path also runs the other way: Java calls the static n_ handlers, which find
 * the managed object and call its overrides of OnError, OnFail and OnSuccess.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Eltevan.Android.Commons.Models {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.eltevan.android.commons.models']/enum[@name='ObserverState']"
	[global::Android.Runtime.Register ("com/eltevan/android/commons/models/ObserverState", DoNotGenerateAcw=true)]
	public sealed class ObserverState : global::Java.Lang.Enum {


		/// <summary>
		/// Each constant is read from the Java static field on every access, not cached here. The
		/// Register name has to match the Java constant exactly, "BACKGROUND" in this case, because
		/// the lookup string below is the field name, a dot, then its JNI type descriptor.
		/// </summary>
		[global::Android.Runtime.Register ("BACKGROUND")]
		public static global::Com.Eltevan.Android.Commons.Models.ObserverState Background {
			// GetObjectValue hands back a new local reference, and TransferLocalRef gives it to
			// GetObject, which releases it once it has a managed wrapper for the enum constant.
			get { return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Commons.Models.ObserverState> (_members.StaticFields.GetObjectValue ("BACKGROUND.Lcom/eltevan/android/commons/models/ObserverState;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[global::Android.Runtime.Register ("CREATE")]
		public static global::Com.Eltevan.Android.Commons.Models.ObserverState Create {
			get { return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Commons.Models.ObserverState> (_members.StaticFields.GetObjectValue ("CREATE.Lcom/eltevan/android/commons/models/ObserverState;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[global::Android.Runtime.Register ("DESTROY")]
		public static global::Com.Eltevan.Android.Commons.Models.ObserverState Destroy {
			get { return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Commons.Models.ObserverState> (_members.StaticFields.GetObjectValue ("DESTROY.Lcom/eltevan/android/commons/models/ObserverState;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[global::Android.Runtime.Register ("FOREGROUND")]
		public static global::Com.Eltevan.Android.Commons.Models.ObserverState Foreground {
			get { return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Commons.Models.ObserverState> (_members.StaticFields.GetObjectValue ("FOREGROUND.Lcom/eltevan/android/commons/models/ObserverState;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[global::Android.Runtime.Register ("NONE")]
		public static global::Com.Eltevan.Android.Commons.Models.ObserverState None {
			get { return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Commons.Models.ObserverState> (_members.StaticFields.GetObjectValue ("NONE.Lcom/eltevan/android/commons/models/ObserverState;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		/// <summary>
		/// The JNI handle of the Java class, taken from the shared _members table, so it is valid
		/// only once _members has been initialized.
		/// </summary>
		internal static nint class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The runtime uses this table to resolve every field and method id string in this class,
		/// so all of them must match the Java class named in _members.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType together tell the Java.Lang.Object base which Java
		/// class and managed type this wrapper binds. Both come from _members, so they stay
		/// consistent with the lookups.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override nint ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference, and the transfer value decides whether this wrapper
		/// takes ownership of it. It is internal because the constants can only come from Java,
		/// either through the static properties or through ValueOf and Values.
		/// </summary>
		internal ObserverState (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.commons.models']/enum[@name='ObserverState']/method[@name='getType' and count(parameter)=0]"
		public unsafe string Type {
			// Binds the getter to Java's getType, with descriptor "()Ljava/lang/String;", meaning
			// no arguments and a String result.
			[global::Android.Runtime.Register ("getType", "()Ljava/lang/String;", "")]
			get {
				// Calls getType nonvirtually on this constant, then turns the returned local
				// reference into a managed string and releases it through TransferLocalRef.
				return global::Android.Runtime.JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getType.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.commons.models']/enum[@name='ObserverState']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/eltevan/android/commons/models/ObserverState;", "")]
		public static unsafe global::Com.Eltevan.Android.Commons.Models.ObserverState ValueOf (string value)
		{
			// The Java copy of the name is created before the try block, so the finally block can
			// always delete it, even when valueOf throws.
			var native_value = global::Android.Runtime.JNIEnv.NewString (value);
			// The lookup key is the method name, a dot, then the JNI signature: one String
			// parameter and an ObserverState return value.
			const string __id = "valueOf.(Ljava/lang/String;)Lcom/eltevan/android/commons/models/ObserverState;";
			try {
				// A single argument slot on the stack, enough for valueOf's one parameter and
				// freed when the method returns.
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				// Java enum valueOf throws for a name that matches no constant; the exception
				// reaches the caller after the finally block has run.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// Takes ownership of the returned local reference and wraps it as the matching
				// constant.
				return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Commons.Models.ObserverState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees the argument string right away instead of leaving it until the JNI frame
				// ends, so that many calls in a loop do not fill the local reference table.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.commons.models']/enum[@name='ObserverState']/method[@name='values' and count(parameter)=0]"
		[global::Android.Runtime.Register ("values", "()[Lcom/eltevan/android/commons/models/ObserverState;", "")]
		public static unsafe global::Com.Eltevan.Android.Commons.Models.ObserverState[] Values ()
		{
			// The signature takes no arguments and returns an array of ObserverState, written as
			// "[L...;".
			const string __id = "values.()[Lcom/eltevan/android/commons/models/ObserverState;";
			try {
				// Calls the static values method with no argument buffer, since it takes no
				// parameters.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// GetArray copies the Java array into a managed array whose elements are
				// ObserverState wrappers, in Java declaration order, and releases the array's
				// local reference. The cast matches the element type passed in.
				return (global::Com.Eltevan.Android.Commons.Models.ObserverState[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Eltevan.Android.Commons.Models.ObserverState));
			} finally {
			}
		}

		/// <summary>
		/// One shared member table for the whole class; every lookup above goes through it, keyed
		/// by the slash-separated Java class name.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/eltevan/android/commons/models/ObserverState", typeof (ObserverState));
	}
}

namespace Com.Eltevan.Android.Commons.Models {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.eltevan.android.commons.models']/enum[@name='PushType']"
	[global::Android.Runtime.Register ("com/eltevan/android/commons/models/PushType", DoNotGenerateAcw=true)]
	public sealed class PushType : global::Java.Lang.Enum {


		/// <summary>
		/// PushType has the same layout as ObserverState with two constants. Each read fetches the
		/// Java static field and wraps it, as in that class.
		/// </summary>
		[global::Android.Runtime.Register ("LIVE_ACTIVITY")]
		public static global::Com.Eltevan.Android.Commons.Models.PushType LiveActivity {
			get { return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Commons.Models.PushType> (_members.StaticFields.GetObjectValue ("LIVE_ACTIVITY.Lcom/eltevan/android/commons/models/PushType;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[global::Android.Runtime.Register ("PUSH")]
		public static global::Com.Eltevan.Android.Commons.Models.PushType Push {
			get { return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Commons.Models.PushType> (_members.StaticFields.GetObjectValue ("PUSH.Lcom/eltevan/android/commons/models/PushType;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		internal static nint class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override nint ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		internal PushType (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.commons.models']/enum[@name='PushType']/method[@name='getValue' and count(parameter)=0]"
		public unsafe string Value {
			// Binds the getter to Java's getValue, which takes no arguments and returns a String.
			[global::Android.Runtime.Register ("getValue", "()Ljava/lang/String;", "")]
			get {
				// Calls the Java getter nonvirtually on this constant and converts the String it
				// returns, releasing the local reference.
				return global::Android.Runtime.JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getValue.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.commons.models']/enum[@name='PushType']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/eltevan/android/commons/models/PushType;", "")]
		public static unsafe global::Com.Eltevan.Android.Commons.Models.PushType ValueOf (string value)
		{
			// The name is converted to a Java string first, so the finally block below can free it
			// whether valueOf returns or throws.
			var native_value = global::Android.Runtime.JNIEnv.NewString (value);
			const string __id = "valueOf.(Ljava/lang/String;)Lcom/eltevan/android/commons/models/PushType;";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				// Java valueOf throws for an unknown name; otherwise the returned constant
				// reference is wrapped and its ownership taken.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Commons.Models.PushType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.commons.models']/enum[@name='PushType']/method[@name='values' and count(parameter)=0]"
		[global::Android.Runtime.Register ("values", "()[Lcom/eltevan/android/commons/models/PushType;", "")]
		public static unsafe global::Com.Eltevan.Android.Commons.Models.PushType[] Values ()
		{
			const string __id = "values.()[Lcom/eltevan/android/commons/models/PushType;";
			try {
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// Copies the Java array of PushType constants into a managed array and releases
				// the Java array reference.
				return (global::Com.Eltevan.Android.Commons.Models.PushType[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Eltevan.Android.Commons.Models.PushType));
			} finally {
			}
		}

		/// <summary>
		/// The table for com/eltevan/android/commons/models/PushType that every PushType lookup
		/// uses.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/eltevan/android/commons/models/PushType", typeof (PushType));
	}
}

namespace Com.Eltevan.Android.Commons.Callbacks {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.eltevan.android.commons.callbacks']/class[@name='BaseCallback']"
	[global::Android.Runtime.Register ("com/eltevan/android/commons/callbacks/BaseCallback", DoNotGenerateAcw=true)]
	public abstract class BaseCallback : global::Java.Lang.Object {

		/// <summary>
		/// The Java class handle of BaseCallback, read from the shared _members table.
		/// </summary>
		internal static nint class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override nint ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when the runtime wraps a Java object that already exists; subclasses have to expose
		/// this signature so that they can be wrapped too.
		/// </summary>
		protected BaseCallback (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.eltevan.android.commons.callbacks']/class[@name='BaseCallback']/constructor[@name='BaseCallback' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe BaseCallback () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means a Java peer is already attached to this object, so the
			// constructor returns without creating a second Java instance.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			// Passing the runtime type, not typeof(BaseCallback), makes a managed subclass
			// allocate its own Java class, so that Java calls reach that subclass's overrides.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			// Stores the new Java object's handle before the Java constructor runs, so any
			// callback made during construction can already find this managed object.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the Java no-argument constructor "()V" on the allocated instance, which
			// completes the sequence begun by StartCreateInstance.
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// Caches the delegate that Java calls for onError; it stays null until the runtime first
		/// asks for it.
		/// </summary>
		static Delegate? cb_onError_ILjava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on OnError names this method, and the runtime calls it when it
		/// registers native methods for a managed subclass.
		/// </summary>
		static Delegate GetOnError_ILjava_lang_String_Ljava_lang_String_Handler ()
		{
			// Builds the delegate only once and reuses it afterwards. JNINativeWrapper wraps the
			// handler so that exceptions are dealt with at the Java boundary instead of escaping
			// into native code.
			if (cb_onError_ILjava_lang_String_Ljava_lang_String_ == null)
				cb_onError_ILjava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILL_V) n_OnError_ILjava_lang_String_Ljava_lang_String_);
			return cb_onError_ILjava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// The entry point from Java. The _JniMarshal_PPILL_V shape gives two pointers (env and
		/// this), an int and two object references, and returns void, which matches the onError
		/// signature.
		/// </summary>
		static void n_OnError_ILjava_lang_String_Ljava_lang_String_ (nint jnienv, nint native__this, int errorId, nint native_errorMessage, nint native_errorDescription)
		{
			// DoNotTransfer is used because the handles belong to Java for this call; the wrapper
			// must not release them.
			var __this = global::Java.Lang.Object.GetObject<Com.Eltevan.Android.Commons.Callbacks.BaseCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Both strings are copied without taking ownership. The ! operators only silence
			// nullable warnings, so a null Java string reaches OnError as null.
			string? errorMessage = global::Android.Runtime.JNIEnv.GetString (native_errorMessage, JniHandleOwnership.DoNotTransfer);
			string? errorDescription = global::Android.Runtime.JNIEnv.GetString (native_errorDescription, JniHandleOwnership.DoNotTransfer);
			// Dispatches virtually, so a managed override of OnError runs instead of the base
			// method.
			__this.OnError (errorId, errorMessage!, errorDescription!);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.commons.callbacks']/class[@name='BaseCallback']/method[@name='onError' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("onError", "(ILjava/lang/String;Ljava/lang/String;)V", "GetOnError_ILjava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void OnError (int errorId, string errorMessage, string errorDescription)
		{
			// Both strings become Java local references before the try block, and the finally
			// block frees both.
			var native_errorMessage = global::Android.Runtime.JNIEnv.NewString (errorMessage);
			var native_errorDescription = global::Android.Runtime.JNIEnv.NewString (errorDescription);
			// Descriptor example: "(ILjava/lang/String;Ljava/lang/String;)V" means an int, then
			// two Strings, with a void return, which are the three arguments stored below in
			// order.
			const string __id = "onError.(ILjava/lang/String;Ljava/lang/String;)V";
			try {
				var __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (errorId);
				__args [1] = new JniArgumentValue (native_errorMessage);
				__args [2] = new JniArgumentValue (native_errorDescription);
				// Calls Java's onError virtually on this object, passing errorId and the two
				// converted strings.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Deletes both local references even if the Java call throws, so that repeated
				// error reports do not pile up references.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_errorMessage);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_errorDescription);
			}
		}

		/// <summary>
		/// The cached native delegate for onFail, created on first request by the getter below.
		/// </summary>
		static Delegate? cb_onFail_Lcom_eltevan_android_commons_models_ErrorModel_;
#pragma warning disable 0169
		/// <summary>
		/// The runtime finds this getter through the handler name given in OnFail's Register
		/// attribute.
		/// </summary>
		static Delegate GetOnFail_Lcom_eltevan_android_commons_models_ErrorModel_Handler ()
		{
			if (cb_onFail_Lcom_eltevan_android_commons_models_ErrorModel_ == null)
				cb_onFail_Lcom_eltevan_android_commons_models_ErrorModel_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnFail_Lcom_eltevan_android_commons_models_ErrorModel_);
			return cb_onFail_Lcom_eltevan_android_commons_models_ErrorModel_;
		}

		/// <summary>
		/// Called from Java with one object argument, which is a Java ErrorModel. It finds the
		/// managed BaseCallback and forwards the call.
		/// </summary>
		static void n_OnFail_Lcom_eltevan_android_commons_models_ErrorModel_ (nint jnienv, nint native__this, nint native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Eltevan.Android.Commons.Callbacks.BaseCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the Java ErrorModel without taking ownership, because the reference belongs to
			// the Java caller.
			var p0 = global::Java.Lang.Object.GetObject<Com.Eltevan.Android.Commons.Models.ErrorModel> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			// OnFail is abstract, so this always runs the subclass implementation, or the
			// invoker's when Java created the object.
			__this.OnFail (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// The cached native delegate for onSuccess, built once when the runtime first requests it.
		/// </summary>
		static Delegate? cb_onSuccess_Lorg_json_JSONObject_;
#pragma warning disable 0169
		static Delegate GetOnSuccess_Lorg_json_JSONObject_Handler ()
		{
			if (cb_onSuccess_Lorg_json_JSONObject_ == null)
				cb_onSuccess_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnSuccess_Lorg_json_JSONObject_);
			return cb_onSuccess_Lorg_json_JSONObject_;
		}

		/// <summary>
		/// Java's entry point for onSuccess(JSONObject). It follows the same path as the onFail
		/// handler: find the managed target, wrap the argument, dispatch.
		/// </summary>
		static void n_OnSuccess_Lorg_json_JSONObject_ (nint jnienv, nint native__this, nint native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Eltevan.Android.Commons.Callbacks.BaseCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The argument is wrapped as an Org.Json.JSONObject without taking ownership, since
			// Java keeps the reference.
			var p0 = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.OnSuccess (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.commons.callbacks']/class[@name='BaseCallback']/method[@name='onFail' and count(parameter)=1 and parameter[1][@type='com.eltevan.android.commons.models.ErrorModel']]"
		[global::Android.Runtime.Register ("onFail", "(Lcom/eltevan/android/commons/models/ErrorModel;)V", "GetOnFail_Lcom_eltevan_android_commons_models_ErrorModel_Handler")]
		public abstract void OnFail (global::Com.Eltevan.Android.Commons.Models.ErrorModel p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.commons.callbacks']/class[@name='BaseCallback']/method[@name='onSuccess' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
		[global::Android.Runtime.Register ("onSuccess", "(Lorg/json/JSONObject;)V", "GetOnSuccess_Lorg_json_JSONObject_Handler")]
		public abstract void OnSuccess (global::Org.Json.JSONObject p0);

		/// <summary>
		/// The member table for BaseCallback, used by the class_ref, constructor and OnError
		/// lookups.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/eltevan/android/commons/callbacks/BaseCallback", typeof (BaseCallback));
	}

	/// <summary>
	/// A concrete type registered under the same Java class, so a Java BaseCallback object with no
	/// managed subclass can still be wrapped and its abstract methods called.
	/// </summary>
	[global::Android.Runtime.Register ("com/eltevan/android/commons/callbacks/BaseCallback", DoNotGenerateAcw=true)]
	internal class BaseCallbackInvoker : BaseCallback {
		/// <summary>
		/// Only wraps an existing handle; it never creates a Java object.
		/// </summary>
		public BaseCallbackInvoker (nint handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.commons.callbacks']/class[@name='BaseCallback']/method[@name='onFail' and count(parameter)=1 and parameter[1][@type='com.eltevan.android.commons.models.ErrorModel']]"
		[global::Android.Runtime.Register ("onFail", "(Lcom/eltevan/android/commons/models/ErrorModel;)V", "GetOnFail_Lcom_eltevan_android_commons_models_ErrorModel_Handler")]
		public override unsafe void OnFail (global::Com.Eltevan.Android.Commons.Models.ErrorModel p0)
		{
			// Stores p0's handle in a one-slot argument buffer, and the finally block keeps p0
			// alive until the call has returned.
			try {
				var __args = stackalloc JniArgumentValue [1];
				// A null managed argument becomes a null Java reference instead of failing on
				// .Handle.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Calls the Java implementation of the abstract onFail on this object.
				_members.InstanceMethods.InvokeAbstractVoidMethod ("onFail.(Lcom/eltevan/android/commons/models/ErrorModel;)V", this, __args);
			} finally {
				// Without KeepAlive, p0 could be collected once its handle has been read, and its
				// finalizer could release the Java object while onFail is still running.
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.commons.callbacks']/class[@name='BaseCallback']/method[@name='onSuccess' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
		[global::Android.Runtime.Register ("onSuccess", "(Lorg/json/JSONObject;)V", "GetOnSuccess_Lorg_json_JSONObject_Handler")]
		public override unsafe void OnSuccess (global::Org.Json.JSONObject p0)
		{
			// Same path as OnFail: a null argument becomes a null reference, Java's onSuccess is
			// called, and p0 is kept alive until it returns.
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Calls the Java implementation of the abstract onSuccess, passing the JSONObject
				// handle.
				_members.InstanceMethods.InvokeAbstractVoidMethod ("onSuccess.(Lorg/json/JSONObject;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// The invoker's own table, keyed by the same Java class name but pointing at the invoker's
		/// managed type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/eltevan/android/commons/callbacks/BaseCallback", typeof (BaseCallbackInvoker));
	}
}

namespace Com.Eltevan.Android.Commons.Api {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.eltevan.android.commons.api']/class[@name='BaseClient']"
	[global::Android.Runtime.Register ("com/eltevan/android/commons/api/BaseClient", DoNotGenerateAcw=true)]
	public class BaseClient : global::Java.Lang.Object {

		/// <summary>
		/// The Java class handle of BaseClient, read from its member table.
		/// </summary>
		internal static nint class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override nint ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java BaseClient reference, with ownership set by transfer; subclasses
		/// chain to it when they are wrapped.
		/// </summary>
		protected BaseClient (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.eltevan.android.commons.api']/class[@name='BaseClient']/constructor[@name='BaseClient' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe BaseClient () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when a Java peer is already attached, so only one Java instance is
			// created.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			// Uses the runtime type, so that a managed subclass allocates its own Java class.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			// The handle is stored before the Java constructor runs, and FinishCreateInstance then
			// runs "()V".
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.commons.api']/class[@name='BaseClient']/method[@name='call' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='com.eltevan.android.commons.api.requests.BaseRequest'] and parameter[4][@type='com.eltevan.android.commons.api.responses.BaseResponse']]"
		[global::Android.Runtime.Register ("call", "(Ljava/lang/String;Ljava/lang/String;Lcom/eltevan/android/commons/api/requests/BaseRequest;Lcom/eltevan/android/commons/api/responses/BaseResponse;)V", "")]
		public static unsafe void Call (string? method, string? endpoint, global::Com.Eltevan.Android.Commons.Api.Requests.BaseRequest? request, global::Com.Eltevan.Android.Commons.Api.Responses.BaseResponse? response)
		{
			// The method and endpoint strings are each converted to a Java local reference; both
			// are deleted in the finally block.
			var native_method = global::Android.Runtime.JNIEnv.NewString (method);
			var native_endpoint = global::Android.Runtime.JNIEnv.NewString (endpoint);
			// The signature lists two Strings, a BaseRequest and a BaseResponse, returning void,
			// which matches the four argument slots below.
			const string __id = "call.(Ljava/lang/String;Ljava/lang/String;Lcom/eltevan/android/commons/api/requests/BaseRequest;Lcom/eltevan/android/commons/api/responses/BaseResponse;)V";
			try {
				var __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_method);
				__args [1] = new JniArgumentValue (native_endpoint);
				// A null request or response is passed to Java as a null reference.
				__args [2] = new JniArgumentValue (request == null ? IntPtr.Zero : ((global::Java.Lang.Object) request).Handle);
				__args [3] = new JniArgumentValue (response == null ? IntPtr.Zero : ((global::Java.Lang.Object) response).Handle);
				// A static void call, so no instance is involved and nothing is returned. Any
				// result has to come back through the Java side, for example through the response
				// object.
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				// Frees both strings whatever happens in the call, then keeps request and response
				// alive until this point.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_method);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_endpoint);
				global::System.GC.KeepAlive (request);
				global::System.GC.KeepAlive (response);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.commons.api']/class[@name='BaseClient']/method[@name='callHttp' and count(parameter)=5 and parameter[1][@type='com.eltevan.android.commons.utils.Log'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='com.eltevan.android.commons.api.requests.BaseRequest'] and parameter[5][@type='com.eltevan.android.commons.api.responses.BaseResponse']]"
		[global::Android.Runtime.Register ("callHttp", "(Lcom/eltevan/android/commons/utils/Log;Ljava/lang/String;Ljava/lang/String;Lcom/eltevan/android/commons/api/requests/BaseRequest;Lcom/eltevan/android/commons/api/responses/BaseResponse;)V", "")]
		public static unsafe void CallHttp (global::Com.Eltevan.Android.Commons.Utils.Log? log, string? method, string? endpoint, global::Com.Eltevan.Android.Commons.Api.Requests.BaseRequest? request, global::Com.Eltevan.Android.Commons.Api.Responses.BaseResponse? response)
		{
			// Same as Call, with a Log object added first; the two strings are converted before
			// the try block so they are always freed.
			var native_method = global::Android.Runtime.JNIEnv.NewString (method);
			var native_endpoint = global::Android.Runtime.JNIEnv.NewString (endpoint);
			// Five parameters: Log, two Strings, BaseRequest and BaseResponse, with a void return.
			const string __id = "callHttp.(Lcom/eltevan/android/commons/utils/Log;Ljava/lang/String;Ljava/lang/String;Lcom/eltevan/android/commons/api/requests/BaseRequest;Lcom/eltevan/android/commons/api/responses/BaseResponse;)V";
			try {
				var __args = stackalloc JniArgumentValue [5];
				// A null log becomes a null Java reference, like the request and response below.
				__args [0] = new JniArgumentValue (log == null ? IntPtr.Zero : ((global::Java.Lang.Object) log).Handle);
				__args [1] = new JniArgumentValue (native_method);
				__args [2] = new JniArgumentValue (native_endpoint);
				__args [3] = new JniArgumentValue (request == null ? IntPtr.Zero : ((global::Java.Lang.Object) request).Handle);
				__args [4] = new JniArgumentValue (response == null ? IntPtr.Zero : ((global::Java.Lang.Object) response).Handle);
				// Calls Java's static callHttp; the three wrapped objects are kept alive until it
				// returns.
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_method);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_endpoint);
				global::System.GC.KeepAlive (log);
				global::System.GC.KeepAlive (request);
				global::System.GC.KeepAlive (response);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.commons.api']/class[@name='BaseClient']/method[@name='delete' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.eltevan.android.commons.api.requests.BaseRequest'] and parameter[3][@type='com.eltevan.android.commons.api.responses.BaseResponse']]"
		[global::Android.Runtime.Register ("delete", "(Ljava/lang/String;Lcom/eltevan/android/commons/api/requests/BaseRequest;Lcom/eltevan/android/commons/api/responses/BaseResponse;)V", "")]
		protected static unsafe void Delete (string? endpoint, global::Com.Eltevan.Android.Commons.Api.Requests.BaseRequest? request, global::Com.Eltevan.Android.Commons.Api.Responses.BaseResponse? response)
		{
			// Protected, so only subclasses can call it. It forwards the endpoint, request and
			// response to Java's static delete.
			var native_endpoint = global::Android.Runtime.JNIEnv.NewString (endpoint);
			const string __id = "delete.(Ljava/lang/String;Lcom/eltevan/android/commons/api/requests/BaseRequest;Lcom/eltevan/android/commons/api/responses/BaseResponse;)V";
			try {
				var __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_endpoint);
				__args [1] = new JniArgumentValue (request == null ? IntPtr.Zero : ((global::Java.Lang.Object) request).Handle);
				__args [2] = new JniArgumentValue (response == null ? IntPtr.Zero : ((global::Java.Lang.Object) response).Handle);
				// Static void call. The endpoint's local reference is freed and both objects are
				// kept alive in the finally block.
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_endpoint);
				global::System.GC.KeepAlive (request);
				global::System.GC.KeepAlive (response);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.commons.api']/class[@name='BaseClient']/method[@name='get' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.eltevan.android.commons.api.requests.BaseRequest'] and parameter[3][@type='com.eltevan.android.commons.api.responses.BaseResponse']]"
		[global::Android.Runtime.Register ("get", "(Ljava/lang/String;Lcom/eltevan/android/commons/api/requests/BaseRequest;Lcom/eltevan/android/commons/api/responses/BaseResponse;)V", "")]
		protected static unsafe void Get (string? endpoint, global::Com.Eltevan.Android.Commons.Api.Requests.BaseRequest? request, global::Com.Eltevan.Android.Commons.Api.Responses.BaseResponse? response)
		{
			// Protected wrapper for Java's static get. It has the same three-argument layout and
			// cleanup as Delete.
			var native_endpoint = global::Android.Runtime.JNIEnv.NewString (endpoint);
			const string __id = "get.(Ljava/lang/String;Lcom/eltevan/android/commons/api/requests/BaseRequest;Lcom/eltevan/android/commons/api/responses/BaseResponse;)V";
			try {
				var __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_endpoint);
				__args [1] = new JniArgumentValue (request == null ? IntPtr.Zero : ((global::Java.Lang.Object) request).Handle);
				__args [2] = new JniArgumentValue (response == null ? IntPtr.Zero : ((global::Java.Lang.Object) response).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_endpoint);
				global::System.GC.KeepAlive (request);
				global::System.GC.KeepAlive (response);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.commons.api']/class[@name='BaseClient']/method[@name='post' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.eltevan.android.commons.api.requests.BaseRequest'] and parameter[3][@type='com.eltevan.android.commons.api.responses.BaseResponse']]"
		[global::Android.Runtime.Register ("post", "(Ljava/lang/String;Lcom/eltevan/android/commons/api/requests/BaseRequest;Lcom/eltevan/android/commons/api/responses/BaseResponse;)V", "")]
		protected static unsafe void Post (string? endpoint, global::Com.Eltevan.Android.Commons.Api.Requests.BaseRequest? request, global::Com.Eltevan.Android.Commons.Api.Responses.BaseResponse? response)
		{
			// Protected wrapper for Java's static post: an endpoint string, then request and
			// response handles, with null passed as a null reference.
			var native_endpoint = global::Android.Runtime.JNIEnv.NewString (endpoint);
			const string __id = "post.(Ljava/lang/String;Lcom/eltevan/android/commons/api/requests/BaseRequest;Lcom/eltevan/android/commons/api/responses/BaseResponse;)V";
			try {
				var __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_endpoint);
				__args [1] = new JniArgumentValue (request == null ? IntPtr.Zero : ((global::Java.Lang.Object) request).Handle);
				__args [2] = new JniArgumentValue (response == null ? IntPtr.Zero : ((global::Java.Lang.Object) response).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_endpoint);
				global::System.GC.KeepAlive (request);
				global::System.GC.KeepAlive (response);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.commons.api']/class[@name='BaseClient']/method[@name='put' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.eltevan.android.commons.api.requests.BaseRequest'] and parameter[3][@type='com.eltevan.android.commons.api.responses.BaseResponse']]"
		[global::Android.Runtime.Register ("put", "(Ljava/lang/String;Lcom/eltevan/android/commons/api/requests/BaseRequest;Lcom/eltevan/android/commons/api/responses/BaseResponse;)V", "")]
		protected static unsafe void Put (string? endpoint, global::Com.Eltevan.Android.Commons.Api.Requests.BaseRequest? request, global::Com.Eltevan.Android.Commons.Api.Responses.BaseResponse? response)
		{
			// Protected wrapper for Java's static put, built like Post and Get.
			var native_endpoint = global::Android.Runtime.JNIEnv.NewString (endpoint);
			const string __id = "put.(Ljava/lang/String;Lcom/eltevan/android/commons/api/requests/BaseRequest;Lcom/eltevan/android/commons/api/responses/BaseResponse;)V";
			try {
				var __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_endpoint);
				__args [1] = new JniArgumentValue (request == null ? IntPtr.Zero : ((global::Java.Lang.Object) request).Handle);
				__args [2] = new JniArgumentValue (response == null ? IntPtr.Zero : ((global::Java.Lang.Object) response).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_endpoint);
				global::System.GC.KeepAlive (request);
				global::System.GC.KeepAlive (response);
			}
		}

		/// <summary>
		/// The member table for com/eltevan/android/commons/api/BaseClient that every BaseClient
		/// lookup uses.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/eltevan/android/commons/api/BaseClient", typeof (BaseClient));
	}
}
