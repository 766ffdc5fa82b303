/*
 * Wraps a Java device response class that managed code can create or receive. The public
 * constructor builds the Java object through the peer table in _members, handing it a context and
 * a callback. The internal constructor adopts a reference the runtime already holds. The class is
 * sealed and defines nothing else, so its remaining behaviour comes from BaseResponse.
 */
using System;
using Android.Content;
using Android.Runtime;
using Java.Interop;
using Com.Eltevan.Android.Commons.Api.Responses;
using Com.Eltevan.Android.Commons.Callbacks;


namespace Com.Eltevan.Android.Inapp.Api.Responses
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.eltevan.android.inapp.api.responses']/class[@name='InAppDeviceResponse']"
	[global::Android.Runtime.Register ("com/eltevan/android/inapp/api/responses/InAppDeviceResponse", DoNotGenerateAcw=true)]
	public sealed class InAppDeviceResponse : global::Com.Eltevan.Android.Commons.Api.Responses.BaseResponse
	{
		/// <summary>
		/// Peer table tied to the Java device response class name; construction fails at run time
		/// if the signature below has no Java match.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/eltevan/android/inapp/api/responses/InAppDeviceResponse", typeof (InAppDeviceResponse));

		/// <summary>
		/// Hides the base class_ref so callers get this class's Java handle.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get => _members;
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get => _members.JniPeerType.PeerReference.Handle;
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override Type ThresholdType {
			get => _members.ManagedPeerType;
		}

		/// <summary>
		/// Wraps an existing Java reference without creating an object; the transfer mode decides
		/// who releases that reference.
		/// </summary>
		internal InAppDeviceResponse (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.eltevan.android.inapp.api.responses']/class[@name='InAppDeviceResponse']/constructor[@name='InAppDeviceResponse' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.eltevan.android.commons.callbacks.BaseCallback']]"
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;Lcom/eltevan/android/commons/callbacks/BaseCallback;)V", "")]
		public unsafe InAppDeviceResponse (global::Android.Content.Context context, global::Com.Eltevan.Android.Commons.Callbacks.BaseCallback callback) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means the Java side created this object first, so
			// construction stops here.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero) {
				return;
			}
			try {

				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Slot order must follow the Java signature: context first, then callback. A null
				// becomes a zero handle.
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (callback == null ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Lcom/eltevan/android/commons/callbacks/BaseCallback;)V", this.GetType (), __args);
				// The wrapper takes ownership of the new local reference before
				// FinishCreateInstance runs.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Lcom/eltevan/android/commons/callbacks/BaseCallback;)V", this, __args);
			} finally {
				// Held alive until the finally block so their handles stay valid across both JNI
				// calls.
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (callback);
			}
		}

	}
}
