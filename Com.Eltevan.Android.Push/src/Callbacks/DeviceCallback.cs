/*
 * Binds the abstract Java callback com/eltevan/android/push/callbacks/DeviceCallback so that .NET
 * code can subclass it and receive results. A managed subclass is built through the Context
 * constructor, which creates a matching Java object. When Java later calls onSuccess, the runtime
 * uses the handler named in the Register attribute. That handler's delegate unwraps the JNI
 * arguments into peers and forwards them to the managed override. DeviceCallbackInvoker handles
 * the reverse case, wrapping a Java instance that has no managed subclass.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Eltevan.Android.Push.Callbacks {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.eltevan.android.push.callbacks']/class[@name='DeviceCallback']"
	[global::Android.Runtime.Register ("com/eltevan/android/push/callbacks/DeviceCallback", DoNotGenerateAcw=true)]
	public abstract class DeviceCallback : global::Com.Eltevan.Android.Commons.Callbacks.BaseCallback {
		/// <summary>
		/// Member lookups for the abstract type go through this table. The invoker below keeps its
		/// own table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/eltevan/android/push/callbacks/DeviceCallback", typeof (DeviceCallback));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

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
		/// Wraps an existing Java object. The runtime uses this, and the invoker reaches it through
		/// its own constructor.
		/// </summary>
		protected DeviceCallback (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe DeviceCallback (global::Android.Content.Context? context) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Selects the Java constructor that takes a Context.
			const string __id = "(Landroid/content/Context;)V";
			// A non-zero handle means a Java object already backs this peer, so the constructor
			// stops here.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null context is sent to Java as a null reference.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// StartCreateInstance is given the runtime type, so a managed subclass gets its
				// own Java class. SetHandle must own the new reference before FinishCreateInstance
				// runs.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Keeps context alive until the Java constructor has returned.
				global::System.GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// Created on the first handler request and reused on every later one.
		/// </summary>
		static Delegate? cb_onSuccess_Lcom_eltevan_android_push_models_Device_;
#pragma warning disable 0169
		/// <summary>
		/// The runtime finds this method by the name given in the Register attribute on
		/// OnSuccess(Device). Renaming one without the other breaks dispatch from Java.
		/// </summary>
		static Delegate GetOnSuccess_Lcom_eltevan_android_push_models_Device_Handler ()
		{
			if (cb_onSuccess_Lcom_eltevan_android_push_models_Device_ == null)
				cb_onSuccess_Lcom_eltevan_android_push_models_Device_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnSuccess_Lcom_eltevan_android_push_models_Device_);
			return cb_onSuccess_Lcom_eltevan_android_push_models_Device_;
		}

		static void n_OnSuccess_Lcom_eltevan_android_push_models_Device_ (IntPtr jnienv, IntPtr native__this, IntPtr native_device)
		{
			// Java calls in here. native__this must already have a managed peer, which the !
			// asserts. DoNotTransfer is used because Java still owns both local references.
			var __this = global::Java.Lang.Object.GetObject<Com.Eltevan.Android.Push.Callbacks.DeviceCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var device = global::Java.Lang.Object.GetObject<Com.Eltevan.Android.Push.Models.Device> (native_device, JniHandleOwnership.DoNotTransfer);
			// Dispatches virtually, so the managed subclass's OnSuccess(Device) receives the
			// device, or null when Java passed null.
			__this.OnSuccess (device);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.push.callbacks']/class[@name='DeviceCallback']/method[@name='onSuccess' and count(parameter)=1 and parameter[1][@type='com.eltevan.android.push.models.Device']]"
		[global::Android.Runtime.Register ("onSuccess", "(Lcom/eltevan/android/push/models/Device;)V", "GetOnSuccess_Lcom_eltevan_android_push_models_Device_Handler")]
		public abstract void OnSuccess (global::Com.Eltevan.Android.Push.Models.Device? device);

		/// <summary>
		/// Cached delegate for the JSONObject overload, built the same way as the Device one.
		/// </summary>
		static Delegate? cb_onSuccess_Lorg_json_JSONObject_;
#pragma warning disable 0169
		/// <summary>
		/// Named by the Register attribute on OnSuccess(JSONObject) and looked up by that exact
		/// name.
		/// </summary>
		static Delegate GetOnSuccess_Lorg_json_JSONObject_Handler ()
		{
			if (cb_onSuccess_Lorg_json_JSONObject_ == null)
				cb_onSuccess_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnSuccess_Lorg_json_JSONObject_);
			return cb_onSuccess_Lorg_json_JSONObject_;
		}

		static void n_OnSuccess_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_json)
		{
			// The instance is resolved and the JSONObject wrapped without taking ownership, as in
			// the Device handler.
			var __this = global::Java.Lang.Object.GetObject<Com.Eltevan.Android.Push.Callbacks.DeviceCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var json = global::Java.Lang.Object.GetObject<Org.Json.JSONObject> (native_json, JniHandleOwnership.DoNotTransfer);
			__this.OnSuccess (json);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("onSuccess", "(Lorg/json/JSONObject;)V", "GetOnSuccess_Lorg_json_JSONObject_Handler")]
		public override unsafe void OnSuccess (global::Org.Json.JSONObject? json)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((json == null) ? IntPtr.Zero : ((global::Java.Lang.Object) json).Handle);
				// Calls Java's onSuccess(JSONObject) virtually, so a Java override runs. A managed
				// override reaches here only through a base call.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onSuccess.(Lorg/json/JSONObject;)V", this, __args);
			} finally {
				// Keeps json alive until the Java call returns, so its handle stays valid.
				GC.KeepAlive (json);
			}
		}
	}

	/// <summary>
	/// Registered under the same Java class name. It is used when a Java DeviceCallback reaches
	/// .NET without a managed subclass, and each abstract member calls back into Java.
	/// </summary>
	[global::Android.Runtime.Register ("com/eltevan/android/push/callbacks/DeviceCallback", DoNotGenerateAcw=true)]
	internal class DeviceCallbackInvoker : global::Com.Eltevan.Android.Push.Callbacks.DeviceCallback {
		/// <summary>
		/// The only constructor. It always wraps an existing handle and never creates a Java
		/// object.
		/// </summary>
		public DeviceCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// A separate table for the same Java class, keyed to the invoker type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/eltevan/android/push/callbacks/DeviceCallback", typeof (DeviceCallbackInvoker));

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

		[global::Android.Runtime.Register ("onSuccess", "(Lcom/eltevan/android/push/models/Device;)V", "GetOnSuccess_Lcom_eltevan_android_push_models_Device_Handler")]
		public override unsafe void OnSuccess (global::Com.Eltevan.Android.Push.Models.Device? device)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((device == null) ? IntPtr.Zero : ((global::Java.Lang.Object) device).Handle);
				// Dispatches to whichever concrete Java class this object is. A null device is
				// sent as a Java null.
				_members.InstanceMethods.InvokeAbstractVoidMethod ("onSuccess.(Lcom/eltevan/android/push/models/Device;)V", this, __args);
			} finally {
				GC.KeepAlive (device);
			}
		}

		[global::Android.Runtime.Register ("onFail", "(Lcom/eltevan/android/commons/models/ErrorModel;)V", "GetOnFail_Lcom_eltevan_android_commons_models_ErrorModel_Handler")]
		public override unsafe void OnFail (global::Com.Eltevan.Android.Commons.Models.ErrorModel? p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Forwards failures the same way. A null p0 becomes a Java null.
				_members.InstanceMethods.InvokeAbstractVoidMethod ("onFail.(Lcom/eltevan/android/commons/models/ErrorModel;)V", this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		[global::Android.Runtime.Register ("onSuccess", "(Lorg/json/JSONObject;)V", "GetOnSuccess_Lorg_json_JSONObject_Handler")]
		public override unsafe void OnSuccess (global::Org.Json.JSONObject? p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Forwards to the concrete Java onSuccess(JSONObject), with a null p0 sent as
				// null.
				_members.InstanceMethods.InvokeAbstractVoidMethod ("onSuccess.(Lorg/json/JSONObject;)V", this, __args);
			} finally {
				// Keeps p0 reachable until the Java method has returned.
				GC.KeepAlive (p0);
			}
		}
	}
}
