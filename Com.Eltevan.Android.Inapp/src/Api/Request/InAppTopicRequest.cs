/*
 * Binds a Java request built from an Android context and lets C# obtain its topics request. The
 * constructor creates the Java object through a static member table, and the Topics property calls
 * the Java getter on that object, so an instance must be constructed before Topics is read.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Eltevan.Android.Inapp.Api.Request
{
	[global::Android.Runtime.Register ("com/eltevan/android/inapp/api/request/InAppTopicRequest", DoNotGenerateAcw=true)]
	public sealed class InAppTopicRequest : global::Com.Eltevan.Android.Commons.Api.Requests.BaseRequest {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/eltevan/android/inapp/api/request/InAppTopicRequest", typeof (InAppTopicRequest));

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
		/// Wraps a Java instance that already exists instead of creating one.
		/// </summary>
		internal InAppTopicRequest (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe InAppTopicRequest (global::Android.Content.Context context) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Landroid/content/Context;)V";

			// Returns early when a Java object is already attached, so the object is never created
			// twice.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null context is passed to the Java constructor as a Java null.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Keeps the context wrapper alive through the JNI calls that use its raw handle.
				global::System.GC.KeepAlive (context);
			}
		}

		public unsafe global::Com.Eltevan.Android.Commons.Api.Requests.BaseRequest? Topics {
			[Register ("getTopics", "()Lcom/eltevan/android/commons/api/requests/BaseRequest;", "")]
			get {
				const string __id = "getTopics.()Lcom/eltevan/android/commons/api/requests/BaseRequest;";
				// Each read calls getTopics again on this exact Java class rather than caching, so
				// two reads can give different wrappers if Java returns different objects; a null
				// result becomes null.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Commons.Api.Requests.BaseRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
