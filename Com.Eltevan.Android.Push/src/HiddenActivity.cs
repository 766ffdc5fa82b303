/*
 * Binds a Java activity class to a managed type. Managed code can create the activity and call its
 * onHandleIntentAction method, and Java calls to that method reach managed overrides. The static
 * _members table resolves the Java class and the method lookups used by every call.
 * Managed-to-Java calls go through OnHandleIntentAction. Java-to-managed calls enter through the
 * handler named in its Register attribute and are routed back to the virtual method.
 */
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Java.Interop;
using Java.Lang;
using System;
using Object = Java.Lang.Object;

namespace Com.Eltevan.Android.Push
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.eltevan.android.push']/class[@name='HiddenActivity']"
	[global::Android.Runtime.Register ("com/eltevan/android/push/HiddenActivity", DoNotGenerateAcw=true)]
	public class HiddenActivity : global::AndroidX.AppCompat.App.AppCompatActivity {
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.eltevan.android.push']/class[@name='HiddenActivity']/constructor[@name='HiddenActivity' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe HiddenActivity () : base (((global::System.IntPtr) 0), global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java peer already exists, so the constructor returns early
			// and does not create a second Java instance.
			if (((global::Java.Lang.Object) this).Handle != global::System.IntPtr.Zero)
				return;

			// Passes the runtime type so that a managed subclass is created with its matching Java
			// class. The new local reference is given to SetHandle before FinishCreateInstance
			// completes construction.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
			SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		[global::Android.Runtime.Register ("onHandleIntentAction", "(Landroid/content/Intent;)V", "GetOnHandleIntentAction_Landroid_content_Intent_Handler")]
		protected virtual unsafe void OnHandleIntentAction (global::Android.Content.Intent intentAction)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null intent is passed to Java as a zero handle.
				__args [0] = new JniArgumentValue ((intentAction == null) ? IntPtr.Zero : ((Java.Lang.Object) intentAction).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onHandleIntentAction.(Landroid/content/Intent;)V", this, __args);
			} finally {
				// Keeps the managed intent reachable until the Java call returns, so its handle
				// stays valid during the call.
				global::System.GC.KeepAlive (intentAction);
			}
		}

		static Delegate cb_onHandleIntentAction_Landroid_content_Intent_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the Java-to-managed callback delegate on first request and caches it in the
		/// static field for later lookups.
		/// </summary>
		static Delegate GetOnHandleIntentAction_Landroid_content_Intent_Handler ()
		{
			if (cb_onHandleIntentAction_Landroid_content_Intent_ == null)
				cb_onHandleIntentAction_Landroid_content_Intent_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnHandleIntentAction_Landroid_content_Intent_);
			return cb_onHandleIntentAction_Landroid_content_Intent_;
		}

		static void n_OnHandleIntentAction_Landroid_content_Intent_ (nint jnienv, nint native__this, nint native_intentAction)
		{
			// Wraps the incoming Java references without taking ownership, then calls the virtual
			// method so any managed override runs.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Push.HiddenActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var intentAction = global::Java.Lang.Object.GetObject<global::Android.Content.Intent> (native_intentAction, JniHandleOwnership.DoNotTransfer)!;
			__this.OnHandleIntentAction (intentAction);
		}
#pragma warning restore 0169

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/eltevan/android/push/HiddenActivity", typeof (HiddenActivity));
		internal static nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer decides who owns that reference afterwards.
		/// </summary>
		protected HiddenActivity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
