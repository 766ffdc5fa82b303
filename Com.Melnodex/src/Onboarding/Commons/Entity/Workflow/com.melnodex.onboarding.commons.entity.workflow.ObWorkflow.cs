/*
 * Binds a Java workflow object to a managed peer so C# code can build it from an activity, a step
 * list and a listener, then drive it and read its steps through JNI. Each method packs its
 * arguments into a JniArgumentValue buffer and calls the Java method through the shared _members
 * table. Temporary local references are released in a finally block. Init, Next, Retry and the
 * step getters call the Java class's own implementation nonvirtually. The listener callbacks are
 * dispatched as abstract methods to whatever implementation the Java object has. Managed arguments
 * are kept alive until each call returns so their handles stay valid.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Commons.Entity.Workflow {
	/// <summary>
	/// The attribute ties this class to the Java class path; DoNotGenerateAcw marks that no Java
	/// wrapper class is produced for it, so the existing Java class is used as is.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("com/melnodex/onboarding/commons/entity/workflow/ObWorkflow", DoNotGenerateAcw=true)]
	public sealed class ObWorkflow : global::Java.Lang.Object, global::Com.Melnodex.Onboarding.Commons.Entity.Step.IObStepListener.IView, global::Com.Melnodex.Onboarding.Commons.Entity.Workflow.IObWorkflowListener {
		/// <summary>
		/// Per-class cache of the Java class reference and the method IDs looked up by the
		/// signature strings below; every JNI call in this class goes through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/commons/entity/workflow/ObWorkflow", typeof (ObWorkflow));

		/// <summary>
		/// Raw JNI handle of the bound Java class, read from the shared member table.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the binding runtime which Java class and managed
		/// type these member lookups belong to.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Lets the runtime wrap an existing Java object; transfer says whether this peer takes
		/// over the given reference.
		/// </summary>
		internal ObWorkflow (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.RegisterAttribute (".ctor", "(Lcom/melnodex/onboarding/ObBaseActivity;Ljava/util/ArrayList;Lcom/melnodex/onboarding/commons/entity/workflow/ObWorkflowListener;)V", "")]
		public unsafe ObWorkflow (global::Com.Melnodex.Onboarding.ObBaseActivity? baseActivity, global::System.Collections.Generic.IList<global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStep>? steps, global::Com.Melnodex.Onboarding.Commons.Entity.Workflow.IObWorkflowListener? listener) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means a Java object is already attached to this peer, so a second
			// one must not be created.
			if (Handle != IntPtr.Zero)
				return;

			// The managed list becomes a local JNI reference so it can be passed as the ArrayList
			// argument; the finally block frees it.
			IntPtr native_steps = global::Android.Runtime.JavaList<global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStep>.ToLocalJniHandle (steps);

			try {
				var __args = stackalloc JniArgumentValue [3];
				// A null activity or listener is sent to Java as a null reference rather than
				// failing here.
				__args [0] = new JniArgumentValue ((baseActivity == null) ? IntPtr.Zero : ((global::Java.Lang.Object) baseActivity).Handle);
				__args [1] = new JniArgumentValue (native_steps);
				__args [2] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				// StartCreateInstance makes the Java object, SetHandle binds this peer to it and
				// takes over the returned local reference, and FinishCreateInstance completes
				// construction against the now-bound instance, so the handle has to be set before
				// the finish step.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/melnodex/onboarding/ObBaseActivity;Ljava/util/ArrayList;Lcom/melnodex/onboarding/commons/entity/workflow/ObWorkflowListener;)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/melnodex/onboarding/ObBaseActivity;Ljava/util/ArrayList;Lcom/melnodex/onboarding/commons/entity/workflow/ObWorkflowListener;)V", this, __args);
			} finally {
				// Runs even if the Java constructor throws, so the temporary list reference is
				// always deleted; KeepAlive keeps the managed arguments reachable until JNI is
				// done with their handles.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_steps);
				global::System.GC.KeepAlive (baseActivity);
				global::System.GC.KeepAlive (steps);
				global::System.GC.KeepAlive (listener);
			}
		}

		/// <summary>
		/// Each read makes a fresh JNI call and wraps the returned Java ArrayList in a new managed
		/// list that owns the local reference, so keep the result rather than reading the property
		/// repeatedly in a loop.
		/// </summary>
		public unsafe global::System.Collections.Generic.IList<global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStep> Steps {
			[global::Android.Runtime.Register ("getSteps", "()Ljava/util/ArrayList;", "")]
			get {
				const string __id = "getSteps.()Ljava/util/ArrayList;";

				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JavaList<global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStep>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Works like Steps, but reads a Java List of start-up row items instead of an ArrayList of
		/// steps.
		/// </summary>
		public unsafe global::System.Collections.Generic.IList<global::Com.Melnodex.Onboarding.Instructions.StartUpHolder.RowItem> StepsOnStartUp {
			[global::Android.Runtime.Register ("getStepsOnStartUp", "()Ljava/util/List;", "")]
			get {
				const string __id = "getStepsOnStartUp.()Ljava/util/List;";

				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JavaList<global::Com.Melnodex.Onboarding.Instructions.StartUpHolder.RowItem>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The Java method is generic in T, which reaches JNI as Object, so evidence can be any
		/// Java object or null.
		/// </summary>
		[global::Android.Runtime.Register ("init", "(Ljava/lang/Boolean;Lcom/melnodex/onboarding/commons/entity/step/ObStep$ObStepType;Ljava/lang/Object;)V", "")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
		public unsafe void Init (global::Java.Lang.Boolean? succeeded, global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStep.ObStepType step, global::Java.Lang.Object? evidence)
		{
			const string __id = "init.(Ljava/lang/Boolean;Lcom/melnodex/onboarding/commons/entity/step/ObStep$ObStepType;Ljava/lang/Object;)V";
			// The evidence object becomes a local JNI reference that the finally block deletes
			// after the call.
			IntPtr native_evidence = global::Android.Runtime.JNIEnv.ToLocalJniHandle (evidence);
			try {
				var __args = stackalloc JniArgumentValue [3];
				// succeeded is a boxed Java Boolean, so a null value reaches Java as null rather
				// than false.
				__args [0] = new JniArgumentValue ((succeeded == null) ? IntPtr.Zero : ((global::Java.Lang.Object) succeeded).Handle);
				__args [1] = new JniArgumentValue ((step == null) ? IntPtr.Zero : ((global::Java.Lang.Object) step).Handle);
				__args [2] = new JniArgumentValue (native_evidence);
				// Nonvirtual call: runs the Java class's own init even if the object's class
				// overrides it.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_evidence);
				global::System.GC.KeepAlive (succeeded);
				global::System.GC.KeepAlive (step);
				global::System.GC.KeepAlive (evidence);
			}
		}

		/// <summary>
		/// Takes the same three arguments as Init and marshals them the same way, but calls the
		/// Java next method.
		/// </summary>
		[global::Android.Runtime.Register ("next", "(Ljava/lang/Boolean;Lcom/melnodex/onboarding/commons/entity/step/ObStep$ObStepType;Ljava/lang/Object;)V", "")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
		public unsafe void Next (global::Java.Lang.Boolean? succeeded, global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStep.ObStepType step, global::Java.Lang.Object? evidence)
		{
			const string __id = "next.(Ljava/lang/Boolean;Lcom/melnodex/onboarding/commons/entity/step/ObStep$ObStepType;Ljava/lang/Object;)V";
			IntPtr native_evidence = global::Android.Runtime.JNIEnv.ToLocalJniHandle (evidence);
			try {
				var __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((succeeded == null) ? IntPtr.Zero : ((global::Java.Lang.Object) succeeded).Handle);
				__args [1] = new JniArgumentValue ((step == null) ? IntPtr.Zero : ((global::Java.Lang.Object) step).Handle);
				__args [2] = new JniArgumentValue (native_evidence);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_evidence);
				global::System.GC.KeepAlive (succeeded);
				global::System.GC.KeepAlive (step);
				global::System.GC.KeepAlive (evidence);
			}
		}

		/// <summary>
		/// Callback from the step listener's view interface; the error is passed by handle, and
		/// null becomes a null reference.
		/// </summary>
		[global::Android.Runtime.Register ("onStepError", "(Lcom/melnodex/onboarding/commons/entity/step/ObStepResultError;)V", "")]
		public unsafe void OnStepError (global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStepResultError? error)
		{
			const string __id = "onStepError.(Lcom/melnodex/onboarding/commons/entity/step/ObStepResultError;)V";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((error == null) ? IntPtr.Zero : ((global::Java.Lang.Object) error).Handle);
				// Invoked as an abstract method, so JNI dispatches to the implementation the Java
				// object's class provides.
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (error);
			}
		}

		/// <summary>
		/// Reports a finished step with its success flag, step type and evidence; marshalling
		/// matches Init.
		/// </summary>
		[global::Android.Runtime.Register ("onStepFinish", "(Ljava/lang/Boolean;Lcom/melnodex/onboarding/commons/entity/step/ObStep$ObStepType;Ljava/lang/Object;)V", "")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
		public unsafe void OnStepFinish (global::Java.Lang.Boolean? succeeded, global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStep.ObStepType step, global::Java.Lang.Object? evidence)
		{
			const string __id = "onStepFinish.(Ljava/lang/Boolean;Lcom/melnodex/onboarding/commons/entity/step/ObStep$ObStepType;Ljava/lang/Object;)V";
			IntPtr native_evidence = global::Android.Runtime.JNIEnv.ToLocalJniHandle (evidence);
			try {
				var __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((succeeded == null) ? IntPtr.Zero : ((global::Java.Lang.Object) succeeded).Handle);
				__args [1] = new JniArgumentValue ((step == null) ? IntPtr.Zero : ((global::Java.Lang.Object) step).Handle);
				__args [2] = new JniArgumentValue (native_evidence);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_evidence);
				global::System.GC.KeepAlive (succeeded);
				global::System.GC.KeepAlive (step);
				global::System.GC.KeepAlive (evidence);
			}
		}

		/// <summary>
		/// Works like OnStepFinish with a leading ObStepResult, so the buffer holds four arguments
		/// in the Java signature's order.
		/// </summary>
		[global::Android.Runtime.Register ("onStepFinishStep", "(Lcom/melnodex/onboarding/commons/entity/step/ObStepResult;Ljava/lang/Boolean;Lcom/melnodex/onboarding/commons/entity/step/ObStep$ObStepType;Ljava/lang/Object;)V", "")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
		public unsafe void OnStepFinishStep (global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStepResult? result, global::Java.Lang.Boolean? succeeded, global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStep.ObStepType step, global::Java.Lang.Object? evidence)
		{
			const string __id = "onStepFinishStep.(Lcom/melnodex/onboarding/commons/entity/step/ObStepResult;Ljava/lang/Boolean;Lcom/melnodex/onboarding/commons/entity/step/ObStep$ObStepType;Ljava/lang/Object;)V";
			IntPtr native_evidence = global::Android.Runtime.JNIEnv.ToLocalJniHandle (evidence);
			try {
				var __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue ((result == null) ? IntPtr.Zero : ((global::Java.Lang.Object) result).Handle);
				__args [1] = new JniArgumentValue ((succeeded == null) ? IntPtr.Zero : ((global::Java.Lang.Object) succeeded).Handle);
				__args [2] = new JniArgumentValue ((step == null) ? IntPtr.Zero : ((global::Java.Lang.Object) step).Handle);
				__args [3] = new JniArgumentValue (native_evidence);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_evidence);
				global::System.GC.KeepAlive (result);
				global::System.GC.KeepAlive (succeeded);
				global::System.GC.KeepAlive (step);
				global::System.GC.KeepAlive (evidence);
			}
		}

		/// <summary>
		/// Passes a workflow error code and its text to the listener side of the Java object.
		/// </summary>
		[global::Android.Runtime.Register ("onWorkFlowError", "(Lcom/melnodex/onboarding/commons/entity/workflow/ObWorkflowError;Ljava/lang/String;)V", "")]
		public unsafe void OnWorkFlowError (global::Com.Melnodex.Onboarding.Commons.Entity.Workflow.ObWorkflowError? errorCode, string description)
		{
			const string __id = "onWorkFlowError.(Lcom/melnodex/onboarding/commons/entity/workflow/ObWorkflowError;Ljava/lang/String;)V";
			// description is turned into a new Java string held as a local reference and released
			// in finally; errorCode is a Java enum passed by handle.
			IntPtr native_description = global::Android.Runtime.JNIEnv.NewString (description);
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((errorCode == null) ? IntPtr.Zero : ((global::Java.Lang.Object) errorCode).Handle);
				__args [1] = new JniArgumentValue (native_description);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_description);
				global::System.GC.KeepAlive (errorCode);
			}
		}

		[global::Android.Runtime.Register ("onWorkFlowFinish", "()V", "")]
		public unsafe void OnWorkFlowFinish ()
		{
			const string __id = "onWorkFlowFinish.()V";
			// No arguments, so null is passed in place of an argument buffer.
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		[global::Android.Runtime.Register ("retry", "()V", "")]
		public unsafe void Retry ()
		{
			const string __id = "retry.()V";
			// Calls the Java retry method nonvirtually with no arguments.
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, null);
		}

	}
}
