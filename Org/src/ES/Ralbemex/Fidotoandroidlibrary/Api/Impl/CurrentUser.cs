/*
 * Exposes a Java class's static state (an account service object, token, URL and user id) to
 * managed code, with every call going through JNI via one shared, cached member table. The static
 * getters call a no-argument Java method and wrap the returned local reference as a managed object
 * or string. The setters turn managed strings into Java local references, pass them in a
 * stack-allocated argument array, and release them in a finally block. The public constructor
 * creates the Java instance only when no handle is already attached.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace ES.Ralbemex.Fidotoandroidlibrary.Api.Impl {
	[global::Android.Runtime.Register ("es/ralbemex/fidotoandroidlibrary/api/impl/CurrentUser", DoNotGenerateAcw=true)]
	public class CurrentUser : global::Java.Lang.Object {

		/// <summary>
		/// Handle of the Java class that _members resolves from the registered JNI class name.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Caches the Java class and the method IDs looked up by the name-plus-signature strings
		/// used as __id in each member below.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private members", Justification = "Field is used to cache ID and re-register for Android runtime")]
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("es/ralbemex/fidotoandroidlibrary/api/impl/CurrentUser", typeof (CurrentUser));

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer says whether this wrapper takes over
		/// ownership of that reference.
		/// </summary>
		protected CurrentUser (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe CurrentUser () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";

			// A handle already set means a Java object is attached to this instance, so creating a
			// second one is skipped.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Start and finish are split so the handle is stored on this wrapper before the Java
			// "()V" constructor body runs in FinishCreateInstance.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			// TransferLocalRef hands the new local reference to this wrapper, which then owns it.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		public static unsafe global::ES.Ralbemex.Fidotoandroidlibrary.Backend.Api.Impl.AccountService AccountService {
			[global::Android.Runtime.Register ("getAccountService", "()Les/ralbemex/fidotoandroidlibrary/backend/api/impl/AccountService;", "")]
			get {
				const string __id = "getAccountService.()Les/ralbemex/fidotoandroidlibrary/backend/api/impl/AccountService;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// The returned local reference is handed to GetObject with TransferLocalRef, so it
				// is not deleted here.
				return global::Java.Lang.Object.GetObject<global::ES.Ralbemex.Fidotoandroidlibrary.Backend.Api.Impl.AccountService> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public static unsafe string CurrentToken {
			[global::Android.Runtime.Register ("getCurrentToken", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getCurrentToken.()Ljava/lang/String;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// GetString builds the managed string from the Java string and takes ownership of
				// the local reference.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public static unsafe string CurrentUrl {
			[global::Android.Runtime.Register ("getCurrentUrl", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getCurrentUrl.()Ljava/lang/String;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public static unsafe string CurrentUserId {
			[global::Android.Runtime.Register ("getCurrentUserId", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getCurrentUserId.()Ljava/lang/String;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			[global::Android.Runtime.Register ("setCurrentUserId", "(Ljava/lang/String;)V", "")]
			set {
				const string __id = "setCurrentUserId.(Ljava/lang/String;)V";
				// NewString yields a JNI local reference; the finally block deletes it even when
				// the Java call throws.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					// One slot, matching the single String parameter in the
					// "(Ljava/lang/String;)V" signature.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.StaticMethods.InvokeVoidMethod (__id, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[global::Android.Runtime.Register ("setCurrentCredentials", "(Ljava/lang/String;Ljava/lang/String;Les/ralbemex/fidotoandroidlibrary/api/impl/RestClient$TokenType;)V", "")]
		public static unsafe void SetCurrentCredentials (string url, string token, global::ES.Ralbemex.Fidotoandroidlibrary.Api.Impl.RestClient.TokenType tokenType)
		{
			const string __id = "setCurrentCredentials.(Ljava/lang/String;Ljava/lang/String;Les/ralbemex/fidotoandroidlibrary/api/impl/RestClient$TokenType;)V";
			IntPtr native_url = JNIEnv.NewString (url);
			IntPtr native_token = JNIEnv.NewString (token);
			try {
				// Three slots, in the order of the Java signature: url, token, then tokenType.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_url);
				__args [1] = new JniArgumentValue (native_token);
				// A null tokenType is passed to Java as a null reference.
				__args [2] = new JniArgumentValue ((tokenType == null) ? IntPtr.Zero : ((global::Java.Lang.Object) tokenType).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_url);
				JNIEnv.DeleteLocalRef (native_token);
				// Keeps the tokenType wrapper reachable until the call returns, so its handle is
				// still valid while Java uses it.
				GC.KeepAlive (tokenType);
			}
		}
	}
}
