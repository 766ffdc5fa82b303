/*
 * Exposes a Java push-event callback class to .NET so managed code can subclass it and receive
 * results. A managed subclass creates its Java peer through the Context constructor.
 * EventCallbackInvoker wraps Java instances whose concrete managed type is unknown and forwards
 * OnFail and OnSuccess back into Java. Both types resolve methods through a JniPeerMembers table
 * bound to the same Java class name.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Eltevan.Android.Push.Callbacks {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.eltevan.android.push.callbacks']/class[@name='EventCallback']"
	[global::Android.Runtime.Register ("com/eltevan/android/push/callbacks/EventCallback", DoNotGenerateAcw=true)]
	public abstract class EventCallback : global::Com.Eltevan.Android.Commons.Callbacks.BaseCallback {
		/// <summary>
		/// Caches the JNI class and method lookups for the Java EventCallback class, and every
		/// member of this type resolves through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/eltevan/android/push/callbacks/EventCallback", typeof (EventCallback));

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

		/// <summary>
		/// ThresholdClass and ThresholdType name the bound Java class and its managed type, and the
		/// runtime uses them as the reference point when dispatching calls on subclass instances.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when wrapping a Java object that already exists, where transfer says whether this
		/// wrapper takes over the JNI reference.
		/// </summary>
		protected EventCallback (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe EventCallback (global::Android.Content.Context? context) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Landroid/content/Context;)V";
			// A non-zero handle means a Java peer is already attached, for example when Java
			// created the object first, so returning here avoids creating a second Java instance.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null context is sent to Java as a null reference.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				// SetHandle binds this wrapper to the new Java object between the start and finish
				// steps, so the handle exists before creation completes.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Keeps the context wrapper reachable until the JNI call has used its handle.
				global::System.GC.KeepAlive (context);
			}
		}
	}

	/// <summary>
	/// A concrete type the runtime can instantiate when a Java EventCallback with no known managed
	/// subclass reaches .NET.
	/// </summary>
	[global::Android.Runtime.Register ("com/eltevan/android/push/callbacks/EventCallback", DoNotGenerateAcw=true)]
	internal class EventCallbackInvoker : global::Com.Eltevan.Android.Push.Callbacks.EventCallback {
		public EventCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/eltevan/android/push/callbacks/EventCallback", typeof (EventCallbackInvoker));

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

		[global::Android.Runtime.Register ("onFail", "(Lcom/eltevan/android/commons/models/ErrorModel;)V", "GetOnFail_Lcom_eltevan_android_commons_models_ErrorModel_Handler")]
		public override unsafe void OnFail (global::Com.Eltevan.Android.Commons.Models.ErrorModel? p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Dispatches virtually, so the Java object's own implementation runs, and a null
				// p0 arrives in Java as null.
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
				// Follows the same path as OnFail, but carries the JSONObject result instead of an
				// error model.
				_members.InstanceMethods.InvokeAbstractVoidMethod ("onSuccess.(Lorg/json/JSONObject;)V", this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}
	}
}
