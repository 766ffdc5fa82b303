/*
 * Wraps a Java response class that, unlike the sealed responses, can be subclassed from managed
 * code. Two public constructors each create the Java object from a context and a callback. They
 * differ only in the callback type, and each selects its Java constructor by signature string
 * through the peer table in _members. The protected constructor lets this class and its subclasses
 * wrap an existing Java reference. All other behaviour comes from BaseResponse.
 */
using System;
using Android.Content;
using Android.Runtime;
using Java.Interop;
using Com.Eltevan.Android.Commons.Callbacks;


namespace Com.Eltevan.Android.Inapp.Api.Responses
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.eltevan.android.inapp.api.responses']/class[@name='InAppResponse']"
	[global::Android.Runtime.Register ("com/eltevan/android/inapp/api/responses/InAppResponse", DoNotGenerateAcw=true)]
	public class InAppResponse : global::Com.Eltevan.Android.Commons.Api.Responses.BaseResponse
	{
		/// <summary>
		/// Peer table shared by both constructors. The two signature strings below must each match
		/// a distinct Java constructor.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/eltevan/android/inapp/api/responses/InAppResponse", typeof (InAppResponse));

		/// <summary>
		/// Hides the base class_ref with this class's own JNI class handle.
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
			// Because the class is not sealed, an instance's runtime type may differ from this
			// value, and the base compares the two when choosing how to dispatch.
			get => _members.ManagedPeerType;
		}

		/// <summary>
		/// Protected rather than internal, so managed subclasses can also wrap an existing Java
		/// reference through it.
		/// </summary>
		protected InAppResponse (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.eltevan.android.inapp.api.responses']/class[@name='InAppResponse']/constructor[@name='InAppResponse' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.eltevan.android.commons.callbacks.BaseCallback']]"
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;Lcom/eltevan/android/commons/callbacks/BaseCallback;)V", "")]
		public unsafe InAppResponse (global::Android.Content.Context context, global::Com.Eltevan.Android.Commons.Callbacks.BaseCallback callback) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creating a Java object when one already backs this instance, which can happen
			// for managed subclasses created from Java.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero) {
				return;
			}
			try {

				// Slots follow the BaseCallback signature: context, then callback; null arguments
				// become zero handles.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (callback == null ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				// Uses this.GetType() so a managed subclass gets an object of its own Java class
				// rather than InAppResponse.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Lcom/eltevan/android/commons/callbacks/BaseCallback;)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Lcom/eltevan/android/commons/callbacks/BaseCallback;)V", this, __args);
			} finally {
				// Both wrappers stay reachable until the Java constructor has taken their handles.
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (callback);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.eltevan.android.inapp.api.responses']/class[@name='InAppResponse']/constructor[@name='InAppResponse' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.eltevan.android.inapp.callbacks.InAppTopicListCallback']]"
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;Lcom/eltevan/android/inapp/callbacks/InAppTopicListCallback;)V", "")]
		public unsafe InAppResponse (global::Android.Content.Context context, global::Com.Eltevan.Android.Inapp.Callbacks.InAppTopicListCallback callback) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same early return as the BaseCallback overload when a Java object already exists.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero) {
				return;
			}
			try {

				// Same two-slot layout, but the callback handle goes to the Java constructor that
				// takes an InAppTopicListCallback.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (callback == null ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				// The signature string alone decides which Java constructor runs; it must stay
				// paired with the parameter type of this overload.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Lcom/eltevan/android/inapp/callbacks/InAppTopicListCallback;)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Lcom/eltevan/android/inapp/callbacks/InAppTopicListCallback;)V", this, __args);
			} finally {
				// Keeps context and callback alive through both construction steps.
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (callback);
			}
		}
	}
}
