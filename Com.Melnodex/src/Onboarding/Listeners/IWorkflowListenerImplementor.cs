/*
 * Implements the workflow listener interface in managed code behind a registered Java class. Each
 * Java call to OnWorkFlowFinish becomes a .NET event: the stored sender and a WorkflowEventArgs
 * carrying the success flag go to Handler.
 */
using System;

namespace Com.Melnodex.Onboarding.Listeners
{
	[global::Android.Runtime.Register("mono/com/melnodex/onboarding/listeners/WorkflowListenerImplementor")]
	sealed class IWorkflowListenerImplementor : Java.Lang.Object, IWorkflowListener
	{
		object sender;

		public EventHandler<WorkflowEventArgs> Handler;

		public IWorkflowListenerImplementor(object sender)
			: base(
			Android.Runtime.JNIEnv.StartCreateInstance("mono/com/melnodex/onboarding/listeners/WorkflowListenerImplementor", "()V", new Android.Runtime.JValue[0]),
			Android.Runtime.JniHandleOwnership.TransferLocalRef)
		{
            // Completes the no-argument Java construction that was started in the base
            // initializer.
            Android.Runtime.JNIEnv.FinishCreateInstance(Handle, "()V", new Android.Runtime.JValue[0]);
			this.sender = sender;
		}


		#region IWorkflowListener implementation
		public void OnWorkFlowFinish(bool isWorkFlowOk)
		{
			// Copies the delegate to a local, so an unsubscribe between the null check and the
			// call cannot cause a null dereference.
			var __h = Handler;
			if (__h != null)
				__h(sender, new WorkflowEventArgs(isWorkFlowOk));
		}
		#endregion

        /// <summary>
        /// True when no delegate is attached.
        /// </summary>
        internal static bool __IsEmpty(IWorkflowListenerImplementor value)
        {
            return value.Handler == null;
        }
    }
}
