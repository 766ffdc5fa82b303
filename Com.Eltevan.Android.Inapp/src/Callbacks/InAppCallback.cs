/*
 * Bridges the Java class com/eltevan/android/inapp/callbacks/InAppCallback to C#, so Java can call
 * onSuccess and onFail on a managed subclass and C# can call them on a Java instance. Calls from
 * Java follow the Register attributes: each names a static getter that builds a delegate to an n_
 * method once and keeps it in a static field. The n_ method turns raw handles into managed objects
 * and calls the virtual C# method. Calls from C# put each argument's JNI handle into a one-slot
 * stack array and invoke the Java method through the shared _members table. InAppCallbackInvoker
 * wraps Java-created instances and gives the abstract OnSuccess(InApp) a body that calls Java.
 */
using Android.Runtime;
using System;
using Com.Eltevan.Android.Inapp.Models;
using Com.Eltevan.Android.Commons.Models;
using Org.Json;
using Android.Content;
using Java.Interop;

namespace Com.Eltevan.Android.Inapp.Callbacks
{
	/// <summary>
	/// DoNotGenerateAcw = true stops the build from emitting a Java wrapper class for this type,
	/// because the Java class with this name already exists.
	/// </summary>
	[Register("com/eltevan/android/inapp/callbacks/InAppCallback", DoNotGenerateAcw = true)]
	public abstract class InAppCallback : global::Com.Eltevan.Android.Commons.Callbacks.BaseCallback
	{ 
		/// <summary>
		/// This class gives it no body that calls Java. Java reaches a managed override through the
		/// handler named in the attribute, and InAppCallbackInvoker supplies the Java-calling body
		/// for Java-created instances.
		/// </summary>
		[Register("onSuccess", "(Lcom/eltevan/android/inapp/models/InApp;)V", "GetOnSuccess_Lcom_eltevan_android_inapp_models_InApp_Handler")]
		public abstract void OnSuccess (Com.Eltevan.Android.Inapp.Models.InApp p0);

		/// <summary>
		/// Holds the onFail connector delegate. It stays null until the runtime first asks for the
		/// handler and is then reused.
		/// </summary>
		private static Delegate? cb_onFail_Lcom_eltevan_android_commons_models_ErrorModel_;
#pragma warning disable 0169
		[Register ("onFail", "(Lcom/eltevan/android/commons/models/ErrorModel;)V", "GetOnFail_Lcom_eltevan_android_commons_models_ErrorModel_Handler")]
		public override unsafe void OnFail (Com.Eltevan.Android.Commons.Models.ErrorModel? errorModel)
		{
			// The key is the Java name, a dot, then the JNI signature. "(L...ErrorModel;)V" means
			// one object argument and a void return.
			const string __id = "onFail.(Lcom/eltevan/android/commons/models/ErrorModel;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null errorModel is sent as IntPtr.Zero, which Java receives as null.
				__args [0] = new JniArgumentValue ((errorModel == null) ? IntPtr.Zero : ((global::Java.Lang.Object) errorModel).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the wrapper reachable until the JNI call returns, so its handle is not
				// released while Java still uses it.
				GC.KeepAlive (errorModel);
			}
		}

		private static Delegate GetOnFail_Lcom_eltevan_android_commons_models_ErrorModel_Handler ()
		{
			// Builds the delegate on first request only. The Action's three pointers match
			// n_OnFail: the JNI environment, the Java this, and the argument.
			if (cb_onFail_Lcom_eltevan_android_commons_models_ErrorModel_ == null)
				cb_onFail_Lcom_eltevan_android_commons_models_ErrorModel_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnFail_Lcom_eltevan_android_commons_models_ErrorModel_);
			return cb_onFail_Lcom_eltevan_android_commons_models_ErrorModel_;
		}

		/// <summary>
		/// Entry point Java calls for onFail. It maps the handles to managed objects and calls the
		/// C# OnFail, so a subclass override runs.
		/// </summary>
		static void n_OnFail_Lcom_eltevan_android_commons_models_ErrorModel_ (IntPtr jnienv, IntPtr native__this, IntPtr native_errorModel)
		{
			// DoNotTransfer leaves the incoming reference owned by the JNI caller. The ! assumes a
			// managed peer always exists for this handle.
			var __this = global::Java.Lang.Object.GetObject<Com.Eltevan.Android.Inapp.Callbacks.InAppCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Has no ! here, so a null Java argument reaches OnFail as null.
			var errorModel = global::Java.Lang.Object.GetObject<Com.Eltevan.Android.Commons.Models.ErrorModel> (native_errorModel, JniHandleOwnership.DoNotTransfer);
			__this.OnFail (errorModel);
		}

