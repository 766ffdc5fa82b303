/*
 * Lets managed code handle the Java topic-list callback, which extends the commons BaseCallback
 * and is constructed with an Android Context. Java reaches onError, onSuccess(ArrayList) and
 * onSuccess(JSONObject) through static n_ entry points. Each entry point finds the managed peer,
 * wraps the borrowed argument and calls the C# method, using a delegate that the named handler
 * getter builds once and caches. OnError and OnSuccess(JSONObject) have bodies here that call back
 * into Java through the shared _members table, so a subclass override that calls base runs the
 * Java code. The constructor passes the Context to Java, and the Context property reads it back.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Eltevan.Android.Inapp.Callbacks {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.eltevan.android.inapp.callbacks']/class[@name='InAppTopicListCallback']"
	[global::Android.Runtime.Register ("com/eltevan/android/inapp/callbacks/InAppTopicListCallback", DoNotGenerateAcw=true)]
	public abstract partial class InAppTopicListCallback : global::Com.Eltevan.Android.Commons.Callbacks.BaseCallback {
		/// <summary>
		/// Cached onError delegate for this class. It is separate from the field of the same name
		/// in InAppTopicCallback because static fields belong to their declaring class.
		/// </summary>
		static Delegate? cb_onError_Lcom_eltevan_android_inapp_models_InAppErrorModel_;
		
#pragma warning disable 0169
		/// <summary>
		/// Reached by name through the Register attribute on OnError. It builds the delegate on the
		/// first request only.
		/// </summary>
		static Delegate GetOnError_Lcom_eltevan_android_inapp_models_InAppErrorModel_Handler ()
		{
			if (cb_onError_Lcom_eltevan_android_inapp_models_InAppErrorModel_ == null)
				cb_onError_Lcom_eltevan_android_inapp_models_InAppErrorModel_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnError_Lcom_eltevan_android_inapp_models_InAppErrorModel_);
			return cb_onError_Lcom_eltevan_android_inapp_models_InAppErrorModel_;
		}

		/// <summary>
		/// Java entry point for onError. Both handles are borrowed, and a zero error handle becomes
		/// a null argument.
		/// </summary>
		static void n_OnError_Lcom_eltevan_android_inapp_models_InAppErrorModel_ (IntPtr jnienv, IntPtr native__this, IntPtr native_error)
		{
			var __this = global::Java.Lang.Object.GetObject<InAppTopicListCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var error = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InAppErrorModel> (native_error, JniHandleOwnership.DoNotTransfer);
			__this.OnError (error);
		}
#pragma warning restore 0169
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.callbacks']/class[@name='InAppTopicListCallback']/method[@name='onError' and count(parameter)=1 and parameter[1][@type='com.eltevan.android.inapp.models.InAppErrorModel']]"
		[global::Android.Runtime.Register ("onError", "(Lcom/eltevan/android/inapp/models/InAppErrorModel;)V", "GetOnError_Lcom_eltevan_android_inapp_models_InAppErrorModel_Handler")]
		public virtual unsafe void OnError (global::Com.Eltevan.Android.Inapp.Models.InAppErrorModel? error)
		{
			// The lookup key for this class's onError, resolved through this class's _members
			// table.
			const string __id = "onError.(Lcom/eltevan/android/inapp/models/InAppErrorModel;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null error is sent to Java as a null reference.
				__args [0] = new JniArgumentValue ((error == null) ? IntPtr.Zero : ((global::Java.Lang.Object) error).Handle);
				// Virtual invocation lets a managed override that calls base reach the Java
				// implementation instead of recursing.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps error reachable until the Java call has returned.
				GC.KeepAlive (error);
			}
		}
		
		/// <summary>
		/// Cached delegate for the ArrayList overload of onSuccess.
		/// </summary>
		static Delegate? cb_onSuccess_Ljava_util_ArrayList_;
		
#pragma warning disable 0169
		static Delegate GetOnSuccess_Ljava_util_ArrayList_Handler ()
		{
			if (cb_onSuccess_Ljava_util_ArrayList_ == null)
				cb_onSuccess_Ljava_util_ArrayList_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnSuccess_Ljava_util_ArrayList_);
			return cb_onSuccess_Ljava_util_ArrayList_;
		}

		static void n_OnSuccess_Ljava_util_ArrayList_ (IntPtr jnienv, IntPtr native__this, IntPtr native_topics)
		{
			var __this = global::Java.Lang.Object.GetObject<InAppTopicListCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Presents the borrowed Java ArrayList to the override as an IList of InAppTopic,
			// without taking ownership of the handle.
			var topics = global::Android.Runtime.JavaList<global::Com.Eltevan.Android.Inapp.Models.InAppTopic>.FromJniHandle (native_topics, JniHandleOwnership.DoNotTransfer);
			__this.OnSuccess (topics);
		}
#pragma warning restore 0169
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.callbacks']/class[@name='InAppTopicListCallback']/method[@name='onSuccess' and count(parameter)=1 and parameter[1][@type='java.util.ArrayList']]"
		[global::Android.Runtime.Register ("onSuccess", "(Ljava/util/ArrayList;)V", "GetOnSuccess_Ljava_util_ArrayList_Handler")]
		public abstract void OnSuccess (global::System.Collections.Generic.IList<global::Com.Eltevan.Android.Inapp.Models.InAppTopic?>? topics);
		
		/// <summary>
		/// Cached delegate for the JSONObject overload, which overrides the BaseCallback member.
		/// </summary>
		static Delegate? cb_onSuccess_Lorg_json_JSONObject_;
		
#pragma warning disable 0169
		static Delegate GetOnSuccess_Lorg_json_JSONObject_Handler ()
		{
			if (cb_onSuccess_Lorg_json_JSONObject_ == null)
				cb_onSuccess_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnSuccess_Lorg_json_JSONObject_);
			return cb_onSuccess_Lorg_json_JSONObject_;
		}

		static void n_OnSuccess_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_json)
		{
			var __this = global::Java.Lang.Object.GetObject<InAppTopicListCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Looks up or creates the managed JSONObject for the borrowed handle before passing it
			// on.
			var json = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_json, JniHandleOwnership.DoNotTransfer)!;
			__this.OnSuccess (json);
		}
#pragma warning restore 0169
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.callbacks']/class[@name='InAppTopicListCallback']/method[@name='onSuccess' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
		[global::Android.Runtime.Register ("onSuccess", "(Lorg/json/JSONObject;)V", "GetOnSuccess_Lorg_json_JSONObject_Handler")]
		public override unsafe void OnSuccess (global::Org.Json.JSONObject? json)
		{
			// The lookup key for onSuccess(JSONObject).
			const string __id = "onSuccess.(Lorg/json/JSONObject;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null json is passed to Java as a null reference.
				__args [0] = new JniArgumentValue ((json == null) ? IntPtr.Zero : ((global::Java.Lang.Object) json).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps json reachable until the Java call has returned.
				GC.KeepAlive (json);
			}
		}
		
		/// <summary>
		/// Lookup table for this Java class. It feeds the Java calls, class_ref, JniPeerMembers and
		/// ThresholdClass.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/eltevan/android/inapp/callbacks/InAppTopicListCallback", typeof (InAppTopicListCallback));
		
		/// <summary>
		/// Hides the inherited class_ref so this type refers to its own Java class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the base this class's lookup table.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Identifies this binding's Java class to the base.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Identifies this binding's managed type to the base.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		[global::Android.Runtime.RegisterAttribute(".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe InAppTopicListCallback (global::Android.Content.Context? context) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when the Java side already created and attached the object, so no
			// second Java object is made.
			if (Handle != IntPtr.Zero)
				return;
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The Context goes to the Java constructor as its handle, or as a null reference
				// when context is null.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				const string __id = "(Landroid/content/Context;)V";
				// Uses the runtime type so that a managed subclass is created as its own
				// registered Java type.
				JniObjectReference __result = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				// Takes ownership of the new local reference as this instance's handle.
				SetHandle (__result.Handle, JniHandleOwnership.TransferLocalRef);
				// Calls the Java constructor, with the Context, only after the handle is in place.
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Keeps context from being collected before the Java constructor has finished with
				// its handle.
				GC.KeepAlive (context);
			}
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.callbacks']/class[@name='InAppTopicListCallback']/method[@name='getContext' and count(parameter)=0]"
		public unsafe global::Android.Content.Context? Context {
			[global::Android.Runtime.Register ("getContext", "()Landroid/content/Context;", "")]
			get {
				const string __id = "getContext.()Landroid/content/Context;";
				// Calls this class's getContext non-virtually, so a subclass cannot change which
				// method runs.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// TransferLocalRef lets GetObject take over and release the returned local
				// reference. A zero handle yields null.
				return global::Java.Lang.Object.GetObject<global::Android.Content.Context> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Wraps an existing Java object. The invoker class uses this constructor.
		/// </summary>
		protected InAppTopicListCallback (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
