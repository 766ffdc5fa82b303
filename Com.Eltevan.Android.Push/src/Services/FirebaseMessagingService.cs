/*
 * Binds a Java service that derives from Firebase's messaging service, so C# code can construct
 * it, call its showNotification method and override that method. Calls from C# into Java go
 * through ShowNotification, which passes the context and push handles to the Java method. Calls
 * from Java into a C# override go through the registered handler, which wraps the raw handles and
 * dispatches to the virtual ShowNotification. The callback delegate is created once, on the first
 * request, and reused for every later callback.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Eltevan.Android.Push.Services {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.eltevan.android.push.services']/class[@name='FirebaseMessagingService']"
	[global::Android.Runtime.Register ("com/eltevan/android/push/services/FirebaseMessagingService", DoNotGenerateAcw=true)]
	public class FirebaseMessagingService : global::Firebase.Messaging.FirebaseMessagingService {
		/// <summary>
		/// Static lookup table for the Java class. The constructor and method calls below share it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/eltevan/android/push/services/FirebaseMessagingService", typeof (FirebaseMessagingService));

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
		/// Wraps an existing Java service object. transfer says how its reference is owned.
		/// </summary>
		protected FirebaseMessagingService (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "()V", "")]
		public unsafe FirebaseMessagingService () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already present when the Java side created the service first, and then
			// no new Java instance is made.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// There are no constructor arguments, hence null. The runtime type is passed so that
			// creation can use the class matching a managed subclass.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Cached delegate for the Java-to-C# callback. It stays null until the runtime first asks
		/// for the handler.
		/// </summary>
		static Delegate? cb_showNotification_Landroid_content_Context_Lcom_eltevan_android_push_models_Push_;
#pragma warning disable 0169
		/// <summary>
		/// Found through the name given in the Register attribute on ShowNotification. It builds
		/// the delegate on the first call and returns the cached one after that.
		/// </summary>
		static Delegate GetShowNotification_Landroid_content_Context_Lcom_eltevan_android_push_models_Push_Handler ()
		{
			// JNINativeWrapper.CreateDelegate wraps the callback with exception handling for the
			// JNI boundary.
			if (cb_showNotification_Landroid_content_Context_Lcom_eltevan_android_push_models_Push_ == null)
				cb_showNotification_Landroid_content_Context_Lcom_eltevan_android_push_models_Push_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_ShowNotification_Landroid_content_Context_Lcom_eltevan_android_push_models_Push_);
			return cb_showNotification_Landroid_content_Context_Lcom_eltevan_android_push_models_Push_;
		}

		/// <summary>
		/// Entry point when Java calls showNotification on an object whose class has a C# override.
		/// It wraps the raw this, context and push handles, then calls the virtual ShowNotification
		/// so the override runs.
		/// </summary>
		static void n_ShowNotification_Landroid_content_Context_Lcom_eltevan_android_push_models_Push_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_push)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Push.Services.FirebaseMessagingService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// DoNotTransfer is used because these references belong to the Java caller. A zero
			// handle for context or push becomes a null argument.
			var context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			var push = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Push.Models.Push> (native_push, JniHandleOwnership.DoNotTransfer);
			__this.ShowNotification (context, push);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.push.services']/class[@name='FirebaseMessagingService']/method[@name='showNotification' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.eltevan.android.push.models.Push']]"
		[Register ("showNotification", "(Landroid/content/Context;Lcom/eltevan/android/push/models/Push;)V", "GetShowNotification_Landroid_content_Context_Lcom_eltevan_android_push_models_Push_Handler")]
		protected virtual unsafe void ShowNotification (global::Android.Content.Context? context, global::Com.Eltevan.Android.Push.Models.Push? push)
		{
			const string __id = "showNotification.(Landroid/content/Context;Lcom/eltevan/android/push/models/Push;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null argument is sent as IntPtr.Zero, which Java receives as null.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue ((push == null) ? IntPtr.Zero : ((global::Java.Lang.Object) push).Handle);
				// Invokes the Java showNotification through this object's reference with the
				// two-argument signature held in __id.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps both wrappers reachable until the JNI call has returned. Without this,
				// their Java references could be released while Java is still using the handles
				// taken above.
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (push);
			}
		}
	}
}