		/// <summary>
		/// Uses the same cache-and-forward pattern as onFail, for the base-class onSuccess that
		/// takes a JSONObject.
		/// </summary>
		private static Delegate? cb_onSuccess_Lorg_json_JSONObject_;
		[Register ("onSuccess", "(Lorg/json/JSONObject;)V", "GetOnSuccess_Lorg_json_JSONObject_Handler")]
		public override unsafe void OnSuccess (global::Org.Json.JSONObject? json)
		{
			const string __id = "onSuccess.(Lorg/json/JSONObject;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((json == null) ? IntPtr.Zero : ((global::Java.Lang.Object) json).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (json);
			}
		}

		private static Delegate GetOnSuccess_Lorg_json_JSONObject_Handler ()
		{
			if (cb_onSuccess_Lorg_json_JSONObject_ == null)
				cb_onSuccess_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnSuccess_Lorg_json_JSONObject_);
			return cb_onSuccess_Lorg_json_JSONObject_;
		}

		/// <summary>
		/// Sends Java's onSuccess(JSONObject) to the managed override. A null json arrives as null.
		/// </summary>
		static void n_OnSuccess_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_json)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Eltevan.Android.Inapp.Callbacks.InAppCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var json = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_json, JniHandleOwnership.DoNotTransfer);
			__this.OnSuccess (json);
		}

		/// <summary>
		/// Delegate cache for the abstract OnSuccess(InApp). In this class that method has only
		/// this Java-to-C# path.
		/// </summary>
		private static Delegate? cb_onSuccess_Lcom_eltevan_android_inapp_models_InApp_;
		private static Delegate GetOnSuccess_Lcom_eltevan_android_inapp_models_InApp_Handler ()
		{
			if (cb_onSuccess_Lcom_eltevan_android_inapp_models_InApp_ == null)
				cb_onSuccess_Lcom_eltevan_android_inapp_models_InApp_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnSuccess_Lcom_eltevan_android_inapp_models_InApp_);
			return cb_onSuccess_Lcom_eltevan_android_inapp_models_InApp_;
		}

		static void n_OnSuccess_Lcom_eltevan_android_inapp_models_InApp_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Eltevan.Android.Inapp.Callbacks.InAppCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<Com.Eltevan.Android.Inapp.Models.InApp> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnSuccess (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// JNI handle of the registered Java class, read from the member table.
		/// </summary>
		internal static IntPtr class_ref {
			get => _members.JniPeerType.PeerReference.Handle;
		}

		/// <summary>
		/// Returns this class's member table, so method lookups resolve against InAppCallback's
		/// Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get => _members;
		}

		/// <summary>
		/// ThresholdClass and ThresholdType name the Java class and managed type of this binding.
		/// The runtime compares them with an object's actual type when it dispatches calls.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get => _members.JniPeerType.PeerReference.Handle;
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get => _members.ManagedPeerType;
		}

		/// <summary>
		/// Every member of this class uses this table, which maps the Java class name to
		/// InAppCallback and resolves the __id keys to Java methods.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/eltevan/android/inapp/callbacks/InAppCallback", typeof (InAppCallback));

		/// <summary>
		/// Wraps an existing Java object instead of creating one. The transfer argument says
		/// whether this wrapper takes over the reference.
		/// </summary>
		protected InAppCallback (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.eltevan.android.inapp.callbacks']/class[@name='InAppCallback']/constructor[@name='InAppCallback' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe InAppCallback (global::Android.Content.Context context) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already present when the Java side created the object first and this
			// constructor runs for its managed peer. In that case no second Java object is made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// Allocates the Java object for this.GetType(), so a managed subclass gets its own
				// Java class.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", this.GetType (), __args);
				// Binds the handle before FinishCreateInstance runs the Java constructor, so
				// callbacks made during construction find this managed peer. TransferLocalRef
				// makes the wrapper own the local reference.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
			} finally {
				// Keeps the context wrapper alive until construction has used its handle.
				global::System.GC.KeepAlive (context);
			}
		}
	}

	/// <summary>
	/// Concrete subclass registered under the same Java name. It lets a Java instance be wrapped in
	/// C# even though InAppCallback is abstract.
	/// </summary>
	[global::Android.Runtime.Register ("com/eltevan/android/inapp/callbacks/InAppCallback", DoNotGenerateAcw=true)]
	internal class InAppCallbackInvoker : InAppCallback {

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get => _members;
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get => _members.ManagedPeerType;
		}

		/// <summary>
		/// A separate member table tied to InAppCallbackInvoker, which the override below uses.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/eltevan/android/inapp/callbacks/InAppCallback", typeof (InAppCallbackInvoker));
		
		/// <summary>
		/// Only wraps a handle to an existing Java object; it never creates one.
		/// </summary>
		public InAppCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		[Register ("onSuccess", "(Lcom/eltevan/android/inapp/models/InApp;)V", "GetOnSuccess_Lcom_eltevan_android_inapp_models_InApp_Handler")]
		public override unsafe void OnSuccess (global::Com.Eltevan.Android.Inapp.Models.InApp p0)
		{
			const string __id = "onSuccess.(Lcom/eltevan/android/inapp/models/InApp;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// InvokeAbstractVoidMethod makes a virtual Java call, so the actual Java subclass
				// of the object handles onSuccess.
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}
	}
}
