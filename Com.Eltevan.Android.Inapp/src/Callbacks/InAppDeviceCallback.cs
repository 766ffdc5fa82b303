/*
 * Bridges the Java class com/eltevan/android/inapp/callbacks/InAppDeviceCallback to C#, covering
 * four callbacks. Two, onFail and onSuccess(JSONObject), override the base callback; the other
 * two, onError(InAppErrorModel) and onSuccess(InAppDevice), are declared abstract. Calls from Java
 * enter through static n_ methods, each reached via a handler getter named in a Register attribute
 * that builds its delegate once and keeps it in a static field. Each n_ method maps raw JNI
 * handles to managed objects and calls the C# override. Calls from C# pass each argument's handle
 * to Java through _members. InAppDeviceCallbackInvoker wraps Java-created instances and gives the
 * two abstract methods bodies that call Java.
 */
using System;
using Com.Eltevan.Android.Commons.Models;
using Com.Eltevan.Android.Inapp.Models;
using Org.Json;
using Android.Runtime;
using Android.Content;
using Java.Interop;

namespace Com.Eltevan.Android.Inapp.Callbacks
{
	/// <summary>
	/// DoNotGenerateAcw = true means the Java class already exists under this name, so no Java
	/// wrapper is emitted for this type.
	/// </summary>
	[Register("com/eltevan/android/inapp/callbacks/InAppDeviceCallback", DoNotGenerateAcw = true)]
	public abstract class InAppDeviceCallback : global::Com.Eltevan.Android.Commons.Callbacks.BaseCallback
	{
		/// <summary>
		/// A subclass implements this to receive errors from Java. The attribute's third argument
		/// names the getter the runtime calls to obtain the connector delegate.
		/// </summary>
		[Register("onError", "(Lcom/eltevan/android/inapp/models/InAppErrorModel;)V", "GetOnError_Lcom_eltevan_android_inapp_models_InAppErrorModel_Handler")]
		public abstract void OnError (Com.Eltevan.Android.Inapp.Models.InAppErrorModel inAppErrorModel);

		/// <summary>
		/// Java reaches this through n_OnSuccess_...InAppDevice_. This is the overload that
		/// receives the device model, separate from the JSONObject one below.
		/// </summary>
		[Register ("onSuccess", "(Lcom/eltevan/android/inapp/models/InAppDevice;)V", "GetOnSuccess_Lcom_eltevan_android_inapp_models_InAppDevice_Handler")]
		public abstract void OnSuccess (Com.Eltevan.Android.Inapp.Models.InAppDevice device);

		/// <summary>
		/// Holds the onFail connector delegate, created on first use and kept for the life of the
		/// process.
		/// </summary>
		private static Delegate? cb_onFail_Lcom_eltevan_android_commons_models_ErrorModel_;
#pragma warning disable 0169
		[Register ("onFail", "(Lcom/eltevan/android/commons/models/ErrorModel;)V", "GetOnFail_Lcom_eltevan_android_commons_models_ErrorModel_Handler")]
		public override unsafe void OnFail (Com.Eltevan.Android.Commons.Models.ErrorModel errorModel)
		{
			// Java method name plus JNI signature: one ErrorModel object argument and a void
			// return.
			const string __id = "onFail.(Lcom/eltevan/android/commons/models/ErrorModel;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null errorModel becomes IntPtr.Zero, that is, Java null.
				__args [0] = new JniArgumentValue ((errorModel == null) ? IntPtr.Zero : ((global::Java.Lang.Object) errorModel).Handle);
				// Calls Java onFail on this object's handle through the member table.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Stops the argument wrapper from being collected before the JNI call completes.
				GC.KeepAlive (errorModel);
			}
		}

