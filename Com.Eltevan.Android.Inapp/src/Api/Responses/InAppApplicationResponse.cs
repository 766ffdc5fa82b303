/*
 * Wraps a Java response class so managed code can either construct one from a context and a
 * callback or wrap an existing Java instance. The public constructor creates the Java object in
 * two steps against the peer table in _members, passing the context and callback handles to the
 * Java constructor with the matching signature. The internal constructor only wraps a reference
 * that already exists. The class is sealed and adds nothing beyond construction, so all other
 * behaviour comes from BaseResponse.
 */
using System;
using Android.Content;
using Android.Runtime;
using Java.Interop;
using Com.Eltevan.Android.Commons.Api.Responses;
using Com.Eltevan.Android.Commons.Callbacks;


namespace Com.Eltevan.Android.Inapp.Api.Responses
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.eltevan.android.inapp.api.responses']/class[@name='InAppApplicationResponse']"
	[global::Android.Runtime.Register ("com/eltevan/android/inapp/api/responses/InAppApplicationResponse", DoNotGenerateAcw=true)]
	public sealed class InAppApplicationResponse : global::Com.Eltevan.Android.Commons.Api.Responses.BaseResponse
	{
		/// <summary>
		/// Peer table for the Java response class. The constructor signature below must match a
		/// Java constructor exactly, or construction fails at run time.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/eltevan/android/inapp/api/responses/InAppApplicationResponse", typeof (InAppApplicationResponse));

		/// <summary>
		/// Hides the base class's class_ref so this type reports its own Java class handle.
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
		/// Internal, so only this assembly and the runtime can wrap an existing Java object of this
		/// type. It never creates one.
		/// </summary>
		internal InAppApplicationResponse (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.eltevan.android.inapp.api.responses']/class[@name='InAppApplicationResponse']/constructor[@name='InAppApplicationResponse' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.eltevan.android.commons.callbacks.BaseCallback']]"
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;Lcom/eltevan/android/commons/callbacks/BaseCallback;)V", "")]
		public unsafe InAppApplicationResponse (global::Android.Content.Context? context, global::Com.Eltevan.Android.Commons.Callbacks.BaseCallback? callback) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips Java construction when a Java object already backs this instance.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero) {
				return;
			}
			try {

				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Both parameters are declared nullable here; a null becomes a zero handle and
				// reaches the Java constructor as null.
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (callback == null ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				// this.GetType() is always this class because it is sealed.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Lcom/eltevan/android/commons/callbacks/BaseCallback;)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Lcom/eltevan/android/commons/callbacks/BaseCallback;)V", this, __args);
			} finally {
				// Keeps both wrappers reachable through both construction steps, so their handles
				// stay valid until the Java constructor has received them.
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (callback);
			}
		}

	}
}
