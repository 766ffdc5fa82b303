/*
 * Exposes a Java request object to C# so managed code can build it from an Android context, read
 * or replace its device model, and ask it to post that device. Every member resolves its Java
 * method by name and JNI signature through one static member table, passes arguments as raw JNI
 * handles, and wraps returned Java objects in managed peers. An instance has to be built through a
 * constructor before its members are used, since every call goes through its Java handle.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Eltevan.Android.Inapp.Api.Request
{
	[global::Android.Runtime.Register ("com/eltevan/android/inapp/api/request/InAppDeviceRequest", DoNotGenerateAcw=true)]
	public sealed class InAppDeviceRequest : global::Com.Eltevan.Android.Commons.Api.Requests.BaseRequest {
		/// <summary>
		/// Shared by every instance; each __id string below is the key it uses to find and cache
		/// the matching Java constructor or method, so repeated calls reuse the lookup.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/eltevan/android/inapp/api/request/InAppDeviceRequest", typeof (InAppDeviceRequest));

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

		internal InAppDeviceRequest (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe InAppDeviceRequest (global::Android.Content.Context context) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Landroid/content/Context;)V";

			// Handle is already set when the Java object exists first and this constructor only
			// binds to it; returning here keeps a second Java object from being created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				// TransferLocalRef makes the wrapper take over the local reference from the create
				// call, and FinishCreateInstance completes construction against the stored handle,
				// so it has to follow SetHandle.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Keeps the managed context wrapper, and so its Java handle, alive until the JNI
				// calls that read the raw handle have finished.
				global::System.GC.KeepAlive (context);
			}
		}

		public unsafe global::Com.Eltevan.Android.Inapp.Models.InAppDevice? Device {
			[Register ("getDevice", "()Lcom/eltevan/android/inapp/models/InAppDevice;", "")]
			get {
				const string __id = "getDevice.()Lcom/eltevan/android/inapp/models/InAppDevice;";
				// Calls getDevice on exactly this Java class without virtual dispatch; GetObject
				// gives null for a null result and otherwise reuses or creates a managed wrapper,
				// taking the returned local reference.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InAppDevice> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setDevice", "(Lcom/eltevan/android/inapp/models/InAppDevice;)V", "")]
			set {
				const string __id = "setDevice.(Lcom/eltevan/android/inapp/models/InAppDevice;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null value reaches setDevice as a Java null argument.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (value);
				}
			}
		}

		[Register ("postDeviceRequest", "()Lcom/eltevan/android/commons/api/requests/BaseRequest;", "")]
		public unsafe global::Com.Eltevan.Android.Commons.Api.Requests.BaseRequest? PostDeviceRequest ()
		{
			const string __id = "postDeviceRequest.()Lcom/eltevan/android/commons/api/requests/BaseRequest;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Commons.Api.Requests.BaseRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}
}
