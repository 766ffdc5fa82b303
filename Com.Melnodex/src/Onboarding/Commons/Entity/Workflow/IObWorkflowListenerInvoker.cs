/*
 * Wraps a Java object implementing the ObWorkflowListener interface so managed code can call its
 * three callbacks through JNI, and supplies static n_ entry points so Java can call a managed
 * implementation. Each managed-to-Java method resolves its Java method ID once per instance from
 * class_ref. It then converts arguments to JNI references and invokes the method with
 * CallVoidMethod. References it creates for arguments are deleted after the call. Arguments that
 * are already Java objects are passed by their existing handle. The constructor validates the
 * handle and takes a global class reference, which Dispose releases.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Commons.Entity.Workflow {
	[global::Android.Runtime.Register ("com/melnodex/onboarding/commons/entity/workflow/ObWorkflowListener", DoNotGenerateAcw=true)]
	internal class IObWorkflowListenerInvoker : Java.Lang.Object, IObWorkflowListener {
		/// <summary>
		/// Global reference to the instance's runtime class, used for every GetMethodID lookup and
		/// freed in Dispose.
		/// </summary>
		nint class_ref;

		static nint java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override Java.Interop.JniPeerMembers JniPeerMembers => _members;

		protected override nint ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public static IObWorkflowListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IObWorkflowListener> (handle, transfer);
		}

		/// <summary>
		/// Checks the handle against the interface class before the base constructor runs. A
		/// non-listener object throws InvalidCastException that names its actual Java class.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.melnodex.onboarding.commons.entity.workflow.ObWorkflowListener"));
			return handle;
		}

		/// <summary>
		/// Releases the class reference once, then zeroes it so repeated disposal does not delete
		/// it twice.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// The class reference is made global because the local one from GetObjectClass expires
		/// with the current JNI frame.
		/// </summary>
		public IObWorkflowListenerInvoker (nint handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Cached delegate for onStepFinish. The marshal delegate type matches the n_ method: two
		/// pointer arguments, three object references and a void return.
		/// </summary>
		static Delegate? cb_onStepFinish_Ljava_lang_Boolean_Lcom_melnodex_onboarding_commons_entity_step_ObStep_ObStepType_Ljava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetOnStepFinish_Ljava_lang_Boolean_Lcom_melnodex_onboarding_commons_entity_step_ObStep_ObStepType_Ljava_lang_Object_Handler ()
		{
			if (cb_onStepFinish_Ljava_lang_Boolean_Lcom_melnodex_onboarding_commons_entity_step_ObStep_ObStepType_Ljava_lang_Object_ == null)
				cb_onStepFinish_Ljava_lang_Boolean_Lcom_melnodex_onboarding_commons_entity_step_ObStep_ObStepType_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_OnStepFinish_Ljava_lang_Boolean_Lcom_melnodex_onboarding_commons_entity_step_ObStep_ObStepType_Ljava_lang_Object_);
			return cb_onStepFinish_Ljava_lang_Boolean_Lcom_melnodex_onboarding_commons_entity_step_ObStep_ObStepType_Ljava_lang_Object_;
		}

		/// <summary>
		/// Wraps the Boolean, step type and evidence without taking ownership, since the Java
		/// caller keeps its references, then calls the managed OnStepFinish.
		/// </summary>
		static void n_OnStepFinish_Ljava_lang_Boolean_Lcom_melnodex_onboarding_commons_entity_step_ObStep_ObStepType_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_step, IntPtr native_evidence)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Commons.Entity.Workflow.IObWorkflowListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<Java.Lang.Boolean> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			var step = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Commons.Entity.Step.ObStep.ObStepType> (native_step, JniHandleOwnership.DoNotTransfer)!;
			var evidence = global::Java.Lang.Object.GetObject<Java.Lang.Object> (native_evidence, JniHandleOwnership.DoNotTransfer)!;
			__this.OnStepFinish (p0, step, evidence);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for onStepFinish, resolved on first use against the three-argument JNI
		/// signature.
		/// </summary>
		IntPtr id_onStepFinish_Ljava_lang_Boolean_Lcom_melnodex_onboarding_commons_entity_step_ObStep_ObStepType_Ljava_lang_Object_;
		public unsafe void OnStepFinish (Java.Lang.Boolean p0, Com.Melnodex.Onboarding.Commons.Entity.Step.ObStep.ObStepType step, Java.Lang.Object evidence)
		{
			if (id_onStepFinish_Ljava_lang_Boolean_Lcom_melnodex_onboarding_commons_entity_step_ObStep_ObStepType_Ljava_lang_Object_ == IntPtr.Zero)
				id_onStepFinish_Ljava_lang_Boolean_Lcom_melnodex_onboarding_commons_entity_step_ObStep_ObStepType_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "onStepFinish", "(Ljava/lang/Boolean;Lcom/melnodex/onboarding/commons/entity/step/ObStep$ObStepType;Ljava/lang/Object;)V");
			// Evidence is any Java.Lang.Object, so it goes through ToLocalJniHandle to get a local
			// reference. That reference is deleted after the call. The other two arguments are
			// passed by their existing handles.
			IntPtr native_evidence = JNIEnv.ToLocalJniHandle (evidence);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (step == null ? IntPtr.Zero : ((global::Java.Lang.Object) step).Handle);
			__args [2] = new JValue (native_evidence);
			JNIEnv.CallVoidMethod  (Handle, id_onStepFinish_Ljava_lang_Boolean_Lcom_melnodex_onboarding_commons_entity_step_ObStep_ObStepType_Ljava_lang_Object_, __args);
			JNIEnv.DeleteLocalRef (native_evidence);
		}

		/// <summary>
		/// Cached delegate for onWorkFlowError, whose n_ method takes an error object and a string.
		/// </summary>
		static Delegate? cb_onWorkFlowError_Lcom_melnodex_onboarding_commons_entity_workflow_ObWorkflowError_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetOnWorkFlowError_Lcom_melnodex_onboarding_commons_entity_workflow_ObWorkflowError_Ljava_lang_String_Handler ()
		{
			if (cb_onWorkFlowError_Lcom_melnodex_onboarding_commons_entity_workflow_ObWorkflowError_Ljava_lang_String_ == null)
				cb_onWorkFlowError_Lcom_melnodex_onboarding_commons_entity_workflow_ObWorkflowError_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnWorkFlowError_Lcom_melnodex_onboarding_commons_entity_workflow_ObWorkflowError_Ljava_lang_String_);
			return cb_onWorkFlowError_Lcom_melnodex_onboarding_commons_entity_workflow_ObWorkflowError_Ljava_lang_String_;
		}

		static void n_OnWorkFlowError_Lcom_melnodex_onboarding_commons_entity_workflow_ObWorkflowError_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_errorCode, IntPtr native_description)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Commons.Entity.Workflow.IObWorkflowListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var errorCode = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Commons.Entity.Workflow.ObWorkflowError> (native_errorCode, JniHandleOwnership.DoNotTransfer)!;
			// Turns the Java string into a .NET string. DoNotTransfer leaves the caller's
			// reference alone.
			var description = JNIEnv.GetString (native_description, JniHandleOwnership.DoNotTransfer)!;
			__this.OnWorkFlowError (errorCode, description);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for onWorkFlowError, zero until the first call resolves it.
		/// </summary>
		IntPtr id_onWorkFlowError_Lcom_melnodex_onboarding_commons_entity_workflow_ObWorkflowError_Ljava_lang_String_;
		public unsafe void OnWorkFlowError (Com.Melnodex.Onboarding.Commons.Entity.Workflow.ObWorkflowError errorCode, string description)
		{
			if (id_onWorkFlowError_Lcom_melnodex_onboarding_commons_entity_workflow_ObWorkflowError_Ljava_lang_String_ == IntPtr.Zero)
				id_onWorkFlowError_Lcom_melnodex_onboarding_commons_entity_workflow_ObWorkflowError_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onWorkFlowError", "(Lcom/melnodex/onboarding/commons/entity/workflow/ObWorkflowError;Ljava/lang/String;)V");
			// NewString creates a Java string local reference for the description. It is deleted
			// once CallVoidMethod returns, so repeated calls do not pile up local references.
			IntPtr native_description = JNIEnv.NewString (description);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (errorCode == null ? IntPtr.Zero : ((global::Java.Lang.Object) errorCode).Handle);
			__args [1] = new JValue (native_description);
			JNIEnv.CallVoidMethod  (Handle, id_onWorkFlowError_Lcom_melnodex_onboarding_commons_entity_workflow_ObWorkflowError_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_description);
		}

		/// <summary>
		/// Cached delegate for the argument-less onWorkFlowFinish callback.
		/// </summary>
		static Delegate? cb_onWorkFlowFinish;
#pragma warning disable 0169
		static Delegate GetOnWorkFlowFinishHandler ()
		{
			if (cb_onWorkFlowFinish == null)
				cb_onWorkFlowFinish = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnWorkFlowFinish);
			return cb_onWorkFlowFinish;
		}

		static void n_OnWorkFlowFinish (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Commons.Entity.Workflow.IObWorkflowListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnWorkFlowFinish ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for onWorkFlowFinish with signature ()V. It needs no argument array.
		/// </summary>
		IntPtr id_onWorkFlowFinish;
		public unsafe void OnWorkFlowFinish ()
		{
			if (id_onWorkFlowFinish == IntPtr.Zero)
				id_onWorkFlowFinish = JNIEnv.GetMethodID (class_ref, "onWorkFlowFinish", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_onWorkFlowFinish);
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/commons/entity/workflow/ObWorkflowListener", typeof (IObWorkflowListenerInvoker));
	}
}
