/*
 * Lets managed code implement the Java topic callback and lets managed code call into it. Java
 * reaches onError, onSuccess(String) and onSuccess(ArrayList) through the static n_ entry points.
 * Each entry point finds the managed peer for the Java receiver, converts the argument and calls
 * the matching C# method. The runtime gets each entry point by calling the handler getter named in
 * that method's Register attribute, which builds the delegate once and stores it in a static field
 * shared by every instance. Calls in the other direction, from the list overload of OnSuccess and
 * from the constructor, go through the shared _members table.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Eltevan.Android.Inapp.Callbacks {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.eltevan.android.inapp.callbacks']/class[@name='InAppTopicCallback']"
	[global::Android.Runtime.Register ("com/eltevan/android/inapp/callbacks/InAppTopicCallback", DoNotGenerateAcw=true)]
	public abstract partial class InAppTopicCallback : global::Java.Lang.Object {
		/// <summary>
		/// Holds the onError marshalling delegate. It stays null until the handler getter first
		/// runs and is then reused for every later registration.
		/// </summary>
		static Delegate? cb_onError_Lcom_eltevan_android_inapp_models_InAppErrorModel_;
		
#pragma warning disable 0169
		/// <summary>
		/// Nothing calls this directly; it is reached through its name in the Register attribute on
		/// OnError. JNINativeWrapper.CreateDelegate wraps the entry point so that managed
		/// exceptions go through the runtime's handling instead of crossing raw into Java.
		/// </summary>
		static Delegate GetOnError_Lcom_eltevan_android_inapp_models_InAppErrorModel_Handler ()
		{
			if (cb_onError_Lcom_eltevan_android_inapp_models_InAppErrorModel_ == null)
				cb_onError_Lcom_eltevan_android_inapp_models_InAppErrorModel_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnError_Lcom_eltevan_android_inapp_models_InAppErrorModel_);
			return cb_onError_Lcom_eltevan_android_inapp_models_InAppErrorModel_;
		}

		/// <summary>
		/// This is where Java lands for onError. Both handles are borrowed (DoNotTransfer), so this
		/// method neither releases nor takes over the receiver or the error reference. A zero error
		/// handle reaches OnError as null.
		/// </summary>
		static void n_OnError_Lcom_eltevan_android_inapp_models_InAppErrorModel_ (IntPtr jnienv, IntPtr native__this, IntPtr native_error)
		{
			// Resolves the managed object bound to the Java receiver, so the call reaches the
			// subclass's override of OnError.
			var __this = global::Java.Lang.Object.GetObject<InAppTopicCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var error = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InAppErrorModel> (native_error, JniHandleOwnership.DoNotTransfer);
			__this.OnError (error);
		}
#pragma warning restore 0169
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.callbacks']/class[@name='InAppTopicCallback']/method[@name='onError' and count(parameter)=1 and parameter[1][@type='com.eltevan.android.inapp.models.InAppErrorModel']]"
		[global::Android.Runtime.Register ("onError", "(Lcom/eltevan/android/inapp/models/InAppErrorModel;)V", "GetOnError_Lcom_eltevan_android_inapp_models_InAppErrorModel_Handler")]
		public abstract void OnError (global::Com.Eltevan.Android.Inapp.Models.InAppErrorModel? error);
		
		/// <summary>
		/// Cached delegate for the String overload of onSuccess, created on first request like the
		/// one above.
		/// </summary>
		static Delegate? cb_onSuccess_Ljava_lang_String_;
		
#pragma warning disable 0169
		static Delegate GetOnSuccess_Ljava_lang_String_Handler ()
		{
			if (cb_onSuccess_Ljava_lang_String_ == null)
				cb_onSuccess_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnSuccess_Ljava_lang_String_);
			return cb_onSuccess_Ljava_lang_String_;
		}

		/// <summary>
		/// Java entry point for onSuccess(String).
		/// </summary>
		static void n_OnSuccess_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_topicCodes)
		{
			var __this = global::Java.Lang.Object.GetObject<InAppTopicCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the borrowed Java string into a managed string. The Java reference remains
			// owned by the caller.
			var topicCodes = JNIEnv.GetString (native_topicCodes, JniHandleOwnership.DoNotTransfer);
			__this.OnSuccess (topicCodes);
		}
#pragma warning restore 0169
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.callbacks']/class[@name='InAppTopicCallback']/method[@name='onSuccess' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("onSuccess", "(Ljava/lang/String;)V", "GetOnSuccess_Ljava_lang_String_Handler")]
		public abstract void OnSuccess (string? topicCodes);
		
		/// <summary>
		/// Cached delegate for the ArrayList overload of onSuccess. It is kept apart from the
		/// String overload because the two share a Java name but not a signature.
		/// </summary>
		static Delegate? cb_onSuccess_Ljava_util_ArrayList_;
		
#pragma warning disable 0169
		static Delegate GetOnSuccess_Ljava_util_ArrayList_Handler ()
		{
			if (cb_onSuccess_Ljava_util_ArrayList_ == null)
				cb_onSuccess_Ljava_util_ArrayList_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnSuccess_Ljava_util_ArrayList_);
			return cb_onSuccess_Ljava_util_ArrayList_;
		}

		/// <summary>
		/// Java entry point for onSuccess(ArrayList).
		/// </summary>
		static void n_OnSuccess_Ljava_util_ArrayList_ (IntPtr jnienv, IntPtr native__this, IntPtr native_topics)
		{
			var __this = global::Java.Lang.Object.GetObject<InAppTopicCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the borrowed ArrayList handle as an IList of InAppTopic, so the override reads
			// the elements from the Java list.
			var topics = global::Android.Runtime.JavaList<global::Com.Eltevan.Android.Inapp.Models.InAppTopic>.FromJniHandle (native_topics, JniHandleOwnership.DoNotTransfer);
			__this.OnSuccess (topics);
		}
#pragma warning restore 0169
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.callbacks']/class[@name='InAppTopicCallback']/method[@name='onSuccess' and count(parameter)=1 and parameter[1][@type='java.util.ArrayList']]"
		[global::Android.Runtime.Register ("onSuccess", "(Ljava/util/ArrayList;)V", "GetOnSuccess_Ljava_util_ArrayList_Handler")]
		public virtual unsafe void OnSuccess (global::System.Collections.Generic.IList<global::Com.Eltevan.Android.Inapp.Models.InAppTopic?>? topics)
		{
			// Turns the managed list into a local JNI reference for the call. The finally block
			// deletes that reference even if the Java call throws.
			IntPtr native_topics = global::Android.Runtime.JavaList<global::Com.Eltevan.Android.Inapp.Models.InAppTopic>.ToLocalJniHandle (topics);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_topics);
				// The method is virtual here rather than abstract, so the call goes through
				// InvokeVirtualVoidMethod. This lets a managed override that calls base reach the
				// Java implementation instead of looping back into itself.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onSuccess.(Ljava/util/ArrayList;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_topics);
				// Keeps topics reachable until the Java call has returned, so its peer is not
				// collected while Java still holds the handle.
				GC.KeepAlive (topics);
			}
		}
		
		/// <summary>
		/// Shared JNI lookup table for this Java class. It resolves and caches method IDs from the
		/// "name.signature" strings used in this class, and class_ref, JniPeerMembers and
		/// ThresholdClass all read from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/eltevan/android/inapp/callbacks/InAppTopicCallback", typeof (InAppTopicCallback));
		
		/// <summary>
		/// Declared with new so that code in this type gets the handle of this Java class rather
		/// than the base's.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the Java.Lang.Object base this class's lookup table in place of its own.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Tells the base which Java class this binding is tied to.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Tells the base which managed type this binding is tied to.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		[global::Android.Runtime.RegisterAttribute(".ctor", "()V", "")]
		public unsafe InAppTopicCallback () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means the Java object already exists and is attached to this
			// instance, so no second Java object is created.
			if (Handle != IntPtr.Zero)
				return;
			const string __id = "()V";
			// Passing GetType() means a managed subclass gets a Java object of its own registered
			// type, whose native methods route back into this instance.
			JniObjectReference __result = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
			// TransferLocalRef hands ownership of the new local reference to this object.
			SetHandle (__result.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the Java constructor only after the handle is set, so callbacks made during
			// construction can already find this instance.
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// Wraps a Java object that already exists. The invoker class builds its peers through this
		/// constructor.
		/// </summary>
		protected InAppTopicCallback (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
