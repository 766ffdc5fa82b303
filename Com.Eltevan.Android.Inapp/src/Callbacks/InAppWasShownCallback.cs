/*
 * Lets managed code receive the four events of the Java "was shown" callback. None of them carries
 * an argument: didClickedManyTimes, didExpired, didShownManyTimes and onSuccess. Java reaches each
 * one through a static n_ entry point that finds the managed peer for the receiver and calls the
 * matching abstract method. The delegate for each entry point is built by the handler getter named
 * in its Register attribute and cached in a static field. The constructor and the threshold
 * members use the shared _members table to create and describe the Java peer.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Eltevan.Android.Inapp.Callbacks {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.eltevan.android.inapp.callbacks']/class[@name='InAppWasShownCallback']"
	[global::Android.Runtime.Register ("com/eltevan/android/inapp/callbacks/InAppWasShownCallback", DoNotGenerateAcw=true)]
	public abstract partial class InAppWasShownCallback : global::Java.Lang.Object {
		/// <summary>
		/// Caches the didClickedManyTimes delegate. It is null until the handler getter first runs.
		/// </summary>
		static Delegate? cb_didClickedManyTimes;
		
#pragma warning disable 0169
		/// <summary>
		/// Reached by the name given in the Register attribute on DidClickedManyTimes. It creates
		/// the delegate only once.
		/// </summary>
		static Delegate GetDidClickedManyTimesHandler ()
		{
			if (cb_didClickedManyTimes == null)
				cb_didClickedManyTimes = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_DidClickedManyTimes);
			return cb_didClickedManyTimes;
		}

		/// <summary>
		/// There is no argument to convert, so the entry point only finds the peer for the borrowed
		/// receiver and calls the override.
		/// </summary>
		static void n_DidClickedManyTimes (IntPtr jnienv, IntPtr native__this)
		{
			global::Java.Lang.Object.GetObject<InAppWasShownCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.DidClickedManyTimes ();
		}
#pragma warning restore 0169
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.callbacks']/class[@name='InAppWasShownCallback']/method[@name='didClickedManyTimes' and count(parameter)=0]"
		[global::Android.Runtime.Register ("didClickedManyTimes", "()V", "GetDidClickedManyTimesHandler")]
		public abstract void DidClickedManyTimes ();
		
		/// <summary>
		/// Caches the delegate for the deprecated didExpired callback.
		/// </summary>
		static Delegate? cb_didExpired;
		
#pragma warning disable 0169
	/// <summary>
	/// Marked Obsolete itself, so its use of the obsolete DidExpired path raises no compiler
	/// warning.
	/// </summary>
	[global::System.Obsolete]
		static Delegate GetDidExpiredHandler ()
		{
			if (cb_didExpired == null)
				cb_didExpired = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_DidExpired);
			return cb_didExpired;
		}

	/// <summary>
	/// Marked Obsolete for the same reason, because it calls the obsolete DidExpired.
	/// </summary>
	[global::System.Obsolete]
		static void n_DidExpired (IntPtr jnienv, IntPtr native__this)
		{
			global::Java.Lang.Object.GetObject<InAppWasShownCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.DidExpired ();
		}
#pragma warning restore 0169
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.callbacks']/class[@name='InAppWasShownCallback']/method[@name='didExpired' and count(parameter)=0]"
		[System.Obsolete ("deprecated")]
		[global::Android.Runtime.Register ("didExpired", "()V", "GetDidExpiredHandler")]
		public abstract void DidExpired ();
		
		/// <summary>
		/// Caches the didShownManyTimes delegate.
		/// </summary>
		static Delegate? cb_didShownManyTimes;
		
#pragma warning disable 0169
		static Delegate GetDidShownManyTimesHandler ()
		{
			if (cb_didShownManyTimes == null)
				cb_didShownManyTimes = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_DidShownManyTimes);
			return cb_didShownManyTimes;
		}

		/// <summary>
		/// Calls DidShownManyTimes on the managed peer of the borrowed receiver.
		/// </summary>
		static void n_DidShownManyTimes (IntPtr jnienv, IntPtr native__this)
		{
			global::Java.Lang.Object.GetObject<InAppWasShownCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.DidShownManyTimes ();
		}
#pragma warning restore 0169
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.callbacks']/class[@name='InAppWasShownCallback']/method[@name='didShownManyTimes' and count(parameter)=0]"
		[global::Android.Runtime.Register ("didShownManyTimes", "()V", "GetDidShownManyTimesHandler")]
		public abstract void DidShownManyTimes ();
		
		/// <summary>
		/// Caches the onSuccess delegate for this class's no-argument onSuccess.
		/// </summary>
		static Delegate? cb_onSuccess;
		
#pragma warning disable 0169
		static Delegate GetOnSuccessHandler ()
		{
			if (cb_onSuccess == null)
				cb_onSuccess = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnSuccess);
			return cb_onSuccess;
		}

		/// <summary>
		/// Calls OnSuccess on the managed peer of the borrowed receiver.
		/// </summary>
		static void n_OnSuccess (IntPtr jnienv, IntPtr native__this)
		{
			global::Java.Lang.Object.GetObject<InAppWasShownCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.OnSuccess ();
		}
#pragma warning restore 0169
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.callbacks']/class[@name='InAppWasShownCallback']/method[@name='onSuccess' and count(parameter)=0]"
		[global::Android.Runtime.Register ("onSuccess", "()V", "GetOnSuccessHandler")]
		public abstract void OnSuccess ();
		
		/// <summary>
		/// Lookup table for this Java class, shared by class_ref, the threshold members and the
		/// constructor.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/eltevan/android/inapp/callbacks/InAppWasShownCallback", typeof (InAppWasShownCallback));
		
		/// <summary>
		/// Hides the inherited class_ref so this type refers to its own Java class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		[global::Android.Runtime.RegisterAttribute(".ctor", "()V", "")]
		public unsafe InAppWasShownCallback () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when Java has already made the object and attached it to this
			// instance.
			if (Handle != IntPtr.Zero)
				return;
			const string __id = "()V";
			// Uses the runtime type so that a managed subclass becomes a Java object of its own
			// registered type.
			JniObjectReference __result = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
			// Takes ownership of the new local reference as this instance's handle.
			SetHandle (__result.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the Java constructor after the handle is set.
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// Wraps an existing Java object. The invoker class builds its peers through this
		/// constructor.
		/// </summary>
		protected InAppWasShownCallback (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
