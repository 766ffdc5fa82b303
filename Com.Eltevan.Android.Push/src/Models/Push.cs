/*
 * Wraps a Java push-message object so C# code can build one from a JSON string and read its
 * action. Every call goes through a static peer-member table that is keyed by the Java class name.
 * The string constructor creates the Java object and hands its reference to this wrapper. The
 * Action getter asks Java for the action object and wraps whatever comes back.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Eltevan.Android.Push.Models {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.eltevan.android.push.models']/class[@name='Push']"
	[global::Android.Runtime.Register ("com/eltevan/android/push/models/Push", DoNotGenerateAcw=true)]
	public class Push : global::Com.Eltevan.Android.Commons.Models.CorePush {
		/// <summary>
		/// Shared by all instances. It resolves the Java class from its JNI name and holds the
		/// constructor and method lookups that the signature strings below refer to.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/eltevan/android/push/models/Push", typeof (Push));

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

		/// <summary>
		/// Used when a Java object already exists. transfer tells the wrapper whether to take over
		/// the given reference or leave it with the caller.
		/// </summary>
		protected Push (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe Push (string? json) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Ljava/lang/String;)V";
			// The handle is non-zero only when the Java side created this object first, so a
			// second Java instance is never made for it.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// This is a local JNI reference to a Java copy of json. The finally block releases it
			// whether or not creation succeeds.
			var native_json = JNIEnv.NewString (json);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_json);
				// StartCreateInstance and FinishCreateInstance together create the Java object
				// with the (String) constructor. SetHandle sits between them so the wrapper owns
				// the new reference before the second step runs.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_json);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.push.models']/class[@name='Push']/method[@name='getAction' and count(parameter)=0]"
		public unsafe global::Com.Eltevan.Android.Push.Models.PushAction? Action {
			[Register ("getAction", "()Lcom/eltevan/android/push/models/PushAction;", "")]
			get {
				const string __id = "getAction.()Lcom/eltevan/android/push/models/PushAction;";
				// Calls the Java getAction on this object non-virtually. It takes no arguments, so
				// null replaces the argument list.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// Turns the returned local reference into a PushAction wrapper and releases the
				// reference. A Java null gives a null result.
				return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Push.Models.PushAction> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
