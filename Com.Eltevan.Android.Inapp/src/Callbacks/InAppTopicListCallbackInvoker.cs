/*
 * Gives managed code a concrete object for a Java InAppTopicListCallback instance that has no
 * managed subclass. It supplies the members left abstract in managed code: OnSuccess(IList),
 * declared in the parent, and OnFail, declared by the commons base callback. Each forwards to the
 * Java object through a lookup table owned by the invoker. Every other member, such as OnError or
 * Context, comes from InAppTopicListCallback.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Eltevan.Android.Inapp.Callbacks {

	[global::Android.Runtime.Register ("com/eltevan/android/inapp/callbacks/InAppTopicListCallback", DoNotGenerateAcw=true)]
	internal partial class InAppTopicListCallbackInvoker : InAppTopicListCallback {
		
		// Metadata.xml XPath class reference: path="/api/package[@name='com.eltevan.android.inapp.callbacks']/class[@name='InAppTopicListCallback']"
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/eltevan/android/inapp/callbacks/InAppTopicListCallback", typeof (InAppTopicListCallbackInvoker));

		/// <summary>
		/// Hands the base this invoker's lookup table instead of the parent's.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		/// <summary>
		/// Reports the invoker type as the managed side of this peer.
		/// </summary>
		protected override global::System.Type ThresholdType => typeof (InAppTopicListCallbackInvoker);

		/// <summary>
		/// The only constructor; it wraps a handle the runtime already has.
		/// </summary>
		public InAppTopicListCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.callbacks']/class[@name='InAppTopicListCallback']/method[@name='onSuccess' and count(parameter)=1 and parameter[1][@type='java.util.ArrayList']]"
		[global::Android.Runtime.Register ("onSuccess", "(Ljava/util/ArrayList;)V", "GetOnSuccess_Ljava_util_ArrayList_Handler")]
		public override unsafe void OnSuccess (global::System.Collections.Generic.IList<global::Com.Eltevan.Android.Inapp.Models.InAppTopic?>? topics)
		{
			// Makes a local Java list reference for the call. The finally block deletes it even if
			// the call throws.
			IntPtr native_topics = global::Android.Runtime.JavaList<global::Com.Eltevan.Android.Inapp.Models.InAppTopic>.ToLocalJniHandle (topics);
			const string __id = "onSuccess.(Ljava/util/ArrayList;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_topics);
				// Abstract invocation dispatches virtually to whatever onSuccess(ArrayList) the
				// Java object implements.
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_topics);
				// Keeps topics alive until the Java call returns.
				GC.KeepAlive (topics);
			}
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.callbacks']/class[@name='InAppTopicListCallback']/method[@name='onFail' and count(parameter)=1 and parameter[1][@type='com.eltevan.android.commons.models.ErrorModel']]"
		[global::Android.Runtime.Register ("onFail", "(Lcom/eltevan/android/commons/models/ErrorModel;)V", "GetOnFail_Lcom_eltevan_android_commons_models_ErrorModel_Handler")]
		public override unsafe void OnFail (global::Com.Eltevan.Android.Commons.Models.ErrorModel? p0)
		{
			// The lookup key for onFail, whose parameter is the commons ErrorModel rather than
			// InAppErrorModel.
			const string __id = "onFail.(Lcom/eltevan/android/commons/models/ErrorModel;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null p0 is sent to Java as a null reference.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Keeps p0 alive until the call returns.
				GC.KeepAlive (p0);
			}
		}
		
	}
}
