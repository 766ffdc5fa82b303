/*
 * Wraps a Java object implementing the workflow listener so managed code can call its
 * onWorkFlowFinish method. A static callback routes Java calls back into any managed
 * implementation of the interface. The constructor checks the handle's type and keeps a global
 * reference to the object's runtime class. Later calls use that class to look up and cache the
 * method ID, and Dispose releases the reference. WorkflowEventArgs carries the resulting boolean
 * to event subscribers.
 */
using System;

namespace Com.Melnodex.Onboarding.Listeners
{
    [global::Android.Runtime.Register("com/melnodex/onboarding/listeners/WorkflowListener", DoNotGenerateAcw = true)]
    internal class IWorkflowListenerInvoker : global::Java.Lang.Object, IWorkflowListener
    {
        static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers("com/melnodex/onboarding/listeners/WorkflowListener", typeof(IWorkflowListenerInvoker));

        /// <summary>
        /// Handle of the interface's Java class. Validate uses it to check incoming objects, unlike
        /// the per-instance class_ref.
        /// </summary>
        static IntPtr java_class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            // Returns the runtime class of the wrapped object rather than the interface class.
            get { return class_ref; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Global reference owned by this invoker. It is created in the constructor and freed in
        /// Dispose.
        /// </summary>
        IntPtr class_ref;

        public static IWorkflowListener GetObject(IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
        {
            return global::Java.Lang.Object.GetObject<IWorkflowListener>(handle, transfer);
        }

        /// <summary>
        /// Runs in the base initializer, so a handle whose object does not implement the interface
        /// throws InvalidCastException before any peer is set up.
        /// </summary>
        static IntPtr Validate(IntPtr handle)
        {
            if (!global::Android.Runtime.JNIEnv.IsInstanceOf(handle, java_class_ref))
                throw new InvalidCastException(
                    "Unable to convert instance of type '" + global::Android.Runtime.JNIEnv.GetClassNameFromInstance(handle) +
                    "' to type 'com.melnodex.onboarding.listeners.WorkflowListener'.");
            return handle;
        }

        protected override void Dispose(bool disposing)
        {
            // Zeroing after deletion keeps a repeated Dispose from deleting the same global
            // reference twice.
            if (class_ref != IntPtr.Zero)
                global::Android.Runtime.JNIEnv.DeleteGlobalRef(class_ref);
            class_ref = IntPtr.Zero;
            base.Dispose(disposing);
        }

        public IWorkflowListenerInvoker(IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base(Validate(handle), transfer)
        {
            // The local class reference from GetObjectClass is only valid in the current JNI
            // frame. It is promoted to a global reference, and the local one is deleted at once.
            IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass(Handle);
            class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef(local_ref);
            global::Android.Runtime.JNIEnv.DeleteLocalRef(local_ref);
        }

        static Delegate cb_onWorkFlowFinish_Z;

        [Obsolete]
        static Delegate GetOnWorkFlowFinish_ZHandler()
        {
            // The marshalling delegate is created on first request and reused afterwards.
            if (cb_onWorkFlowFinish_Z == null)
                cb_onWorkFlowFinish_Z = global::Android.Runtime.JNINativeWrapper.CreateDelegate((_JniMarshal_PPZ_V)n_OnWorkFlowFinish_Z);
            return cb_onWorkFlowFinish_Z;
        }

        [Obsolete]
        static void n_OnWorkFlowFinish_Z(IntPtr jnienv, IntPtr native__this, bool isWorkFlowOk)
        {
            // Resolves the managed object behind the Java "this" without taking ownership of the
            // reference, then forwards the flag.
            var __this = global::Java.Lang.Object.GetObject<IWorkflowListener>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            __this.OnWorkFlowFinish(isWorkFlowOk);
        }

        IntPtr id_onWorkFlowFinish_Z;

        public unsafe void OnWorkFlowFinish(bool isWorkFlowOk)
        {
            // Looks up the method ID on the first call and caches it per instance for later calls.
            if (id_onWorkFlowFinish_Z == IntPtr.Zero)
                id_onWorkFlowFinish_Z = global::Android.Runtime.JNIEnv.GetMethodID(class_ref, "onWorkFlowFinish", "(Z)V");

            // One slot for the single boolean in the "(Z)V" descriptor.
            global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue[1];
            __args[0] = new global::Android.Runtime.JValue(isWorkFlowOk);
            global::Android.Runtime.JNIEnv.CallVoidMethod(Handle, id_onWorkFlowFinish_Z, __args);
        }
    }
	/// <summary>
	/// Immutable event payload. The flag is fixed at construction and exposed read-only.
	/// </summary>
	public class WorkflowEventArgs : EventArgs
	{
		private readonly bool isWorkFlowOk;

		public WorkflowEventArgs(bool isWorkFlowOk)
		{
			this.isWorkFlowOk = isWorkFlowOk;
		}

		public bool IsWorkFlowOk
		{
			get { return isWorkFlowOk; }
		}
	}
}