		private static Delegate GetOnFail_Lcom_eltevan_android_commons_models_ErrorModel_Handler ()
		{
			// Creates the delegate only on the first request. Later requests get the same instance
			// from the field.
			if (cb_onFail_Lcom_eltevan_android_commons_models_ErrorModel_ == null)
				cb_onFail_Lcom_eltevan_android_commons_models_ErrorModel_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnFail_Lcom_eltevan_android_commons_models_ErrorModel_);
			return cb_onFail_Lcom_eltevan_android_commons_models_ErrorModel_;
		}

		/// <summary>
		/// Called by Java for onFail. It looks up the managed peer for native__this and passes the
		/// wrapped ErrorModel to the C# OnFail, so any override runs.
		/// </summary>
		static void n_OnFail_Lcom_eltevan_android_commons_models_ErrorModel_ (IntPtr jnienv, IntPtr native__this, IntPtr native_errorModel)
		{
			// DoNotTransfer leaves reference ownership with the caller. The ! relies on a managed
			// peer existing for this Java object.
			var __this = global::Java.Lang.Object.GetObject<Com.Eltevan.Android.Inapp.Callbacks.InAppDeviceCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A null Java argument is not checked and reaches OnFail as null.
			var errorModel = global::Java.Lang.Object.GetObject<Com.Eltevan.Android.Commons.Models.ErrorModel> (native_errorModel, JniHandleOwnership.DoNotTransfer);
			__this.OnFail (errorModel);
		}

		private static Delegate? cb_onSuccess_Lorg_json_JSONObject_;
		/// <summary>
		/// Overrides the base onSuccess(JSONObject). When called from C#, it forwards to the Java
		/// method with the same signature.
		/// </summary>
		[Register ("onSuccess", "(Lorg/json/JSONObject;)V", "GetOnSuccess_Lorg_json_JSONObject_Handler")]
		public override unsafe void OnSuccess (global::Org.Json.JSONObject json)
		{
			const string __id = "onSuccess.(Lorg/json/JSONObject;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null json is sent as IntPtr.Zero.
				__args [0] = new JniArgumentValue ((json == null) ? IntPtr.Zero : ((global::Java.Lang.Object) json).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the JSONObject wrapper alive for the duration of the JNI call.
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
		/// Java-side entry for onSuccess(JSONObject). It converts both handles and calls the
		/// managed OnSuccess overload that takes JSONObject.
		/// </summary>
		static void n_OnSuccess_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_json)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Eltevan.Android.Inapp.Callbacks.InAppDeviceCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var json = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_json, JniHandleOwnership.DoNotTransfer);
			__this.OnSuccess (json);
		}

		/// <summary>
		/// Delegate cache for onError. The class has no C#-to-Java body for this abstract method;
		/// only the invoker adds one.
		/// </summary>
		private static Delegate? cb_onError_Lcom_eltevan_android_inapp_models_InAppErrorModel_;

		private static Delegate GetOnError_Lcom_eltevan_android_inapp_models_InAppErrorModel_Handler ()
		{
			// Builds the onError delegate once. The three pointers are the JNI environment, the
			// Java this, and the error model.
			if (cb_onError_Lcom_eltevan_android_inapp_models_InAppErrorModel_ == null)
				cb_onError_Lcom_eltevan_android_inapp_models_InAppErrorModel_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnError_Lcom_eltevan_android_inapp_models_InAppErrorModel_);
			return cb_onError_Lcom_eltevan_android_inapp_models_InAppErrorModel_;
		}

		/// <summary>
		/// Java calls this for onError. The managed subclass's OnError receives the wrapped
		/// InAppErrorModel, or null if Java passed null.
		/// </summary>
		static void n_OnError_Lcom_eltevan_android_inapp_models_InAppErrorModel_ (IntPtr jnienv, IntPtr native__this, IntPtr native_inAppErrorModel)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Eltevan.Android.Inapp.Callbacks.InAppDeviceCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var inAppErrorModel = global::Java.Lang.Object.GetObject<Com.Eltevan.Android.Inapp.Models.InAppErrorModel> (native_inAppErrorModel, JniHandleOwnership.DoNotTransfer);
			__this.OnError (inAppErrorModel);
		}

		/// <summary>
		/// Delegate cache for the device-returning onSuccess, filled on first request.
		/// </summary>
		private static Delegate? cb_onSuccess_Lcom_eltevan_android_inapp_models_InAppDevice_;

		private static Delegate GetOnSuccess_Lcom_eltevan_android_inapp_models_InAppDevice_Handler ()
		{
			if (cb_onSuccess_Lcom_eltevan_android_inapp_models_InAppDevice_ == null)
				cb_onSuccess_Lcom_eltevan_android_inapp_models_InAppDevice_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnSuccess_Lcom_eltevan_android_inapp_models_InAppDevice_);
			return cb_onSuccess_Lcom_eltevan_android_inapp_models_InAppDevice_;
		}

		/// <summary>
		/// Entry point for onSuccess(InAppDevice). The argument type selects the InAppDevice
		/// overload of OnSuccess over the JSONObject one.
		/// </summary>
		static void n_OnSuccess_Lcom_eltevan_android_inapp_models_InAppDevice_ (IntPtr jnienv, IntPtr native__this, IntPtr native_device)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Eltevan.Android.Inapp.Callbacks.InAppDeviceCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var device = global::Java.Lang.Object.GetObject<Com.Eltevan.Android.Inapp.Models.InAppDevice> (native_device, JniHandleOwnership.DoNotTransfer);
			__this.OnSuccess (device);
		}
