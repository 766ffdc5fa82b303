/*
 * Turns ObWorkflowListener callbacks into .NET events. Two EventArgs classes carry each callback's
 * arguments. A Java-visible implementor object receives the callbacks and raises the matching
 * EventHandler with a stored sender. A callback with no handler attached does nothing, and
 * __IsEmpty reports whether all three handlers are unset.
 */
using System;
using Android.Runtime;

namespace Com.Melnodex.Onboarding.Commons.Entity.Workflow {
	/// <summary>
	/// Holds the three onStepFinish arguments unchanged for event subscribers. P0 keeps the Java
	/// Boolean wrapper rather than a bool.
	/// </summary>
	public class StepFinishEventArgs : EventArgs {

		public StepFinishEventArgs (Java.Lang.Boolean p0, Com.Melnodex.Onboarding.Commons.Entity.Step.ObStep.ObStepType step, Java.Lang.Object evidence)
		{
			this.p0 = p0;
			this.step = step;
			this.evidence = evidence;
		}

		public Java.Lang.Boolean P0 {
			get { return p0; }
		}
		Java.Lang.Boolean p0;

		public Com.Melnodex.Onboarding.Commons.Entity.Step.ObStep.ObStepType Step {
			get { return step; }
		}
		Com.Melnodex.Onboarding.Commons.Entity.Step.ObStep.ObStepType step;

		public Java.Lang.Object Evidence {
			get { return evidence; }
		}
		Java.Lang.Object evidence;
	}

	/// <summary>
	/// Carries the onWorkFlowError error object and description to subscribers.
	/// </summary>
	public class WorkFlowErrorEventArgs : EventArgs {

		public WorkFlowErrorEventArgs (Com.Melnodex.Onboarding.Commons.Entity.Workflow.ObWorkflowError errorCode, string description)
		{
			this.errorCode = errorCode;
			this.description = description;
		}

		public Com.Melnodex.Onboarding.Commons.Entity.Workflow.ObWorkflowError ErrorCode {
			get { return errorCode; }
		}
		Com.Melnodex.Onboarding.Commons.Entity.Workflow.ObWorkflowError errorCode;

		public string Description {
			get { return description; }
		}
		string description;
	}

	/// <summary>
	/// The Register name gives this class a Java type of its own, and Java code calls the listener
	/// methods on it.
	/// </summary>
	[global::Android.Runtime.Register ("mono/com/melnodex/onboarding/commons/entity/workflow/ObWorkflowListenerImplementor")]
	internal sealed class IObWorkflowListenerImplementor : Java.Lang.Object, IObWorkflowListener {
		/// <summary>
		/// Object passed as the sender to every raised event, fixed at construction.
		/// </summary>
		object sender;

		public EventHandler<StepFinishEventArgs>? OnStepFinishHandler;
		public EventHandler<WorkFlowErrorEventArgs>? OnWorkFlowErrorHandler;
		public EventHandler? OnWorkFlowFinishHandler;

		/// <summary>
		/// StartCreateInstance creates the Java object with its no-argument constructor. Ownership
		/// of that local reference moves to the base class, and FinishCreateInstance completes
		/// construction once Handle exists.
		/// </summary>
		public IObWorkflowListenerImplementor (object sender)
			: base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/melnodex/onboarding/commons/entity/workflow/ObWorkflowListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
			this.sender = sender;
		}

		public void OnStepFinish (Java.Lang.Boolean p0, Com.Melnodex.Onboarding.Commons.Entity.Step.ObStep.ObStepType step, Java.Lang.Object evidence)
		{
			// Copying the field to a local first means a handler cleared between the null check
			// and the call cannot cause a null invocation.
			var __h = OnStepFinishHandler;
			if (__h != null)
				__h (sender, new StepFinishEventArgs (p0, step, evidence));
		}

		public void OnWorkFlowError (Com.Melnodex.Onboarding.Commons.Entity.Workflow.ObWorkflowError errorCode, string description)
		{
			var __h = OnWorkFlowErrorHandler;
			if (__h != null)
				__h (sender, new WorkFlowErrorEventArgs (errorCode, description));
		}

		public void OnWorkFlowFinish ()
		{
			var __h = OnWorkFlowFinishHandler;
			if (__h != null)
				__h (sender, new EventArgs ());
		}

		/// <summary>
		/// True only when none of the three handler fields is set. If any one handler remains, the
		/// result is false.
		/// </summary>
		internal static bool __IsEmpty (IObWorkflowListenerImplementor value)
		{
			return value.OnStepFinishHandler == null && value.OnWorkFlowErrorHandler == null && value.OnWorkFlowFinishHandler == null;
		}
	}
}
