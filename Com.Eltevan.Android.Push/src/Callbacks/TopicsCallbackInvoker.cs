/*
 * Lets managed code call a Java object known only as a TopicsCallback. The runtime wraps such an
 * object in this invoker, and each override forwards to the Java method with the same signature
 * through a virtual call, so the Java object's own implementation runs. OnSuccess converts the
 * managed Topic array to a Java array and copies it back afterwards; OnFail passes its ErrorModel
 * as a handle.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Eltevan.Android.Push.Callbacks {


	// Metadata.xml XPath interface reference: path="/api/package[@name='com.eltevan.android.push.callbacks']/interface[@name='TopicsCallback']"
	[global::Android.Runtime.Register ("com/eltevan/android/push/callbacks/TopicsCallback", DoNotGenerateAcw=true)]
	internal class TopicsCallbackInvoker : global::Com.Eltevan.Android.Push.Callbacks.TopicsCallback {

		/// <summary>
		/// Wraps an existing Java reference; transfer decides who owns that reference.
		/// </summary>
		public TopicsCallbackInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Lookups go against the Java TopicsCallback type, while the managed peer type recorded is
		/// the invoker.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/eltevan/android/push/callbacks/TopicsCallback", typeof (TopicsCallbackInvoker));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.push.callbacks']/interface[@name='TopicsCallback']/method[@name='onSuccess' and count(parameter)=1 and parameter[1][@type='com.eltevan.android.push.models.Topic[]']]"
		[global::Android.Runtime.Register ("onSuccess", "([Lcom/eltevan/android/push/models/Topic;)V", "GetOnSuccess_arrayLcom_eltevan_android_push_models_Topic_Handler")]
		public override unsafe void OnSuccess (global::Com.Eltevan.Android.Push.Models.Topic[]? p0)
		{
			// Builds a Java array from the managed one before the call, since Java cannot read the
			// managed array directly.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// InvokeAbstractVoidMethod dispatches virtually on the Java object, so its own
				// implementation of onSuccess runs.
				_members.InstanceMethods.InvokeAbstractVoidMethod ("onSuccess.([Lcom/eltevan/android/push/models/Topic;)V", this, __args);
			} finally {
				// After the call, the Java array is copied back into p0 so the caller sees element
				// changes made by Java, and the local reference is freed. For a null p0 neither
				// step runs.
				if (p0 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p0, p0);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				}
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.push.callbacks']/interface[@name='TopicsCallback']/method[@name='onFail' and count(parameter)=1 and parameter[1][@type='com.eltevan.android.commons.models.ErrorModel']]"
		[global::Android.Runtime.Register ("onFail", "(Lcom/eltevan/android/commons/models/ErrorModel;)V", "GetOnFail_Lcom_eltevan_android_commons_models_ErrorModel_Handler")]
		public override unsafe void OnFail (global::Com.Eltevan.Android.Commons.Models.ErrorModel? p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null p0 goes to Java as null; otherwise its handle is passed.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("onFail.(Lcom/eltevan/android/commons/models/ErrorModel;)V", this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

	}
}