#pragma warning restore 0169

		/// <summary>
		/// JNI class handle of InAppDeviceCallback, taken from the member table.
		/// </summary>
		internal static IntPtr class_ref {
			get => _members.JniPeerType.PeerReference.Handle;
		}

		/// <summary>
		/// Exposes this class's member table so shared base code resolves methods against
		/// InAppDeviceCallback's Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get => _members;
		}

		/// <summary>
		/// Together with ThresholdType, this gives the runtime the Java class and managed type this
		/// binding represents, which it checks against an object's real type when dispatching.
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
		/// Shared by every member above. It maps the Java class name to this managed type and
		/// resolves the __id strings to Java methods.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/eltevan/android/inapp/callbacks/InAppDeviceCallback", typeof (InAppDeviceCallback));

		/// <summary>
		/// Adopts an existing Java reference. The transfer argument decides whether this wrapper
		/// takes ownership of it.
		/// </summary>
		protected InAppDeviceCallback (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.eltevan.android.inapp.callbacks']/class[@name='InAppDeviceCallback']/constructor[@name='InAppDeviceCallback' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe InAppDeviceCallback (global::Android.Content.Context context) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when a handle is already bound, as when the Java object came first and
			// this is its managed peer. This avoids creating a second Java object.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null context is passed to the Java constructor as null.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// Allocates a Java object for the actual runtime type, so subclasses map to their
				// own Java classes.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", this.GetType (), __args);
				// The handle must be set before FinishCreateInstance runs the Java constructor, so
				// callbacks from that constructor can reach this peer. The wrapper then owns the
				// local reference.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (context);
			}
		}
	}

	/// <summary>
	/// Concrete type registered under the same Java name. It lets Java-created InAppDeviceCallback
	/// objects be wrapped in C#, which the abstract class cannot do.
	/// </summary>
	[global::Android.Runtime.Register ("com/eltevan/android/inapp/callbacks/InAppDeviceCallback", DoNotGenerateAcw=true)]
	internal class InAppDeviceCallbackInvoker : InAppDeviceCallback {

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
		/// Member table tied to the invoker type, used by its two overrides.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/eltevan/android/inapp/callbacks/InAppDeviceCallback", typeof (InAppDeviceCallbackInvoker));
		
		/// <summary>
		/// Wraps a handle to an existing Java object; no Java constructor is called.
		/// </summary>
		public InAppDeviceCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		[Register ("onError", "(Lcom/eltevan/android/inapp/models/InAppErrorModel;)V", "GetOnError_Lcom_eltevan_android_inapp_models_InAppErrorModel_Handler")]
		public override unsafe void OnError (global::Com.Eltevan.Android.Inapp.Models.InAppErrorModel inAppErrorModel)
		{
			const string __id = "onError.(Lcom/eltevan/android/inapp/models/InAppErrorModel;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((inAppErrorModel == null) ? IntPtr.Zero : ((global::Java.Lang.Object) inAppErrorModel).Handle);
				// Makes a virtual call into Java, so the Java object's own onError implementation
				// runs.
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (inAppErrorModel);
			}
		}

		[Register ("onSuccess", "(Lcom/eltevan/android/inapp/models/InAppDevice;)V", "GetOnSuccess_Lcom_eltevan_android_inapp_models_InAppDevice_Handler")]
		public override unsafe void OnSuccess (global::Com.Eltevan.Android.Inapp.Models.InAppDevice device)
		{
			const string __id = "onSuccess.(Lcom/eltevan/android/inapp/models/InAppDevice;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((device == null) ? IntPtr.Zero : ((global::Java.Lang.Object) device).Handle);
				// Dispatches virtually to the Java onSuccess(InAppDevice) of whatever Java class
				// this object really is.
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (device);
			}
		}
	}
}
