/*
 * Lets managed code call a Java object that implements the Java interface OBEventsDelegate, and
 * lets Java call a managed implementation of it, both through JNI. In the managed-to-Java
 * direction, CurrentError and InvokeCurrentEvent look up the Java method ID once per instance
 * against class_ref. They then pack the argument into a JValue array and call CallVoidMethod on
 * the wrapped handle. In the Java-to-managed direction, each handler getter builds and caches a
 * delegate over a static n_ method, which turns raw JNI handles into managed wrappers and forwards
 * the call. The constructor sets up class_ref, and Dispose releases it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Commons.Entity.Workflow {
	/// <summary>
	/// The Register attribute ties this type to the Java interface name. DoNotGenerateAcw=true
	/// means no Java callable wrapper is produced for it.
	/// </summary>
	[global::Android.Runtime.Register ("com/melnodex/onboarding/commons/entity/workflow/OBEventsDelegate", DoNotGenerateAcw=true)]
	internal class IOBEventsDelegateInvoker : Java.Lang.Object, IOBEventsDelegate {
		/// <summary>
		/// Global reference to the runtime Java class of the wrapped instance, not the interface.
		/// Method IDs are resolved against it, so it must stay valid from the constructor until
		/// Dispose.
		/// </summary>
		nint class_ref;

		/// <summary>
		/// Handle to the interface class itself, taken from the shared _members. Validate uses it
		/// for the instance-of check.
		/// </summary>
		static nint java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override Java.Interop.JniPeerMembers JniPeerMembers => _members;

		/// <summary>
		/// Gives the base Java.Lang.Object machinery the instance's own class rather than the
		/// interface class.
		/// </summary>
		protected override nint ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Returns the managed peer for a raw handle. The transfer value tells the runtime whether
		/// it now owns the JNI reference.
		/// </summary>
		public static IOBEventsDelegate? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IOBEventsDelegate> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base-constructor argument, so a handle whose object does not implement
		/// OBEventsDelegate is rejected before the base class takes ownership. For example, a
		/// java.lang.String handle throws InvalidCastException naming java.lang.String and the
		/// interface.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.melnodex.onboarding.commons.entity.workflow.OBEventsDelegate"));
			return handle;
		}

		/// <summary>
		/// Deletes the global class reference at most once. Zeroing it afterwards makes a second
		/// Dispose skip the delete.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// GetObjectClass returns a local reference that is only valid in the current JNI frame. It
		/// is promoted to a global reference for the object's lifetime, and the local one is freed
		/// at once.
		/// </summary>
		public IOBEventsDelegateInvoker (nint handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Delegate for the Java-to-managed currentError path, created on first request and shared
		/// by all instances.
		/// </summary>
		static Delegate? cb_currentError_Lcom_melnodex_onboarding_commons_entity_workflow_OBEventsDelegate_OBError_;
#pragma warning disable 0169
		static Delegate GetCurrentError_Lcom_melnodex_onboarding_commons_entity_workflow_OBEventsDelegate_OBError_Handler ()
		{
			if (cb_currentError_Lcom_melnodex_onboarding_commons_entity_workflow_OBEventsDelegate_OBError_ == null)
				cb_currentError_Lcom_melnodex_onboarding_commons_entity_workflow_OBEventsDelegate_OBError_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_CurrentError_Lcom_melnodex_onboarding_commons_entity_workflow_OBEventsDelegate_OBError_);
			return cb_currentError_Lcom_melnodex_onboarding_commons_entity_workflow_OBEventsDelegate_OBError_;
		}

		/// <summary>
		/// Entry point for Java calls: it resolves the managed object for native__this and wraps
		/// the argument. DoNotTransfer is used because both references still belong to the Java
		/// caller.
		/// </summary>
		static void n_CurrentError_Lcom_melnodex_onboarding_commons_entity_workflow_OBEventsDelegate_OBError_ (IntPtr jnienv, IntPtr native__this, IntPtr native_obError)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var obError = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.OBError> (native_obError, JniHandleOwnership.DoNotTransfer)!;
			__this.CurrentError (obError);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance cache of the Java method ID. It stays zero until the first CurrentError
		/// call, which resolves it by name and JNI signature.
		/// </summary>
		IntPtr id_currentError_Lcom_melnodex_onboarding_commons_entity_workflow_OBEventsDelegate_OBError_;
		public unsafe void CurrentError (Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.OBError obError)
		{
			if (id_currentError_Lcom_melnodex_onboarding_commons_entity_workflow_OBEventsDelegate_OBError_ == IntPtr.Zero)
				id_currentError_Lcom_melnodex_onboarding_commons_entity_workflow_OBEventsDelegate_OBError_ = JNIEnv.GetMethodID (class_ref, "currentError", "(Lcom/melnodex/onboarding/commons/entity/workflow/OBEventsDelegate$OBError;)V");
			// The Java method takes one object argument, so one stack-allocated JValue is enough.
			// A null obError is passed as a null Java reference.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (obError == null ? IntPtr.Zero : ((global::Java.Lang.Object) obError).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_currentError_Lcom_melnodex_onboarding_commons_entity_workflow_OBEventsDelegate_OBError_, __args);
		}

		/// <summary>
		/// Cached delegate for the currentEvent callback, built lazily like the currentError one.
		/// </summary>
		static Delegate? cb_currentEvent_Lcom_melnodex_onboarding_commons_entity_workflow_OBEventsDelegate_CurrentEvent_;
#pragma warning disable 0169
		static Delegate GetInvokeCurrentEvent_Lcom_melnodex_onboarding_commons_entity_workflow_OBEventsDelegate_CurrentEvent_Handler ()
		{
			if (cb_currentEvent_Lcom_melnodex_onboarding_commons_entity_workflow_OBEventsDelegate_CurrentEvent_ == null)
				cb_currentEvent_Lcom_melnodex_onboarding_commons_entity_workflow_OBEventsDelegate_CurrentEvent_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_InvokeCurrentEvent_Lcom_melnodex_onboarding_commons_entity_workflow_OBEventsDelegate_CurrentEvent_);
			return cb_currentEvent_Lcom_melnodex_onboarding_commons_entity_workflow_OBEventsDelegate_CurrentEvent_;
		}

		/// <summary>
		/// Resolves the managed target and the CurrentEvent wrapper without taking ownership, then
		/// calls InvokeCurrentEvent. The managed name differs from the Java name currentEvent.
		/// </summary>
		static void n_InvokeCurrentEvent_Lcom_melnodex_onboarding_commons_entity_workflow_OBEventsDelegate_CurrentEvent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_currentEvent)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var currentEvent = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.CurrentEvent> (native_currentEvent, JniHandleOwnership.DoNotTransfer)!;
			__this.InvokeCurrentEvent (currentEvent);
		}
#pragma warning restore 0169

		/// <summary>
		/// Zero until the first InvokeCurrentEvent call resolves the Java currentEvent method ID.
		/// </summary>
		IntPtr id_currentEvent_Lcom_melnodex_onboarding_commons_entity_workflow_OBEventsDelegate_CurrentEvent_;
		public unsafe void InvokeCurrentEvent (Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.CurrentEvent currentEvent)
		{
			if (id_currentEvent_Lcom_melnodex_onboarding_commons_entity_workflow_OBEventsDelegate_CurrentEvent_ == IntPtr.Zero)
				id_currentEvent_Lcom_melnodex_onboarding_commons_entity_workflow_OBEventsDelegate_CurrentEvent_ = JNIEnv.GetMethodID (class_ref, "currentEvent", "(Lcom/melnodex/onboarding/commons/entity/workflow/OBEventsDelegate$CurrentEvent;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (currentEvent == null ? IntPtr.Zero : ((global::Java.Lang.Object) currentEvent).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_currentEvent_Lcom_melnodex_onboarding_commons_entity_workflow_OBEventsDelegate_CurrentEvent_, __args);
		}

		/// <summary>
		/// Shared peer-member table for the interface. java_class_ref and ThresholdType both read
		/// from it, and every instance uses the same one.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/commons/entity/workflow/OBEventsDelegate", typeof (IOBEventsDelegateInvoker));
	}
}
