/*
 * Binds a Java request that is built from an Android context, an in-app model and a JSON form, and
 * lets C# read back the in-app model and trigger posting of the form. The constructor, the getter
 * and the post method all go through one static member table that resolves Java members by name
 * and JNI signature, pass arguments as raw JNI handles, and wrap Java results in managed peers. A
 * nested class binds the Java companion class, with its own member table.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Eltevan.Android.Inapp.Api.Request
{
	[global::Android.Runtime.Register ("com/eltevan/android/inapp/api/request/InAppFormRequest", DoNotGenerateAcw=true)]
	public sealed class InAppFormRequest : global::Com.Eltevan.Android.Commons.Api.Requests.BaseRequest {
		/// <summary>
		/// Holds the Java class and method lookups for this request type, keyed by the __id strings
		/// below.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/eltevan/android/inapp/api/request/InAppFormRequest", typeof (InAppFormRequest));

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

		internal InAppFormRequest (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "(Landroid/content/Context;Lcom/eltevan/android/inapp/models/InApp;Lorg/json/JSONObject;)V", "")]
		public unsafe InAppFormRequest (global::Android.Content.Context context, global::Com.Eltevan.Android.Inapp.Models.InApp inApp, global::Org.Json.JSONObject jsonForm) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Landroid/content/Context;Lcom/eltevan/android/inapp/models/InApp;Lorg/json/JSONObject;)V";

			// Skips Java construction when a handle is already attached, so binding an existing
			// Java object never builds a second one.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Slots must follow the JNI signature order: context, then in-app model, then JSON
				// form; a null in any slot becomes a Java null instead of a managed error.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue ((inApp == null) ? IntPtr.Zero : ((global::Java.Lang.Object) inApp).Handle);
				__args [2] = new JniArgumentValue ((jsonForm == null) ? IntPtr.Zero : ((global::Java.Lang.Object) jsonForm).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				// The wrapper takes ownership of the new object's local reference, and
				// construction is completed only after the handle is stored.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// All three argument wrappers stay alive until here, so none of their Java handles
				// can be released while the constructor call still reads them.
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (inApp);
				global::System.GC.KeepAlive (jsonForm);
			}
		}

		/// <summary>
		/// Only a getter is bound, so from C# the model can be supplied only by passing it to the
		/// constructor.
		/// </summary>
		public unsafe global::Com.Eltevan.Android.Inapp.Models.InApp? InApp {
			[Register ("getInApp", "()Lcom/eltevan/android/inapp/models/InApp;", "")]
			get {
				const string __id = "getInApp.()Lcom/eltevan/android/inapp/models/InApp;";
				// A null Java result gives null; otherwise GetObject reuses an existing peer for
				// that Java object or creates one, taking over the returned local reference.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InApp> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("postForm", "()Lcom/eltevan/android/commons/api/requests/BaseRequest;", "")]
		public unsafe global::Com.Eltevan.Android.Commons.Api.Requests.BaseRequest? PostForm ()
		{
			const string __id = "postForm.()Lcom/eltevan/android/commons/api/requests/BaseRequest;";
			// Calls postForm on this exact Java class, not through an override, and returns the
			// resulting request typed as the common base request.
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Commons.Api.Requests.BaseRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[global::Android.Runtime.Register ("com/eltevan/android/inapp/api/request/InAppFormRequest$Companion", DoNotGenerateAcw=true)]
		public sealed class Companion : global::Java.Lang.Object {
			/// <summary>
			/// Kept apart from the outer table because it resolves members of the $Companion class,
			/// not of the request class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/eltevan/android/inapp/api/request/InAppFormRequest$Companion", typeof (Companion));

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

			internal Companion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			[Register (".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
			public unsafe Companion (global::Kotlin.Jvm.Internal.DefaultConstructorMarker? _constructor_marker) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				const string __id = "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V";

				// As in the outer constructor, an already-attached handle means the Java object
				// exists and must not be created again.
				if (Handle != IntPtr.Zero)
					return;

				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The marker may be null and is then passed to Java as a null reference.
					__args [0] = new JniArgumentValue ((_constructor_marker == null) ? IntPtr.Zero : ((global::Java.Lang.Object) _constructor_marker).Handle);
					var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (_constructor_marker);
				}
			}
		}
	}
}
