/*
 * Gives managed code a concrete object for a Java InAppWasShownCallback instance that has no
 * managed subclass. Each of the four event methods forwards straight to the same-named Java method
 * through the invoker's own lookup table. None of them passes arguments, so there are no
 * references to free and nothing to keep alive.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Eltevan.Android.Inapp.Callbacks {

	[global::Android.Runtime.Register ("com/eltevan/android/inapp/callbacks/InAppWasShownCallback", DoNotGenerateAcw=true)]
	internal partial class InAppWasShownCallbackInvoker : InAppWasShownCallback {
		
		// Metadata.xml XPath class reference: path="/api/package[@name='com.eltevan.android.inapp.callbacks']/class[@name='InAppWasShownCallback']"
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/eltevan/android/inapp/callbacks/InAppWasShownCallback", typeof (InAppWasShownCallbackInvoker));

		/// <summary>
		/// Hands the base this invoker's lookup table.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		/// <summary>
		/// Reports the invoker type as the managed side of this peer.
		/// </summary>
		protected override global::System.Type ThresholdType => typeof (InAppWasShownCallbackInvoker);

		/// <summary>
		/// The only constructor; it wraps an existing handle.
		/// </summary>
		public InAppWasShownCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.callbacks']/class[@name='InAppWasShownCallback']/method[@name='didClickedManyTimes' and count(parameter)=0]"
		[global::Android.Runtime.Register ("didClickedManyTimes", "()V", "GetDidClickedManyTimesHandler")]
		public override unsafe void DidClickedManyTimes ()
		{
			const string __id = "didClickedManyTimes.()V";
			// The argument array is null because the Java method takes no parameters. The call
			// dispatches virtually to the Java implementation.
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.callbacks']/class[@name='InAppWasShownCallback']/method[@name='didExpired' and count(parameter)=0]"
		[System.Obsolete ("deprecated")]
		[global::Android.Runtime.Register ("didExpired", "()V", "GetDidExpiredHandler")]
		public override unsafe void DidExpired ()
		{
			// The override still carries Obsolete, matching the abstract member it replaces.
			const string __id = "didExpired.()V";
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.callbacks']/class[@name='InAppWasShownCallback']/method[@name='didShownManyTimes' and count(parameter)=0]"
		[global::Android.Runtime.Register ("didShownManyTimes", "()V", "GetDidShownManyTimesHandler")]
		public override unsafe void DidShownManyTimes ()
		{
			const string __id = "didShownManyTimes.()V";
			// Forwards the event to the Java object's didShownManyTimes.
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.callbacks']/class[@name='InAppWasShownCallback']/method[@name='onSuccess' and count(parameter)=0]"
		[global::Android.Runtime.Register ("onSuccess", "()V", "GetOnSuccessHandler")]
		public override unsafe void OnSuccess ()
		{
			const string __id = "onSuccess.()V";
			// Forwards the event to the Java object's no-argument onSuccess.
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}
		
	}
}
