/*
 * Binds the Java class com/eltevan/android/inapp/models/InAppAction as a subclass of CoreAction.
 * It can wrap an existing Java object through the handle constructor. It can also create a new
 * Java object from managed code through the Object constructor, which passes one Java object
 * across JNI and binds the resulting reference to this peer.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Eltevan.Android.Inapp.Models {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.eltevan.android.inapp.models']/class[@name='InAppAction']"
	[global::Android.Runtime.Register ("com/eltevan/android/inapp/models/InAppAction", DoNotGenerateAcw=true)]
	public class InAppAction : global::Com.Eltevan.Android.Commons.Actions.CoreAction {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/eltevan/android/inapp/models/InAppAction", typeof (InAppAction));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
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

		protected InAppAction (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "(Ljava/lang/Object;)V", "")]
		public unsafe InAppAction (global::Java.Lang.Object? obj) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Ljava/lang/Object;)V";
			// A non-zero handle means a Java object already backs this peer, so a second one must
			// not be created.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				// There is one argument slot. A null obj is passed to Java as a null reference.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((obj == null) ? IntPtr.Zero : obj.Handle);
				// The runtime type is passed, so a managed subclass gets its own Java class.
				// SetHandle must take ownership of the new local reference before
				// FinishCreateInstance completes construction.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Keeps obj reachable until the Java constructor has returned, so the handle
				// stored in __args stays valid for the whole call.
				global::System.GC.KeepAlive (obj);
			}
		}
	}
}
