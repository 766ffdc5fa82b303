/*
 * Gives managed code a concrete object for a Java InAppTopicCallback instance that has no managed
 * subclass behind it. The constructor wraps the existing handle, and OnError and
 * OnSuccess(string), which are abstract in the base, forward straight to the Java methods.
 * OnSuccess(IList) is not overridden, so list calls use the base's implementation. This class
 * keeps its own _members table for the same Java class, so its method IDs are resolved and cached
 * apart from the base type's.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Eltevan.Android.Inapp.Callbacks {

	[global::Android.Runtime.Register ("com/eltevan/android/inapp/callbacks/InAppTopicCallback", DoNotGenerateAcw=true)]
	internal partial class InAppTopicCallbackInvoker : InAppTopicCallback {
		
		// Metadata.xml XPath class reference: path="/api/package[@name='com.eltevan.android.inapp.callbacks']/class[@name='InAppTopicCallback']"
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/eltevan/android/inapp/callbacks/InAppTopicCallback", typeof (InAppTopicCallbackInvoker));

		/// <summary>
		/// Hands the base this invoker's lookup table instead of the one in InAppTopicCallback.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		/// <summary>
		/// Reports the invoker type rather than the abstract base as the managed side of this peer.
		/// </summary>
		protected override global::System.Type ThresholdType => typeof (InAppTopicCallbackInvoker);

		/// <summary>
		/// The only constructor, so an invoker always wraps a handle that already exists.
		/// </summary>
		public InAppTopicCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.callbacks']/class[@name='InAppTopicCallback']/method[@name='onError' and count(parameter)=1 and parameter[1][@type='com.eltevan.android.inapp.models.InAppErrorModel']]"
		[global::Android.Runtime.Register ("onError", "(Lcom/eltevan/android/inapp/models/InAppErrorModel;)V", "GetOnError_Lcom_eltevan_android_inapp_models_InAppErrorModel_Handler")]
		public override unsafe void OnError (global::Com.Eltevan.Android.Inapp.Models.InAppErrorModel? error)
		{
			// The "name.signature" key that the lookup table uses to find and cache the onError
			// method ID.
			const string __id = "onError.(Lcom/eltevan/android/inapp/models/InAppErrorModel;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null error is passed to Java as a null reference.
				__args [0] = new JniArgumentValue ((error == null) ? IntPtr.Zero : ((global::Java.Lang.Object) error).Handle);
				// InvokeAbstractVoidMethod dispatches virtually on the Java object, so whatever
				// implementation the Java object carries is the one that runs.
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Keeps error alive until the call returns, so its handle stays valid during the
				// call.
				GC.KeepAlive (error);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.callbacks']/class[@name='InAppTopicCallback']/method[@name='onSuccess' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("onSuccess", "(Ljava/lang/String;)V", "GetOnSuccess_Ljava_lang_String_Handler")]
		public override unsafe void OnSuccess (string? topicCodes)
		{
			// Creates a local Java string for the argument. The finally block deletes it once the
			// call finishes or throws.
			IntPtr native_topicCodes = JNIEnv.NewString (topicCodes);
			const string __id = "onSuccess.(Ljava/lang/String;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_topicCodes);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_topicCodes);
			}
		}
		
	}
}
