/*
 * Wraps a Java audience response class whose only managed surface is construction. One public
 * constructor creates the Java object from a context and a callback. An internal one wraps an
 * existing Java reference. Both use the peer table in _members. Everything beyond construction is
 * inherited from BaseResponse.
 */
using System;
using Android.Content;
using Android.Runtime;
using Java.Interop;
using Com.Eltevan.Android.Commons.Api.Responses;
using Com.Eltevan.Android.Commons.Callbacks;


namespace Com.Eltevan.Android.Inapp.Api.Responses
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.eltevan.android.inapp.api.responses']/class[@name='InAppAudienceResponse']"
	[global::Android.Runtime.Register ("com/eltevan/android/inapp/api/responses/InAppAudienceResponse", DoNotGenerateAcw=true)]
	public sealed class InAppAudienceResponse : global::Com.Eltevan.Android.Commons.Api.Responses.BaseResponse
	{
		/// <summary>
		/// Java class name used for every lookup this type makes. The constructor below is found in
		/// it by its exact signature string.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/eltevan/android/inapp/api/responses/InAppAudienceResponse", typeof (InAppAudienceResponse));

		/// <summary>
		/// Hides the base class's class_ref with this class's own JNI class handle.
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
		/// Only code in this assembly and the runtime can wrap an existing Java object this way. No
		/// Java object is created.
		/// </summary>
		internal InAppAudienceResponse (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.eltevan.android.inapp.api.responses']/class[@name='InAppAudienceResponse']/constructor[@name='InAppAudienceResponse' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.eltevan.android.commons.callbacks.BaseCallback']]"
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;Lcom/eltevan/android/commons/callbacks/BaseCallback;)V", "")]
		public unsafe InAppAudienceResponse (global::Android.Content.Context context, global::Com.Eltevan.Android.Commons.Callbacks.BaseCallback callback) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when the instance is already backed by a Java object, so no second one
			// is made.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero) {
				return;
			}
			try {

				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// The parameters carry no nullable annotation, but null is still passed as a zero
				// handle rather than rejected here.
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (callback == null ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				// Allocation and initialization use the same signature string and argument block;
				// changing one without the other breaks construction.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Lcom/eltevan/android/commons/callbacks/BaseCallback;)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Lcom/eltevan/android/commons/callbacks/BaseCallback;)V", this, __args);
			} finally {
				// The context and callback must outlive both construction calls, or their handles
				// could be released mid-call.
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (callback);
			}
		}

	}
}
