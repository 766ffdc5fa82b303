/*
 * Wraps a Java exception class so managed code can construct, throw and inspect it through JNI.
 * All members share one static peer-members object that resolves the Java class and caches method
 * IDs by name plus signature. Each public constructor turns its arguments into JNI values, creates
 * the Java object in two steps and attaches the returned handle to this instance. The Error
 * property reads the Java getError result, while the static handler pair lets Java calls to
 * getError reach a managed override.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Websocket
{
	[global::Android.Runtime.Register("com/melnodex/onboarding/websocket/WebSocketException", DoNotGenerateAcw=true)]
	public class WebSocketException : global::Java.Lang.Exception
	{
		/// <summary>
		/// Single lookup point for the Java class and its constructor and method IDs; every
		/// constructor, the Error getter and the peer properties below read from it, so the class
		/// name string must match the Java class exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/websocket/WebSocketException", typeof (WebSocketException));

		/// <summary>
		/// Cached delegate for Java-to-managed getError calls; stays null until GetGetErrorHandler
		/// first runs.
		/// </summary>
		static Delegate? cb_getError;

		/// <summary>
		/// Raw JNI class handle owned by _members; callers must not delete it.
		/// </summary>
		internal new static nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Overridden so inherited invocation code uses this type's _members, resolving method IDs
		/// against this Java class rather than a base class.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamic access otherwise can break functionality when trimming application code", Justification = "https://github.com/dotnet/android/issues/7675")]
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		/// <summary>
		/// Returns the same class handle as class_ref; together with ThresholdType it tells the
		/// runtime which Java class and managed type this wrapper binds.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override nint ThresholdClass {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Used when an existing Java object gets a managed wrapper; transfer tells whether this
		/// instance takes over the given reference or leaves it with the caller.
		/// </summary>
		protected WebSocketException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.onboarding.websocket']/class[@name='WebSocketException']/constructor[@name='WebSocketException' and count(parameter)=1 and parameter[1][@type='com.melnodex.onboarding.websocket.WebSocketError']]"
		[global::Android.Runtime.Register (".ctor", "(Lcom/melnodex/onboarding/websocket/WebSocketError;)V", "")]
		public unsafe WebSocketException (global::Com.Melnodex.Onboarding.Websocket.WebSocketError? error)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle here means the Java object already exists and this managed peer is
			// only being attached to it, so the constructor must stop rather than create a second
			// Java object.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null error is passed as a Java null reference (IntPtr.Zero).
				__args [0] = new JniArgumentValue ((error == null) ? IntPtr.Zero : ((global::Java.Lang.Object) error).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/melnodex/onboarding/websocket/WebSocketError;)V", GetType (), __args);
				// Ownership of the new local reference moves to this instance before
				// FinishCreateInstance runs the Java constructor body, so the object already has
				// its handle if that constructor calls back into overridden members.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/melnodex/onboarding/websocket/WebSocketError;)V", this, __args);
			} finally {
				// Keeps error's managed wrapper reachable until the JNI call is done; without it
				// the wrapper could be collected and its Java reference released while the raw
				// handle in __args still pointed at it.
				global::System.GC.KeepAlive (error);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.onboarding.websocket']/class[@name='WebSocketException']/constructor[@name='WebSocketException' and count(parameter)=2 and parameter[1][@type='com.melnodex.onboarding.websocket.WebSocketError'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register (".ctor", "(Lcom/melnodex/onboarding/websocket/WebSocketError;Ljava/lang/String;)V", "")]
		public unsafe WebSocketException (global::Com.Melnodex.Onboarding.Websocket.WebSocketError? error, string? message)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// Creates a local JNI string reference for message; the finally block deletes it after
			// both creation steps, whether or not they throw.
			IntPtr native_message = global::Android.Runtime.JNIEnv.NewString (message);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((error == null) ? IntPtr.Zero : ((global::Java.Lang.Object) error).Handle);
				__args [1] = new JniArgumentValue (native_message);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/melnodex/onboarding/websocket/WebSocketError;Ljava/lang/String;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/melnodex/onboarding/websocket/WebSocketError;Ljava/lang/String;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_message);
				global::System.GC.KeepAlive (error);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.onboarding.websocket']/class[@name='WebSocketException']/constructor[@name='WebSocketException' and count(parameter)=3 and parameter[1][@type='com.melnodex.onboarding.websocket.WebSocketError'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.Throwable']]"
		[global::Android.Runtime.Register (".ctor", "(Lcom/melnodex/onboarding/websocket/WebSocketError;Ljava/lang/String;Ljava/lang/Throwable;)V", "")]
		public unsafe WebSocketException (global::Com.Melnodex.Onboarding.Websocket.WebSocketError? error, string? message, global::Java.Lang.Throwable? cause)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_message = global::Android.Runtime.JNIEnv.NewString (message);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((error == null) ? IntPtr.Zero : ((global::Java.Lang.Object) error).Handle);
				__args [1] = new JniArgumentValue (native_message);
				// cause goes through the same null-to-IntPtr.Zero mapping as error.
				__args [2] = new JniArgumentValue ((cause == null) ? IntPtr.Zero : cause.Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/melnodex/onboarding/websocket/WebSocketError;Ljava/lang/String;Ljava/lang/Throwable;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/melnodex/onboarding/websocket/WebSocketError;Ljava/lang/String;Ljava/lang/Throwable;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_message);
				global::System.GC.KeepAlive (error);
				// Both wrappers are kept alive because both of their raw handles were placed in
				// __args.
				global::System.GC.KeepAlive (cause);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.onboarding.websocket']/class[@name='WebSocketException']/constructor[@name='WebSocketException' and count(parameter)=2 and parameter[1][@type='com.melnodex.onboarding.websocket.WebSocketError'] and parameter[2][@type='java.lang.Throwable']]"
		[global::Android.Runtime.Register (".ctor", "(Lcom/melnodex/onboarding/websocket/WebSocketError;Ljava/lang/Throwable;)V", "")]
		public unsafe WebSocketException (global::Com.Melnodex.Onboarding.Websocket.WebSocketError? error, global::Java.Lang.Throwable? cause)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Same two-step creation as the other constructors, with no string to free because
				// neither argument needs a new local reference.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((error == null) ? IntPtr.Zero : ((global::Java.Lang.Object) error).Handle);
				__args [1] = new JniArgumentValue ((cause == null) ? IntPtr.Zero : cause.Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/melnodex/onboarding/websocket/WebSocketError;Ljava/lang/Throwable;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/melnodex/onboarding/websocket/WebSocketError;Ljava/lang/Throwable;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (error);
				global::System.GC.KeepAlive (cause);
			}
		}

		/// <summary>
		/// Creates the delegate on first use and reuses it afterward; this method's name appears in
		/// the Register attribute on Error, which is how the runtime finds it when binding Java's
		/// getError to a managed subclass.
		/// </summary>
		static Delegate GetGetErrorHandler ()
		{
			if (cb_getError == null)
				cb_getError = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetError);
			return cb_getError;
		}

		static nint n_GetError (nint jnienv, nint native__this)
		{
			// Finds the managed object behind the Java this without taking over its reference,
			// which stays owned by the Java caller.
			global::Com.Melnodex.Onboarding.Websocket.WebSocketException __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketException> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Reads Error virtually, so a managed override supplies the value, and returns it as a
			// new local reference for Java to receive.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.Error);
		}

		public virtual unsafe global::Com.Melnodex.Onboarding.Websocket.WebSocketError Error {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.websocket']/class[@name='WebSocketException']/method[@name='getError' and count(parameter)=0]"
			[Register ("getError", "()Lcom/melnodex/onboarding/websocket/WebSocketError;", "GetGetErrorHandler")]
			get {
				const string __id = "getError.()Lcom/melnodex/onboarding/websocket/WebSocketError;";
				// Calls getError on the Java object with virtual dispatch and takes ownership of
				// the returned local reference while wrapping it in a managed object.
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketError> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

	}
}
