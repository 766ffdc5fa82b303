/*
 * Lets managed code call a Java object that implements the websocket listener interface, and sends
 * Java calls on that interface back to a managed implementation. Going to Java, each public method
 * looks up a JNI method ID on the object's runtime class the first time it runs. It then packs its
 * arguments into a stack-allocated JValue array, with a null object sent as a zero handle, and
 * makes a void call. Byte arrays, strings, maps and lists first become Java local references, and
 * these are freed or copied back after the call. Coming from Java, each static n_ method wraps the
 * incoming handles without taking ownership and forwards them to the managed listener; a matching
 * static getter builds its delegate once and caches it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Android.Runtime;

namespace Com.Melnodex.Onboarding.Websocket {
	/// <summary>
	/// Binds this class to the named Java type. DoNotGenerateAcw asks the build not to emit a Java
	/// wrapper class for it, because the Java type it wraps already exists.
	/// </summary>
	[global::Android.Runtime.Register ("com/melnodex/onboarding/websocket/WebSocketListener", DoNotGenerateAcw=true)]
	internal class IWebSocketListenerInvoker : global::Java.Lang.Object, global::Com.Melnodex.Onboarding.Websocket.IWebSocketListener {

		/// <summary>
		/// Peer-member table shared by all instances. It ties the Java type name to this managed
		/// type and supplies both the interface class handle and the managed peer type.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/websocket/WebSocketListener", typeof (IWebSocketListenerInvoker));

		/// <summary>
		/// Handle of the listener interface class, as opposed to class_ref, which holds the
		/// concrete runtime class of one instance. Only Validate reads it, to check an incoming
		/// handle before the instance is built.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Exposes the shared peer-member table to the base object. The attributes hide it from the
		/// debugger and from editor completion, because it only serves the bridging plumbing.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Returns the per-instance runtime class, not the interface class. After Dispose has
		/// cleared class_ref this returns zero.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Reports the managed type that the shared peer members were created for, taken from the
		/// same table as JniPeerMembers.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to this object's runtime Java class. The constructor creates it,
		/// Dispose deletes it and resets it to zero, and every method-ID lookup in this class reads
		/// it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Hides the base static GetObject so callers get the listener interface type directly. The
		/// transfer flag tells the wrapper whether it now owns the handle or must leave it to the
		/// caller.
		/// </summary>
		public static new Com.Melnodex.Onboarding.Websocket.IWebSocketListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Websocket.IWebSocketListener> (handle, transfer);
		}

		/// <summary>
		/// Used as the base-constructor argument, so it runs before the base class stores the
		/// handle. A handle whose object does not implement the listener interface is rejected
		/// before any wrapper state exists.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			// The error message names the object's actual Java class and the expected interface
			// name. This gives a caller a readable cast error instead of a later failure inside a
			// JNI call.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.melnodex.onboarding.websocket.WebSocketListener"));
			return handle;
		}

		/// <summary>
		/// Releases the class reference before handing off to the base Dispose, so the global
		/// reference does not outlive the wrapper.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			// The zero check makes a repeated Dispose harmless: the second call finds zero and
			// deletes nothing.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			// Resetting to zero marks the reference as released. The next lookup that needs the
			// class then sees zero rather than a deleted handle.
			this.class_ref = IntPtr.Zero;
			// Base disposal runs last, after this class's own reference has been cleaned up.
			base.Dispose (disposing);
		}

		/// <summary>
		/// Builds a wrapper around an existing Java listener object. Validate checks the type
		/// first, then the body records the object's concrete class for later method lookups.
		/// </summary>
		public IWebSocketListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference to the concrete class of the wrapped
			// object, which may be any class that implements the interface.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			// A local reference is only valid in the current JNI frame, so it is promoted to a
			// global one that can be reused across calls and threads.
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			// With the global reference in hand, the local one is freed at once so it does not use
			// up a slot in the local reference table.
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Static cache for the Java-to-managed handleCallbackError delegate. A static field gives
		/// one delegate for all listeners and keeps it reachable while native code may still call
		/// it.
		/// </summary>
		static Delegate cb_handleCallbackError_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_lang_Throwable_;
		/// <summary>
		/// Creates the wrapper delegate the first time it is asked for and returns the cached one
		/// afterwards. CreateDelegate wraps the n_ method so that it can be entered from a JNI
		/// call.
		/// </summary>
		static Delegate GetHandleCallbackError_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_lang_Throwable_Handler ()
		{
			if (cb_handleCallbackError_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_lang_Throwable_ == null)
				cb_handleCallbackError_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_lang_Throwable_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_V (n_HandleCallbackError_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_lang_Throwable_));
			return cb_handleCallbackError_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_lang_Throwable_;
		}

		/// <summary>
		/// Runs when Java calls handleCallbackError on a listener that has a managed
		/// implementation. It resolves the managed target from native__this, wraps the websocket
		/// and Throwable handles, and forwards both.
		/// </summary>
		static void n_HandleCallbackError_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_lang_Throwable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_cause)
		{
			// DoNotTransfer leaves ownership of the incoming reference with the Java caller, so
			// the wrapper never deletes it.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.IWebSocketListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket> (native_websocket, JniHandleOwnership.DoNotTransfer);
			var cause = global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable> (native_cause, JniHandleOwnership.DoNotTransfer);
			// The cause is passed as a plain Java Throwable here, unlike the other error callbacks
			// below, which take a WebSocketException.
			__this.HandleCallbackError (websocket, cause);
		}

		/// <summary>
		/// Per-instance cache of the Java method ID, zero until the first call. It is kept per
		/// instance because it is resolved against this instance's class_ref.
		/// </summary>
		IntPtr id_handleCallbackError_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_lang_Throwable_;
		/// <summary>
		/// Forwards a callback error to the wrapped Java listener. Either argument may be null.
		/// </summary>
		public unsafe void HandleCallbackError (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Java.Lang.Throwable cause)
		{
			// Resolves the method by name and JNI signature (WebSocket, Throwable) returning void.
			// It runs once per instance, and later calls reuse the cached ID.
			if (id_handleCallbackError_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_lang_Throwable_ == IntPtr.Zero)
				id_handleCallbackError_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_lang_Throwable_ = JNIEnv.GetMethodID (class_ref, "handleCallbackError", "(Lcom/melnodex/onboarding/websocket/WebSocket;Ljava/lang/Throwable;)V");
			// One slot per Java parameter. The slots live on the stack, so nothing needs freeing
			// once the call returns.
			JValue* __args = stackalloc JValue [2];
			// A null managed argument becomes a zero handle, which Java receives as null.
			// Otherwise the wrapper's existing handle is passed without adding a new reference.
			__args [0] = new JValue ((websocket == null) ? IntPtr.Zero : ((global::Java.Lang.Object) websocket).Handle);
			__args [1] = new JValue ((cause == null) ? IntPtr.Zero : ((global::Java.Lang.Throwable) cause).Handle);
			// Invokes the Java method on this wrapper's own handle. The call's result type is
			// void, matching the signature looked up above.
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_handleCallbackError_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_lang_Throwable_, __args);
		}

		/// <summary>
		/// Cached delegate for onBinaryFrame arriving from Java. It follows the same build-once
		/// rule as the other handler caches.
		/// </summary>
		static Delegate cb_onBinaryFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
		/// <summary>
		/// Returns the onBinaryFrame entry point and creates its wrapper only on the first request.
		/// </summary>
		static Delegate GetOnBinaryFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Handler ()
		{
			if (cb_onBinaryFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ == null)
				cb_onBinaryFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_V (n_OnBinaryFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_));
			return cb_onBinaryFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
		}

		/// <summary>
		/// Entry from Java for onBinaryFrame. Both the socket and the frame are wrapped as borrowed
		/// references before the managed listener sees them.
		/// </summary>
		static void n_OnBinaryFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ (IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_frame)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.IWebSocketListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket> (native_websocket, JniHandleOwnership.DoNotTransfer);
			// The frame handle is wrapped as a WebSocketFrame peer. Ownership of the Java
			// reference stays with the caller.
			var frame = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame> (native_frame, JniHandleOwnership.DoNotTransfer);
			__this.OnBinaryFrame (websocket, frame);
		}

		/// <summary>
		/// Method ID for onBinaryFrame on this instance's runtime class. It stays zero until the
		/// first OnBinaryFrame call.
		/// </summary>
		IntPtr id_onBinaryFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
		/// <summary>
		/// Passes a binary frame to the Java listener. It takes two object arguments and returns
		/// nothing.
		/// </summary>
		public unsafe void OnBinaryFrame (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame frame)
		{
			// The JNI signature lists both parameter types, so the lookup finds only the
			// two-argument onBinaryFrame on the class.
			if (id_onBinaryFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ == IntPtr.Zero)
				id_onBinaryFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ = JNIEnv.GetMethodID (class_ref, "onBinaryFrame", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue ((websocket == null) ? IntPtr.Zero : ((global::Java.Lang.Object) websocket).Handle);
			// The frame is handed over through the handle its wrapper already holds. A null frame
			// reaches Java as null.
			__args [1] = new JValue ((frame == null) ? IntPtr.Zero : ((global::Java.Lang.Object) frame).Handle);
			// The call is made on this wrapper's Java object, so Java dispatches to whatever class
			// implements the interface.
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onBinaryFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_, __args);
		}

		/// <summary>
		/// Cached delegate for onBinaryMessage coming from Java. The byte array parameter is what
		/// sets this path apart from the frame callbacks.
		/// </summary>
		static Delegate cb_onBinaryMessage_Lcom_melnodex_onboarding_websocket_WebSocket_arrayB;
		/// <summary>
		/// Hands out the onBinaryMessage entry point and creates its wrapper only once.
		/// </summary>
		static Delegate GetOnBinaryMessage_Lcom_melnodex_onboarding_websocket_WebSocket_arrayBHandler ()
		{
			if (cb_onBinaryMessage_Lcom_melnodex_onboarding_websocket_WebSocket_arrayB == null)
				cb_onBinaryMessage_Lcom_melnodex_onboarding_websocket_WebSocket_arrayB = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_V (n_OnBinaryMessage_Lcom_melnodex_onboarding_websocket_WebSocket_arrayB));
			return cb_onBinaryMessage_Lcom_melnodex_onboarding_websocket_WebSocket_arrayB;
		}

		/// <summary>
		/// Entry from Java for onBinaryMessage. The Java byte array is copied into a managed
		/// byte[], the listener runs, and any changes are written back.
		/// </summary>
		static void n_OnBinaryMessage_Lcom_melnodex_onboarding_websocket_WebSocket_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_binary)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.IWebSocketListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket> (native_websocket, JniHandleOwnership.DoNotTransfer);
			// GetArray copies the Java array's contents into a new managed array, so the listener
			// works on a copy and not on Java memory.
			var binary = (byte[]) JNIEnv.GetArray (native_binary, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.OnBinaryMessage (websocket, binary);
			// Copies the managed array back into the Java array after the listener returns, so
			// Java sees its edits. For example, if Java passes {1, 2, 3} and the listener sets
			// element 0 to 9, Java ends up with {9, 2, 3}. The step is skipped when no array came
			// in.
			if (binary != null)
				JNIEnv.CopyArray (binary, native_binary);
		}

		/// <summary>
		/// Method ID cache for onBinaryMessage, resolved against this instance's class on first
		/// use.
		/// </summary>
		IntPtr id_onBinaryMessage_Lcom_melnodex_onboarding_websocket_WebSocket_arrayB;
		/// <summary>
		/// Sends a binary message to the Java listener as a Java byte array. Any changes Java makes
		/// to the array are then copied back into the caller's managed array.
		/// </summary>
		public unsafe void OnBinaryMessage (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, byte[] binary)
		{
			if (id_onBinaryMessage_Lcom_melnodex_onboarding_websocket_WebSocket_arrayB == IntPtr.Zero)
				id_onBinaryMessage_Lcom_melnodex_onboarding_websocket_WebSocket_arrayB = JNIEnv.GetMethodID (class_ref, "onBinaryMessage", "(Lcom/melnodex/onboarding/websocket/WebSocket;[B)V");
			// NewArray builds a Java byte array from the managed one and returns a local reference
			// that this method must release.
			IntPtr native_binary = JNIEnv.NewArray (binary);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue ((websocket == null) ? IntPtr.Zero : ((global::Java.Lang.Object) websocket).Handle);
			// The array argument is the freshly made local reference, not a handle from an
			// existing wrapper.
			__args [1] = new JValue (native_binary);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onBinaryMessage_Lcom_melnodex_onboarding_websocket_WebSocket_arrayB, __args);
			// Only runs for a non-null array. It copies the Java array back into the managed one,
			// for example {1, 2, 3} changed by Java to {1, 2, 7} leaves the caller's array as {1,
			// 2, 7}. It then frees the local reference, and with a null array nothing is copied or
			// freed.
			if (binary != null) {
				JNIEnv.CopyArray (native_binary, binary);
				JNIEnv.DeleteLocalRef (native_binary);
			}
		}

		/// <summary>
		/// Cached delegate for onCloseFrame coming from Java, kept in a static field like the
		/// others.
		/// </summary>
		static Delegate cb_onCloseFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
		/// <summary>
		/// Returns the onCloseFrame entry point, building its wrapper on the first request only.
		/// </summary>
		static Delegate GetOnCloseFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Handler ()
		{
			if (cb_onCloseFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ == null)
				cb_onCloseFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_V (n_OnCloseFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_));
			return cb_onCloseFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
		}

		/// <summary>
		/// Entry from Java when a close frame is reported. The socket and frame handles are
		/// borrowed, wrapped and forwarded to the managed listener.
		/// </summary>
		static void n_OnCloseFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ (IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_frame)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.IWebSocketListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket> (native_websocket, JniHandleOwnership.DoNotTransfer);
			// The close frame arrives as an ordinary WebSocketFrame peer. No ownership of the Java
			// reference passes to the wrapper.
			var frame = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame> (native_frame, JniHandleOwnership.DoNotTransfer);
			__this.OnCloseFrame (websocket, frame);
		}

		/// <summary>
		/// Per-instance ID for onCloseFrame, zero until the first forward.
		/// </summary>
		IntPtr id_onCloseFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
		/// <summary>
		/// Tells the Java listener that a close frame was seen. It shares its argument packing with
		/// the other frame callbacks.
		/// </summary>
		public unsafe void OnCloseFrame (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame frame)
		{
			// Resolves onCloseFrame with its (WebSocket, WebSocketFrame) signature on the first
			// call only.
			if (id_onCloseFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ == IntPtr.Zero)
				id_onCloseFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ = JNIEnv.GetMethodID (class_ref, "onCloseFrame", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue ((websocket == null) ? IntPtr.Zero : ((global::Java.Lang.Object) websocket).Handle);
			// A null close frame is sent to Java as a zero handle.
			__args [1] = new JValue ((frame == null) ? IntPtr.Zero : ((global::Java.Lang.Object) frame).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onCloseFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_, __args);
		}

		/// <summary>
		/// Cached delegate for onConnectError coming from Java.
		/// </summary>
		static Delegate cb_onConnectError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_;
		/// <summary>
		/// Hands out the onConnectError entry point and creates its wrapper once.
		/// </summary>
		static Delegate GetOnConnectError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Handler ()
		{
			if (cb_onConnectError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_ == null)
				cb_onConnectError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_V (n_OnConnectError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_));
			return cb_onConnectError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_;
		}

		/// <summary>
		/// Entry from Java when connecting fails. The cause is wrapped as a WebSocketException
		/// peer, a more specific type than the one handleCallbackError receives.
		/// </summary>
		static void n_OnConnectError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_ (IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_cause)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.IWebSocketListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket> (native_websocket, JniHandleOwnership.DoNotTransfer);
			// The exception reference stays owned by Java, because the wrapper is created with
			// DoNotTransfer.
			var cause = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketException> (native_cause, JniHandleOwnership.DoNotTransfer);
			__this.OnConnectError (websocket, cause);
		}

		/// <summary>
		/// ID cache for onConnectError on this object's runtime class.
		/// </summary>
		IntPtr id_onConnectError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_;
		/// <summary>
		/// Reports a connection failure to the Java listener.
		/// </summary>
		public unsafe void OnConnectError (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.WebSocketException cause)
		{
			// The signature names WebSocketException as the second parameter, so only that
			// overload of onConnectError matches.
			if (id_onConnectError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_ == IntPtr.Zero)
				id_onConnectError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_ = JNIEnv.GetMethodID (class_ref, "onConnectError", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketException;)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue ((websocket == null) ? IntPtr.Zero : ((global::Java.Lang.Object) websocket).Handle);
			// The cast to Throwable only compiles because WebSocketException derives from it. It
			// reaches the same Handle every Java peer exposes.
			__args [1] = new JValue ((cause == null) ? IntPtr.Zero : ((global::Java.Lang.Throwable) cause).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onConnectError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_, __args);
		}

		/// <summary>
		/// Cached delegate for onConnected coming from Java.
		/// </summary>
		static Delegate cb_onConnected_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_util_Map_;
		/// <summary>
		/// Returns the onConnected entry point, building its wrapper once.
		/// </summary>
		static Delegate GetOnConnected_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_util_Map_Handler ()
		{
			if (cb_onConnected_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_util_Map_ == null)
				cb_onConnected_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_V (n_OnConnected_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_util_Map_));
			return cb_onConnected_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_util_Map_;
		}

		/// <summary>
		/// Entry from Java after a connection is made. The Java Map of headers is presented to the
		/// managed listener as a dictionary.
		/// </summary>
		static void n_OnConnected_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_headers)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.IWebSocketListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket> (native_websocket, JniHandleOwnership.DoNotTransfer);
			// FromJniHandle wraps the Java Map as a dictionary from string keys to lists of
			// strings, matching the managed interface's parameter type. The reference stays owned
			// by the caller.
			var headers = global::Android.Runtime.JavaDictionary<string, global::System.Collections.Generic.IList<string>>.FromJniHandle (native_headers, JniHandleOwnership.DoNotTransfer);
			__this.OnConnected (websocket, headers);
		}

		/// <summary>
		/// ID cache for onConnected, looked up on first use against class_ref.
		/// </summary>
		IntPtr id_onConnected_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_util_Map_;
		/// <summary>
		/// Passes the connection headers to the Java listener as a Java Map.
		/// </summary>
		public unsafe void OnConnected (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::System.Collections.Generic.IDictionary<string, global::System.Collections.Generic.IList<string>> headers)
		{
			if (id_onConnected_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_util_Map_ == IntPtr.Zero)
				id_onConnected_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_util_Map_ = JNIEnv.GetMethodID (class_ref, "onConnected", "(Lcom/melnodex/onboarding/websocket/WebSocket;Ljava/util/Map;)V");
			// ToLocalJniHandle produces a Java Map local reference for the dictionary. This method
			// owns that reference and releases it below.
			IntPtr native_headers = global::Android.Runtime.JavaDictionary<string, global::System.Collections.Generic.IList<string>>.ToLocalJniHandle (headers);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue ((websocket == null) ? IntPtr.Zero : ((global::Java.Lang.Object) websocket).Handle);
			// The Map goes in as the new local reference, not through any existing wrapper handle.
			__args [1] = new JValue (native_headers);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onConnected_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_util_Map_, __args);
			// Frees the Map's local reference once Java has returned. This keeps repeated calls on
			// one thread from filling the local reference table.
			JNIEnv.DeleteLocalRef (native_headers);
		}

		/// <summary>
		/// Cached delegate for onContinuationFrame coming from Java.
		/// </summary>
		static Delegate cb_onContinuationFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
		/// <summary>
		/// Returns the onContinuationFrame entry point and creates its wrapper once.
		/// </summary>
		static Delegate GetOnContinuationFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Handler ()
		{
			if (cb_onContinuationFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ == null)
				cb_onContinuationFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_V (n_OnContinuationFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_));
			return cb_onContinuationFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
		}

		/// <summary>
		/// Entry from Java for a continuation frame. It wraps both handles without taking ownership
		/// and forwards them.
		/// </summary>
		static void n_OnContinuationFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ (IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_frame)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.IWebSocketListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket> (native_websocket, JniHandleOwnership.DoNotTransfer);
			// The continuation frame uses the same WebSocketFrame peer type as the other frame
			// callbacks.
			var frame = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame> (native_frame, JniHandleOwnership.DoNotTransfer);
			__this.OnContinuationFrame (websocket, frame);
		}

		/// <summary>
		/// ID cache for onContinuationFrame, zero until used.
		/// </summary>
		IntPtr id_onContinuationFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
		/// <summary>
		/// Forwards a continuation frame to the Java listener.
		/// </summary>
		public unsafe void OnContinuationFrame (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame frame)
		{
			// Looks up onContinuationFrame with the two-object signature on the first call only.
			if (id_onContinuationFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ == IntPtr.Zero)
				id_onContinuationFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ = JNIEnv.GetMethodID (class_ref, "onContinuationFrame", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue ((websocket == null) ? IntPtr.Zero : ((global::Java.Lang.Object) websocket).Handle);
			// A null frame is sent as a zero handle.
			__args [1] = new JValue ((frame == null) ? IntPtr.Zero : ((global::Java.Lang.Object) frame).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onContinuationFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_, __args);
		}

		/// <summary>
		/// Cached delegate for onDisconnected coming from Java. It is the only callback here that
		/// carries a primitive argument.
		/// </summary>
		static Delegate cb_onDisconnected_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Z;
		/// <summary>
		/// Builds the onDisconnected delegate once. It uses a different marshal delegate type from
		/// the others, because the callback takes three object handles plus a bool.
		/// </summary>
		static Delegate GetOnDisconnected_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ZHandler ()
		{
			if (cb_onDisconnected_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Z == null)
				cb_onDisconnected_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLLLZ_V (n_OnDisconnected_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Z));
			return cb_onDisconnected_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Z;
		}

		/// <summary>
		/// Entry from Java on disconnect. closedByServer arrives as a plain bool, and each frame
		/// handle is wrapped separately.
		/// </summary>
		static void n_OnDisconnected_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_serverCloseFrame, IntPtr native_clientCloseFrame, bool closedByServer)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.IWebSocketListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket> (native_websocket, JniHandleOwnership.DoNotTransfer);
			// Either close frame may be absent, in which case the handle is zero and no peer
			// object is formed for it.
			var serverCloseFrame = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame> (native_serverCloseFrame, JniHandleOwnership.DoNotTransfer);
			var clientCloseFrame = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame> (native_clientCloseFrame, JniHandleOwnership.DoNotTransfer);
			// The two frames keep their order, server then client, when forwarded to the managed
			// listener.
			__this.OnDisconnected (websocket, serverCloseFrame, clientCloseFrame, closedByServer);
		}

		/// <summary>
		/// ID cache for onDisconnected on this instance's runtime class.
		/// </summary>
		IntPtr id_onDisconnected_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Z;
		/// <summary>
		/// Reports a disconnect to the Java listener, with both close frames and whether the server
		/// closed first.
		/// </summary>
		public unsafe void OnDisconnected (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame serverCloseFrame, global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame clientCloseFrame, bool closedByServer)
		{
			// The signature ends in Z, the JNI code for a boolean, after the two WebSocketFrame
			// parameters.
			if (id_onDisconnected_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Z == IntPtr.Zero)
				id_onDisconnected_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Z = JNIEnv.GetMethodID (class_ref, "onDisconnected", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketFrame;Lcom/melnodex/onboarding/websocket/WebSocketFrame;Z)V");
			// Four slots: the socket, the server frame, the client frame and the flag.
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue ((websocket == null) ? IntPtr.Zero : ((global::Java.Lang.Object) websocket).Handle);
			__args [1] = new JValue ((serverCloseFrame == null) ? IntPtr.Zero : ((global::Java.Lang.Object) serverCloseFrame).Handle);
			__args [2] = new JValue ((clientCloseFrame == null) ? IntPtr.Zero : ((global::Java.Lang.Object) clientCloseFrame).Handle);
			// The bool goes straight into a JValue as a Java boolean, with no handle or reference
			// involved.
			__args [3] = new JValue (closedByServer);
			// The method ID and the four packed arguments are passed together, so the slot order
			// must match the signature order.
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onDisconnected_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Z, __args);
		}

		/// <summary>
		/// Cached delegate for onError coming from Java.
		/// </summary>
		static Delegate cb_onError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_;
		/// <summary>
		/// Returns the onError entry point, building its wrapper once.
		/// </summary>
		static Delegate GetOnError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Handler ()
		{
			if (cb_onError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_ == null)
				cb_onError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_V (n_OnError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_));
			return cb_onError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_;
		}

		/// <summary>
		/// Entry from Java for a general error. The cause handle is wrapped as a WebSocketException
		/// peer.
		/// </summary>
		static void n_OnError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_ (IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_cause)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.IWebSocketListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket> (native_websocket, JniHandleOwnership.DoNotTransfer);
			// The cause is borrowed, so the managed listener must not dispose the Java reference
			// it did not receive.
			var cause = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketException> (native_cause, JniHandleOwnership.DoNotTransfer);
			__this.OnError (websocket, cause);
		}

		/// <summary>
		/// ID cache for onError, resolved once per instance.
		/// </summary>
		IntPtr id_onError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_;
		/// <summary>
		/// Passes a general error to the Java listener.
		/// </summary>
		public unsafe void OnError (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.WebSocketException cause)
		{
			// Resolves onError with its (WebSocket, WebSocketException) signature.
			if (id_onError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_ == IntPtr.Zero)
				id_onError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_ = JNIEnv.GetMethodID (class_ref, "onError", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketException;)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue ((websocket == null) ? IntPtr.Zero : ((global::Java.Lang.Object) websocket).Handle);
			// The exception goes through its Throwable handle; a null cause reaches Java as null.
			__args [1] = new JValue ((cause == null) ? IntPtr.Zero : ((global::Java.Lang.Throwable) cause).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_, __args);
		}

		/// <summary>
		/// Cached delegate for onFrame coming from Java.
		/// </summary>
		static Delegate cb_onFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
		/// <summary>
		/// Returns the onFrame entry point and creates its wrapper on the first request.
		/// </summary>
		static Delegate GetOnFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Handler ()
		{
			if (cb_onFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ == null)
				cb_onFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_V (n_OnFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_));
			return cb_onFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
		}

		/// <summary>
		/// Entry from Java for any frame. Both arguments are wrapped as borrowed peers before the
		/// call is forwarded.
		/// </summary>
		static void n_OnFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ (IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_frame)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.IWebSocketListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket> (native_websocket, JniHandleOwnership.DoNotTransfer);
			var frame = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame> (native_frame, JniHandleOwnership.DoNotTransfer);
			// The forward is a plain interface call, so the managed implementation decides what to
			// do with the frame.
			__this.OnFrame (websocket, frame);
		}

		/// <summary>
		/// ID cache for onFrame on this object's class.
		/// </summary>
		IntPtr id_onFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
		/// <summary>
		/// Passes a frame to the Java listener. Its argument packing is the same as the other
		/// two-argument frame callbacks.
		/// </summary>
		public unsafe void OnFrame (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame frame)
		{
			// Looks up onFrame by its two-object signature on the first call only.
			if (id_onFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ == IntPtr.Zero)
				id_onFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ = JNIEnv.GetMethodID (class_ref, "onFrame", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue ((websocket == null) ? IntPtr.Zero : ((global::Java.Lang.Object) websocket).Handle);
			// The frame is passed through its existing handle, or as a zero handle when null.
			__args [1] = new JValue ((frame == null) ? IntPtr.Zero : ((global::Java.Lang.Object) frame).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_, __args);
		}

		/// <summary>
		/// Cached delegate for onFrameError coming from Java.
		/// </summary>
		static Delegate cb_onFrameError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
		/// <summary>
		/// Builds the onFrameError delegate once, using the marshal type for three object handles.
		/// </summary>
		static Delegate GetOnFrameError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Handler ()
		{
			if (cb_onFrameError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ == null)
				cb_onFrameError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLLL_V (n_OnFrameError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Lcom_melnodex_onboarding_websocket_WebSocketFrame_));
			return cb_onFrameError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
		}

		/// <summary>
		/// Entry from Java when a frame fails. It wraps the socket, the cause and the frame, in
		/// that order.
		/// </summary>
		static void n_OnFrameError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ (IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_cause, IntPtr native_frame)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.IWebSocketListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket> (native_websocket, JniHandleOwnership.DoNotTransfer);
			var cause = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketException> (native_cause, JniHandleOwnership.DoNotTransfer);
			// The frame comes after the cause in both the Java and the managed parameter lists.
			var frame = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame> (native_frame, JniHandleOwnership.DoNotTransfer);
			__this.OnFrameError (websocket, cause, frame);
		}

		/// <summary>
		/// ID cache for onFrameError, zero until first use.
		/// </summary>
		IntPtr id_onFrameError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
		/// <summary>
		/// Reports a frame error to the Java listener with both the exception and the frame
		/// involved.
		/// </summary>
		public unsafe void OnFrameError (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.WebSocketException cause, global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame frame)
		{
			// The signature has three parameters, so the two-argument callbacks' cached IDs cannot
			// be reused here.
			if (id_onFrameError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ == IntPtr.Zero)
				id_onFrameError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ = JNIEnv.GetMethodID (class_ref, "onFrameError", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketException;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V");
			// Three slots, one for each Java parameter.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue ((websocket == null) ? IntPtr.Zero : ((global::Java.Lang.Object) websocket).Handle);
			// The exception is passed through its Throwable handle.
			__args [1] = new JValue ((cause == null) ? IntPtr.Zero : ((global::Java.Lang.Throwable) cause).Handle);
			// The frame takes the last slot, matching its place in the signature.
			__args [2] = new JValue ((frame == null) ? IntPtr.Zero : ((global::Java.Lang.Object) frame).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onFrameError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Lcom_melnodex_onboarding_websocket_WebSocketFrame_, __args);
		}

		/// <summary>
		/// Cached delegate for onFrameSent coming from Java.
		/// </summary>
		static Delegate cb_onFrameSent_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
		/// <summary>
		/// Returns the onFrameSent entry point, building its wrapper once.
		/// </summary>
		static Delegate GetOnFrameSent_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Handler ()
		{
			if (cb_onFrameSent_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ == null)
				cb_onFrameSent_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_V (n_OnFrameSent_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_));
			return cb_onFrameSent_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
		}

		/// <summary>
		/// Entry from Java after a frame has been sent. Both handles are borrowed and forwarded.
		/// </summary>
		static void n_OnFrameSent_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ (IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_frame)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.IWebSocketListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket> (native_websocket, JniHandleOwnership.DoNotTransfer);
			var frame = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame> (native_frame, JniHandleOwnership.DoNotTransfer);
			// Forwards the socket and the sent frame to the managed listener.
			__this.OnFrameSent (websocket, frame);
		}

		/// <summary>
		/// ID cache for onFrameSent on this object's runtime class.
		/// </summary>
		IntPtr id_onFrameSent_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
		/// <summary>
		/// Tells the Java listener that a frame was sent.
		/// </summary>
		public unsafe void OnFrameSent (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame frame)
		{
			// Resolves onFrameSent with its two-object signature on the first call.
			if (id_onFrameSent_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ == IntPtr.Zero)
				id_onFrameSent_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ = JNIEnv.GetMethodID (class_ref, "onFrameSent", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue ((websocket == null) ? IntPtr.Zero : ((global::Java.Lang.Object) websocket).Handle);
			// A null frame is passed as a zero handle.
			__args [1] = new JValue ((frame == null) ? IntPtr.Zero : ((global::Java.Lang.Object) frame).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onFrameSent_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_, __args);
		}

		/// <summary>
		/// Cached delegate for onFrameUnsent coming from Java.
		/// </summary>
		static Delegate cb_onFrameUnsent_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
		/// <summary>
		/// Returns the onFrameUnsent entry point and creates it once.
		/// </summary>
		static Delegate GetOnFrameUnsent_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Handler ()
		{
			if (cb_onFrameUnsent_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ == null)
				cb_onFrameUnsent_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_V (n_OnFrameUnsent_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_));
			return cb_onFrameUnsent_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
		}

		/// <summary>
		/// Entry from Java for a frame that was not sent. Its wrapping follows the same pattern as
		/// onFrameSent.
		/// </summary>
		static void n_OnFrameUnsent_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ (IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_frame)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.IWebSocketListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket> (native_websocket, JniHandleOwnership.DoNotTransfer);
			var frame = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame> (native_frame, JniHandleOwnership.DoNotTransfer);
			// Forwards the unsent frame to the managed listener.
			__this.OnFrameUnsent (websocket, frame);
		}

		/// <summary>
		/// ID cache for onFrameUnsent, zero until the first call.
		/// </summary>
		IntPtr id_onFrameUnsent_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
		/// <summary>
		/// Tells the Java listener that a frame was not sent.
		/// </summary>
		public unsafe void OnFrameUnsent (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame frame)
		{
			// Resolves onFrameUnsent with its two-object signature on first use.
			if (id_onFrameUnsent_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ == IntPtr.Zero)
				id_onFrameUnsent_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ = JNIEnv.GetMethodID (class_ref, "onFrameUnsent", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue ((websocket == null) ? IntPtr.Zero : ((global::Java.Lang.Object) websocket).Handle);
			// A null frame becomes a zero handle.
			__args [1] = new JValue ((frame == null) ? IntPtr.Zero : ((global::Java.Lang.Object) frame).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onFrameUnsent_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_, __args);
		}

		/// <summary>
		/// Cached delegate for onMessageDecompressionError coming from Java.
		/// </summary>
		static Delegate cb_onMessageDecompressionError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_arrayB;
		/// <summary>
		/// Builds the onMessageDecompressionError delegate once, with the three-handle marshal type
		/// because the byte array also arrives as a handle.
		/// </summary>
		static Delegate GetOnMessageDecompressionError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_arrayBHandler ()
		{
			if (cb_onMessageDecompressionError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_arrayB == null)
				cb_onMessageDecompressionError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_arrayB = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLLL_V (n_OnMessageDecompressionError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_arrayB));
			return cb_onMessageDecompressionError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_arrayB;
		}

		/// <summary>
		/// Entry from Java when decompression fails. The compressed bytes are copied into a managed
		/// array, given to the listener, then copied back.
		/// </summary>
		static void n_OnMessageDecompressionError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_cause, IntPtr native_compressed)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.IWebSocketListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket> (native_websocket, JniHandleOwnership.DoNotTransfer);
			var cause = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketException> (native_cause, JniHandleOwnership.DoNotTransfer);
			// The Java byte array is copied into a new managed byte[], so the listener works on a
			// copy.
			var compressed = (byte[]) JNIEnv.GetArray (native_compressed, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.OnMessageDecompressionError (websocket, cause, compressed);
			// Writes any changes the listener made to the managed copy back into the Java array.
			// If the listener zeroes every byte of a 4-byte array, Java's array also becomes all
			// zeroes. Nothing is copied when no array came in.
			if (compressed != null)
				JNIEnv.CopyArray (compressed, native_compressed);
		}

		/// <summary>
		/// ID cache for onMessageDecompressionError, resolved once against class_ref.
		/// </summary>
		IntPtr id_onMessageDecompressionError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_arrayB;
		/// <summary>
		/// Reports a decompression failure to the Java listener, along with the compressed bytes.
		/// Java's changes to those bytes flow back into the caller's array.
		/// </summary>
		public unsafe void OnMessageDecompressionError (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.WebSocketException cause, byte[] compressed)
		{
			// The signature ends with [B after the exception type, which identifies this method.
			if (id_onMessageDecompressionError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_arrayB == IntPtr.Zero)
				id_onMessageDecompressionError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_arrayB = JNIEnv.GetMethodID (class_ref, "onMessageDecompressionError", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketException;[B)V");
			// Makes a Java copy of the compressed bytes as a local reference owned by this method.
			IntPtr native_compressed = JNIEnv.NewArray (compressed);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue ((websocket == null) ? IntPtr.Zero : ((global::Java.Lang.Object) websocket).Handle);
			__args [1] = new JValue ((cause == null) ? IntPtr.Zero : ((global::Java.Lang.Throwable) cause).Handle);
			// The byte array takes the third slot as the new local reference.
			__args [2] = new JValue (native_compressed);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onMessageDecompressionError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_arrayB, __args);
			// For a non-null array, it copies the Java array back into the managed one and then
			// frees the local reference. For a null array, it skips both.
			if (compressed != null) {
				JNIEnv.CopyArray (native_compressed, compressed);
				JNIEnv.DeleteLocalRef (native_compressed);
			}
		}

		/// <summary>
		/// Cached delegate for onMessageError coming from Java.
		/// </summary>
		static Delegate cb_onMessageError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Ljava_util_List_;
		/// <summary>
		/// Returns the onMessageError entry point, building its wrapper once.
		/// </summary>
		static Delegate GetOnMessageError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Ljava_util_List_Handler ()
		{
			if (cb_onMessageError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Ljava_util_List_ == null)
				cb_onMessageError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Ljava_util_List_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLLL_V (n_OnMessageError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Ljava_util_List_));
			return cb_onMessageError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Ljava_util_List_;
		}

		/// <summary>
		/// Entry from Java when a message fails. The Java List of frames is presented to the
		/// managed listener as a list of WebSocketFrame.
		/// </summary>
		static void n_OnMessageError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_cause, IntPtr native_frames)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.IWebSocketListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket> (native_websocket, JniHandleOwnership.DoNotTransfer);
			var cause = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketException> (native_cause, JniHandleOwnership.DoNotTransfer);
			// FromJniHandle wraps the Java List as a typed list of frame peers and leaves
			// ownership with the caller.
			var frames = global::Android.Runtime.JavaList<global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame>.FromJniHandle (native_frames, JniHandleOwnership.DoNotTransfer);
			__this.OnMessageError (websocket, cause, frames);
		}

		/// <summary>
		/// ID cache for onMessageError on this object's class.
		/// </summary>
		IntPtr id_onMessageError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Ljava_util_List_;
		/// <summary>
		/// Reports a message error to the Java listener, along with the frames that made up the
		/// message.
		/// </summary>
		public unsafe void OnMessageError (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.WebSocketException cause, global::System.Collections.Generic.IList<global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame> frames)
		{
			// The signature takes a java.util.List as its third parameter, so the managed list
			// must be converted before the call.
			if (id_onMessageError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Ljava_util_List_ == IntPtr.Zero)
				id_onMessageError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "onMessageError", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketException;Ljava/util/List;)V");
			// ToLocalJniHandle turns the managed list into a Java List local reference that this
			// method must free.
			IntPtr native_frames = global::Android.Runtime.JavaList<global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame>.ToLocalJniHandle (frames);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue ((websocket == null) ? IntPtr.Zero : ((global::Java.Lang.Object) websocket).Handle);
			__args [1] = new JValue ((cause == null) ? IntPtr.Zero : ((global::Java.Lang.Throwable) cause).Handle);
			__args [2] = new JValue (native_frames);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onMessageError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Ljava_util_List_, __args);
			// Releases the List's local reference right after the Java call returns.
			JNIEnv.DeleteLocalRef (native_frames);
		}

		/// <summary>
		/// Cached delegate for onPingFrame coming from Java.
		/// </summary>
		static Delegate cb_onPingFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
		/// <summary>
		/// Returns the onPingFrame entry point and creates its wrapper once.
		/// </summary>
		static Delegate GetOnPingFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Handler ()
		{
			if (cb_onPingFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ == null)
				cb_onPingFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_V (n_OnPingFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_));
			return cb_onPingFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
		}

		/// <summary>
		/// Entry from Java for a ping frame. Both handles are borrowed and wrapped.
		/// </summary>
		static void n_OnPingFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ (IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_frame)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.IWebSocketListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket> (native_websocket, JniHandleOwnership.DoNotTransfer);
			var frame = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame> (native_frame, JniHandleOwnership.DoNotTransfer);
			// Forwards the socket and the ping frame to the managed listener.
			__this.OnPingFrame (websocket, frame);
		}

		/// <summary>
		/// ID cache for onPingFrame, zero until used.
		/// </summary>
		IntPtr id_onPingFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
		/// <summary>
		/// Passes a ping frame to the Java listener.
		/// </summary>
		public unsafe void OnPingFrame (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame frame)
		{
			// Resolves onPingFrame with its two-object signature on the first call.
			if (id_onPingFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ == IntPtr.Zero)
				id_onPingFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ = JNIEnv.GetMethodID (class_ref, "onPingFrame", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue ((websocket == null) ? IntPtr.Zero : ((global::Java.Lang.Object) websocket).Handle);
			// A null frame is sent as a zero handle.
			__args [1] = new JValue ((frame == null) ? IntPtr.Zero : ((global::Java.Lang.Object) frame).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onPingFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_, __args);
		}

		/// <summary>
		/// Cached delegate for onPongFrame coming from Java.
		/// </summary>
		static Delegate cb_onPongFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
		/// <summary>
		/// Returns the onPongFrame entry point, building its wrapper once.
		/// </summary>
		static Delegate GetOnPongFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Handler ()
		{
			if (cb_onPongFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ == null)
				cb_onPongFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_V (n_OnPongFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_));
			return cb_onPongFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
		}

		/// <summary>
		/// Entry from Java for a pong frame. It is handled the same way as the ping callback.
		/// </summary>
		static void n_OnPongFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ (IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_frame)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.IWebSocketListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket> (native_websocket, JniHandleOwnership.DoNotTransfer);
			var frame = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame> (native_frame, JniHandleOwnership.DoNotTransfer);
			// Forwards the socket and the pong frame to the managed listener.
			__this.OnPongFrame (websocket, frame);
		}

		/// <summary>
		/// ID cache for onPongFrame on this object's runtime class.
		/// </summary>
		IntPtr id_onPongFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
		/// <summary>
		/// Passes a pong frame to the Java listener.
		/// </summary>
		public unsafe void OnPongFrame (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame frame)
		{
			// Looks up onPongFrame on the first call only.
			if (id_onPongFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ == IntPtr.Zero)
				id_onPongFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ = JNIEnv.GetMethodID (class_ref, "onPongFrame", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue ((websocket == null) ? IntPtr.Zero : ((global::Java.Lang.Object) websocket).Handle);
			// A null frame is sent as a zero handle.
			__args [1] = new JValue ((frame == null) ? IntPtr.Zero : ((global::Java.Lang.Object) frame).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onPongFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_, __args);
		}

		/// <summary>
		/// Cached delegate for onSendError coming from Java.
		/// </summary>
		static Delegate cb_onSendError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
		/// <summary>
		/// Builds the onSendError delegate once, with the three-handle marshal type.
		/// </summary>
		static Delegate GetOnSendError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Handler ()
		{
			if (cb_onSendError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ == null)
				cb_onSendError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLLL_V (n_OnSendError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Lcom_melnodex_onboarding_websocket_WebSocketFrame_));
			return cb_onSendError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
		}

		/// <summary>
		/// Entry from Java when sending fails. It wraps the socket, the exception and the frame
		/// that could not be sent.
		/// </summary>
		static void n_OnSendError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ (IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_cause, IntPtr native_frame)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.IWebSocketListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket> (native_websocket, JniHandleOwnership.DoNotTransfer);
			var cause = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketException> (native_cause, JniHandleOwnership.DoNotTransfer);
			var frame = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame> (native_frame, JniHandleOwnership.DoNotTransfer);
			// The order is socket, cause, frame, the same as onFrameError.
			__this.OnSendError (websocket, cause, frame);
		}

		/// <summary>
		/// ID cache for onSendError, zero until first use.
		/// </summary>
		IntPtr id_onSendError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
		/// <summary>
		/// Reports a send failure to the Java listener with the exception and the affected frame.
		/// </summary>
		public unsafe void OnSendError (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.WebSocketException cause, global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame frame)
		{
			// Resolves onSendError by its three-parameter signature.
			if (id_onSendError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ == IntPtr.Zero)
				id_onSendError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ = JNIEnv.GetMethodID (class_ref, "onSendError", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketException;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V");
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue ((websocket == null) ? IntPtr.Zero : ((global::Java.Lang.Object) websocket).Handle);
			// The exception is passed through its Throwable handle.
			__args [1] = new JValue ((cause == null) ? IntPtr.Zero : ((global::Java.Lang.Throwable) cause).Handle);
			// The frame takes the last slot, and a null frame becomes a zero handle.
			__args [2] = new JValue ((frame == null) ? IntPtr.Zero : ((global::Java.Lang.Object) frame).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onSendError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Lcom_melnodex_onboarding_websocket_WebSocketFrame_, __args);
		}

		/// <summary>
		/// Cached delegate for onSendingFrame coming from Java.
		/// </summary>
		static Delegate cb_onSendingFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
		/// <summary>
		/// Returns the onSendingFrame entry point and creates its wrapper once.
		/// </summary>
		static Delegate GetOnSendingFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Handler ()
		{
			if (cb_onSendingFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ == null)
				cb_onSendingFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_V (n_OnSendingFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_));
			return cb_onSendingFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
		}

		/// <summary>
		/// Entry from Java just before a frame is sent. Both handles are borrowed and forwarded.
		/// </summary>
		static void n_OnSendingFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ (IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_frame)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.IWebSocketListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket> (native_websocket, JniHandleOwnership.DoNotTransfer);
			var frame = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame> (native_frame, JniHandleOwnership.DoNotTransfer);
			// Forwards the frame about to be sent to the managed listener.
			__this.OnSendingFrame (websocket, frame);
		}

		/// <summary>
		/// ID cache for onSendingFrame on this object's class.
		/// </summary>
		IntPtr id_onSendingFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
		/// <summary>
		/// Tells the Java listener that a frame is about to be sent.
		/// </summary>
		public unsafe void OnSendingFrame (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame frame)
		{
			// Resolves onSendingFrame with its two-object signature on the first call.
			if (id_onSendingFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ == IntPtr.Zero)
				id_onSendingFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ = JNIEnv.GetMethodID (class_ref, "onSendingFrame", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue ((websocket == null) ? IntPtr.Zero : ((global::Java.Lang.Object) websocket).Handle);
			// A null frame is sent as a zero handle.
			__args [1] = new JValue ((frame == null) ? IntPtr.Zero : ((global::Java.Lang.Object) frame).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onSendingFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_, __args);
		}

		/// <summary>
		/// Cached delegate for onSendingHandshake coming from Java.
		/// </summary>
		static Delegate cb_onSendingHandshake_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_lang_String_Ljava_util_List_;
		/// <summary>
		/// Builds the onSendingHandshake delegate once, with the three-handle marshal type for
		/// socket, string and list.
		/// </summary>
		static Delegate GetOnSendingHandshake_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_lang_String_Ljava_util_List_Handler ()
		{
			if (cb_onSendingHandshake_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_lang_String_Ljava_util_List_ == null)
				cb_onSendingHandshake_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_lang_String_Ljava_util_List_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLLL_V (n_OnSendingHandshake_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_lang_String_Ljava_util_List_));
			return cb_onSendingHandshake_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_lang_String_Ljava_util_List_;
		}

		/// <summary>
		/// Entry from Java before the handshake is sent. The request line becomes a managed string,
		/// and the headers a list of string arrays.
		/// </summary>
		static void n_OnSendingHandshake_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_lang_String_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_requestLine, IntPtr native_headers)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.IWebSocketListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket> (native_websocket, JniHandleOwnership.DoNotTransfer);
			// GetString reads the Java string into a managed string and leaves the Java reference
			// with the caller.
			var requestLine = JNIEnv.GetString (native_requestLine, JniHandleOwnership.DoNotTransfer);
			// Each element of the Java List is read as a string array, matching the managed
			// parameter type.
			var headers = global::Android.Runtime.JavaList<string[]>.FromJniHandle (native_headers, JniHandleOwnership.DoNotTransfer);
			__this.OnSendingHandshake (websocket, requestLine, headers);
		}

		/// <summary>
		/// ID cache for onSendingHandshake, resolved once per instance.
		/// </summary>
		IntPtr id_onSendingHandshake_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_lang_String_Ljava_util_List_;
		/// <summary>
		/// Passes the handshake request line and headers to the Java listener.
		/// </summary>
		public unsafe void OnSendingHandshake (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, string requestLine, global::System.Collections.Generic.IList<string[]> headers)
		{
			// The signature takes a String and a List, so both must be converted into Java
			// references before the call.
			if (id_onSendingHandshake_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_lang_String_Ljava_util_List_ == IntPtr.Zero)
				id_onSendingHandshake_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_lang_String_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "onSendingHandshake", "(Lcom/melnodex/onboarding/websocket/WebSocket;Ljava/lang/String;Ljava/util/List;)V");
			// NewString creates a Java string local reference owned by this method.
			IntPtr native_requestLine = JNIEnv.NewString (requestLine);
			// The header list becomes a Java List local reference, also owned by this method.
			IntPtr native_headers = global::Android.Runtime.JavaList<string[]>.ToLocalJniHandle (headers);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue ((websocket == null) ? IntPtr.Zero : ((global::Java.Lang.Object) websocket).Handle);
			__args [1] = new JValue (native_requestLine);
			__args [2] = new JValue (native_headers);
			// The Java method receives the two new local references together with the socket
			// handle.
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onSendingHandshake_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_lang_String_Ljava_util_List_, __args);
			// Both local references are freed after the call, the string first and then the list.
			JNIEnv.DeleteLocalRef (native_requestLine);
			JNIEnv.DeleteLocalRef (native_headers);
		}

		/// <summary>
		/// Cached delegate for onStateChanged coming from Java.
		/// </summary>
		static Delegate cb_onStateChanged_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketState_;
		/// <summary>
		/// Returns the onStateChanged entry point and creates its wrapper once.
		/// </summary>
		static Delegate GetOnStateChanged_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketState_Handler ()
		{
			if (cb_onStateChanged_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketState_ == null)
				cb_onStateChanged_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketState_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_V (n_OnStateChanged_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketState_));
			return cb_onStateChanged_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketState_;
		}

		/// <summary>
		/// Entry from Java when the socket state changes. The new state is wrapped as a
		/// WebSocketState peer.
		/// </summary>
		static void n_OnStateChanged_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketState_ (IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_newState)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.IWebSocketListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket> (native_websocket, JniHandleOwnership.DoNotTransfer);
			// WebSocketState is fetched as a Java object peer, so it is treated like the other
			// object arguments, not as a managed enum.
			var newState = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketState> (native_newState, JniHandleOwnership.DoNotTransfer);
			__this.OnStateChanged (websocket, newState);
		}

		/// <summary>
		/// ID cache for onStateChanged, zero until used.
		/// </summary>
		IntPtr id_onStateChanged_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketState_;
		/// <summary>
		/// Passes a state change to the Java listener.
		/// </summary>
		public unsafe void OnStateChanged (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.WebSocketState newState)
		{
			// Resolves onStateChanged with the (WebSocket, WebSocketState) signature.
			if (id_onStateChanged_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketState_ == IntPtr.Zero)
				id_onStateChanged_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketState_ = JNIEnv.GetMethodID (class_ref, "onStateChanged", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketState;)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue ((websocket == null) ? IntPtr.Zero : ((global::Java.Lang.Object) websocket).Handle);
			// The state is passed through its object handle, and a null state reaches Java as
			// null.
			__args [1] = new JValue ((newState == null) ? IntPtr.Zero : ((global::Java.Lang.Object) newState).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onStateChanged_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketState_, __args);
		}

		/// <summary>
		/// Cached delegate for onTextFrame coming from Java.
		/// </summary>
		static Delegate cb_onTextFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
		/// <summary>
		/// Returns the onTextFrame entry point, building its wrapper once.
		/// </summary>
		static Delegate GetOnTextFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Handler ()
		{
			if (cb_onTextFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ == null)
				cb_onTextFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_V (n_OnTextFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_));
			return cb_onTextFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
		}

		/// <summary>
		/// Entry from Java for a text frame. Both handles are borrowed and wrapped.
		/// </summary>
		static void n_OnTextFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ (IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_frame)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.IWebSocketListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket> (native_websocket, JniHandleOwnership.DoNotTransfer);
			var frame = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame> (native_frame, JniHandleOwnership.DoNotTransfer);
			// Forwards the socket and the text frame to the managed listener.
			__this.OnTextFrame (websocket, frame);
		}

		/// <summary>
		/// ID cache for onTextFrame on this object's runtime class.
		/// </summary>
		IntPtr id_onTextFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
		/// <summary>
		/// Passes a text frame to the Java listener.
		/// </summary>
		public unsafe void OnTextFrame (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame frame)
		{
			// Resolves onTextFrame on the first call only.
			if (id_onTextFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ == IntPtr.Zero)
				id_onTextFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ = JNIEnv.GetMethodID (class_ref, "onTextFrame", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue ((websocket == null) ? IntPtr.Zero : ((global::Java.Lang.Object) websocket).Handle);
			// A null frame is sent as a zero handle.
			__args [1] = new JValue ((frame == null) ? IntPtr.Zero : ((global::Java.Lang.Object) frame).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onTextFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_, __args);
		}

		/// <summary>
		/// Cached delegate for the byte-array overload of Java's onTextMessage. It is kept apart
		/// from the string overload's cache because the two have different signatures.
		/// </summary>
		static Delegate cb_onTextMessage_Lcom_melnodex_onboarding_websocket_WebSocket_arrayB;
		/// <summary>
		/// Returns the entry point for the byte-array onTextMessage. That overload is exposed to
		/// managed code under the name OnTextMessageBytes.
		/// </summary>
		static Delegate GetOnTextMessageBytes_Lcom_melnodex_onboarding_websocket_WebSocket_arrayBHandler ()
		{
			if (cb_onTextMessage_Lcom_melnodex_onboarding_websocket_WebSocket_arrayB == null)
				cb_onTextMessage_Lcom_melnodex_onboarding_websocket_WebSocket_arrayB = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_V (n_OnTextMessageBytes_Lcom_melnodex_onboarding_websocket_WebSocket_arrayB));
			return cb_onTextMessage_Lcom_melnodex_onboarding_websocket_WebSocket_arrayB;
		}

		/// <summary>
		/// Entry from Java for onTextMessage with a byte array. It copies the array into managed
		/// memory, forwards it, and writes changes back.
		/// </summary>
		static void n_OnTextMessageBytes_Lcom_melnodex_onboarding_websocket_WebSocket_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_data)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.IWebSocketListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket> (native_websocket, JniHandleOwnership.DoNotTransfer);
			// The Java bytes are copied into a new managed array for the listener.
			var data = (byte[]) JNIEnv.GetArray (native_data, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.OnTextMessageBytes (websocket, data);
			// After the listener returns, the managed copy is written back into the Java array, so
			// the listener's edits show up on the Java side. This is skipped when no array came
			// in.
			if (data != null)
				JNIEnv.CopyArray (data, native_data);
		}

		/// <summary>
		/// ID cache for the byte-array overload of onTextMessage. It is separate from the string
		/// overload's cache because the two JNI signatures differ.
		/// </summary>
		IntPtr id_onTextMessage_Lcom_melnodex_onboarding_websocket_WebSocket_arrayB;
		/// <summary>
		/// Sends text as raw bytes to the Java onTextMessage overload that takes a byte array.
		/// Java's changes to those bytes are copied back into the caller's array.
		/// </summary>
		public unsafe void OnTextMessageBytes (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, byte[] data)
		{
			if (id_onTextMessage_Lcom_melnodex_onboarding_websocket_WebSocket_arrayB == IntPtr.Zero)
				id_onTextMessage_Lcom_melnodex_onboarding_websocket_WebSocket_arrayB = JNIEnv.GetMethodID (class_ref, "onTextMessage", "(Lcom/melnodex/onboarding/websocket/WebSocket;[B)V");
			// Makes a Java copy of the bytes as a local reference owned by this method.
			IntPtr native_data = JNIEnv.NewArray (data);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue ((websocket == null) ? IntPtr.Zero : ((global::Java.Lang.Object) websocket).Handle);
			__args [1] = new JValue (native_data);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onTextMessage_Lcom_melnodex_onboarding_websocket_WebSocket_arrayB, __args);
			// For a non-null array, it copies Java's contents back into the caller's array and
			// then frees the local reference; for a null array, it does neither.
			if (data != null) {
				JNIEnv.CopyArray (native_data, data);
				JNIEnv.DeleteLocalRef (native_data);
			}
		}

		/// <summary>
		/// Cached delegate for the string overload of Java's onTextMessage.
		/// </summary>
		static Delegate cb_onTextMessage_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_lang_String_;
		/// <summary>
		/// Returns the entry point for the string onTextMessage, which is exposed as
		/// OnTextMessageString.
		/// </summary>
		static Delegate GetOnTextMessageString_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_lang_String_Handler ()
		{
			if (cb_onTextMessage_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_lang_String_ == null)
				cb_onTextMessage_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_V (n_OnTextMessageString_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_lang_String_));
			return cb_onTextMessage_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_lang_String_;
		}

		/// <summary>
		/// Entry from Java for onTextMessage with a string. The Java string is read into a managed
		/// string and forwarded.
		/// </summary>
		static void n_OnTextMessageString_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_text)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.IWebSocketListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket> (native_websocket, JniHandleOwnership.DoNotTransfer);
			// The managed string is a copy, so there is nothing to write back after the listener
			// runs, unlike the byte-array overload.
			var text = JNIEnv.GetString (native_text, JniHandleOwnership.DoNotTransfer);
			__this.OnTextMessageString (websocket, text);
		}

		/// <summary>
		/// ID cache for the string overload of onTextMessage.
		/// </summary>
		IntPtr id_onTextMessage_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_lang_String_;
		/// <summary>
		/// Sends text to the Java onTextMessage overload that takes a String.
		/// </summary>
		public unsafe void OnTextMessageString (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, string text)
		{
			if (id_onTextMessage_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_lang_String_ == IntPtr.Zero)
				id_onTextMessage_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onTextMessage", "(Lcom/melnodex/onboarding/websocket/WebSocket;Ljava/lang/String;)V");
			// NewString creates a Java string local reference owned by this method.
			IntPtr native_text = JNIEnv.NewString (text);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue ((websocket == null) ? IntPtr.Zero : ((global::Java.Lang.Object) websocket).Handle);
			__args [1] = new JValue (native_text);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onTextMessage_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_lang_String_, __args);
			// Frees the string's local reference after the call. Strings are immutable, so nothing
			// needs copying back.
			JNIEnv.DeleteLocalRef (native_text);
		}

		/// <summary>
		/// Cached delegate for onTextMessageError coming from Java.
		/// </summary>
		static Delegate cb_onTextMessageError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_arrayB;
		/// <summary>
		/// Builds the onTextMessageError delegate once, with the three-handle marshal type.
		/// </summary>
		static Delegate GetOnTextMessageError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_arrayBHandler ()
		{
			if (cb_onTextMessageError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_arrayB == null)
				cb_onTextMessageError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_arrayB = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLLL_V (n_OnTextMessageError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_arrayB));
			return cb_onTextMessageError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_arrayB;
		}

		/// <summary>
		/// Entry from Java when text fails to decode. The undecodable bytes are copied into managed
		/// memory, forwarded with the cause, then written back.
		/// </summary>
		static void n_OnTextMessageError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_cause, IntPtr native_data)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.IWebSocketListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket> (native_websocket, JniHandleOwnership.DoNotTransfer);
			var cause = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketException> (native_cause, JniHandleOwnership.DoNotTransfer);
			// The Java byte array is copied into a new managed byte[] for the listener.
			var data = (byte[]) JNIEnv.GetArray (native_data, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.OnTextMessageError (websocket, cause, data);
			// Writes the listener's changes back into the Java array; with no incoming array,
			// nothing is copied.
			if (data != null)
				JNIEnv.CopyArray (data, native_data);
		}

		/// <summary>
		/// ID cache for onTextMessageError, resolved once per instance.
		/// </summary>
		IntPtr id_onTextMessageError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_arrayB;
		/// <summary>
		/// Reports a text decoding failure to the Java listener, along with the raw bytes. Java's
		/// edits to those bytes are copied back into the caller's array.
		/// </summary>
		public unsafe void OnTextMessageError (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.WebSocketException cause, byte[] data)
		{
			// The signature takes the exception followed by a byte array.
			if (id_onTextMessageError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_arrayB == IntPtr.Zero)
				id_onTextMessageError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_arrayB = JNIEnv.GetMethodID (class_ref, "onTextMessageError", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketException;[B)V");
			// Creates the Java byte array local reference that this method owns.
			IntPtr native_data = JNIEnv.NewArray (data);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue ((websocket == null) ? IntPtr.Zero : ((global::Java.Lang.Object) websocket).Handle);
			__args [1] = new JValue ((cause == null) ? IntPtr.Zero : ((global::Java.Lang.Throwable) cause).Handle);
			__args [2] = new JValue (native_data);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onTextMessageError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_arrayB, __args);
			// For a non-null array, it copies the Java array back into the managed one and then
			// frees the local reference. For a null array, both steps are skipped.
			if (data != null) {
				JNIEnv.CopyArray (native_data, data);
				JNIEnv.DeleteLocalRef (native_data);
			}
		}

		/// <summary>
		/// Cached delegate for onThreadCreated coming from Java.
		/// </summary>
		static Delegate cb_onThreadCreated_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_;
		/// <summary>
		/// Builds the onThreadCreated delegate once, with the three-handle marshal type.
		/// </summary>
		static Delegate GetOnThreadCreated_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_Handler ()
		{
			if (cb_onThreadCreated_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_ == null)
				cb_onThreadCreated_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLLL_V (n_OnThreadCreated_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_));
			return cb_onThreadCreated_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_;
		}

		/// <summary>
		/// Entry from Java when the socket creates a thread. It wraps the socket, the ThreadType
		/// value and the Java Thread.
		/// </summary>
		static void n_OnThreadCreated_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_ (IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_threadType, IntPtr native_thread)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.IWebSocketListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket> (native_websocket, JniHandleOwnership.DoNotTransfer);
			// ThreadType is fetched as a Java object peer, in the same way as WebSocketState.
			var threadType = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.ThreadType> (native_threadType, JniHandleOwnership.DoNotTransfer);
			// The thread is wrapped as a Java.Lang.Thread peer, and the Java reference stays with
			// the caller.
			var thread = global::Java.Lang.Object.GetObject<global::Java.Lang.Thread> (native_thread, JniHandleOwnership.DoNotTransfer);
			__this.OnThreadCreated (websocket, threadType, thread);
		}

		/// <summary>
		/// ID cache for onThreadCreated on this object's class.
		/// </summary>
		IntPtr id_onThreadCreated_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_;
		/// <summary>
		/// Tells the Java listener that a thread was created, with its kind and the thread object.
		/// </summary>
		public unsafe void OnThreadCreated (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.ThreadType threadType, global::Java.Lang.Thread thread)
		{
			// Resolves onThreadCreated with the (WebSocket, ThreadType, Thread) signature.
			if (id_onThreadCreated_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_ == IntPtr.Zero)
				id_onThreadCreated_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_ = JNIEnv.GetMethodID (class_ref, "onThreadCreated", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/ThreadType;Ljava/lang/Thread;)V");
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue ((websocket == null) ? IntPtr.Zero : ((global::Java.Lang.Object) websocket).Handle);
			// The ThreadType value is passed through its object handle; a null value becomes a
			// zero handle.
			__args [1] = new JValue ((threadType == null) ? IntPtr.Zero : ((global::Java.Lang.Object) threadType).Handle);
			// The Thread is passed through its own handle, in the last slot.
			__args [2] = new JValue ((thread == null) ? IntPtr.Zero : ((global::Java.Lang.Object) thread).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onThreadCreated_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_, __args);
		}

		/// <summary>
		/// Cached delegate for onThreadStarted coming from Java.
		/// </summary>
		static Delegate cb_onThreadStarted_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_;
		/// <summary>
		/// Returns the onThreadStarted entry point, building its wrapper once.
		/// </summary>
		static Delegate GetOnThreadStarted_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_Handler ()
		{
			if (cb_onThreadStarted_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_ == null)
				cb_onThreadStarted_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLLL_V (n_OnThreadStarted_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_));
			return cb_onThreadStarted_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_;
		}

		/// <summary>
		/// Entry from Java when a socket thread starts. It wraps the same three arguments as
		/// onThreadCreated.
		/// </summary>
		static void n_OnThreadStarted_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_ (IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_threadType, IntPtr native_thread)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.IWebSocketListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket> (native_websocket, JniHandleOwnership.DoNotTransfer);
			var threadType = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.ThreadType> (native_threadType, JniHandleOwnership.DoNotTransfer);
			var thread = global::Java.Lang.Object.GetObject<global::Java.Lang.Thread> (native_thread, JniHandleOwnership.DoNotTransfer);
			// Forwards the socket, the thread kind and the thread to the managed listener.
			__this.OnThreadStarted (websocket, threadType, thread);
		}

		/// <summary>
		/// ID cache for onThreadStarted, zero until used.
		/// </summary>
		IntPtr id_onThreadStarted_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_;
		/// <summary>
		/// Tells the Java listener that a thread has started.
		/// </summary>
		public unsafe void OnThreadStarted (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.ThreadType threadType, global::Java.Lang.Thread thread)
		{
			// Resolves onThreadStarted on the first call only.
			if (id_onThreadStarted_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_ == IntPtr.Zero)
				id_onThreadStarted_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_ = JNIEnv.GetMethodID (class_ref, "onThreadStarted", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/ThreadType;Ljava/lang/Thread;)V");
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue ((websocket == null) ? IntPtr.Zero : ((global::Java.Lang.Object) websocket).Handle);
			__args [1] = new JValue ((threadType == null) ? IntPtr.Zero : ((global::Java.Lang.Object) threadType).Handle);
			// Null arguments in any of the three slots become zero handles.
			__args [2] = new JValue ((thread == null) ? IntPtr.Zero : ((global::Java.Lang.Object) thread).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onThreadStarted_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_, __args);
		}

		/// <summary>
		/// Cached delegate for onThreadStopping coming from Java.
		/// </summary>
		static Delegate cb_onThreadStopping_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_;
		/// <summary>
		/// Returns the onThreadStopping entry point and creates its wrapper once.
		/// </summary>
		static Delegate GetOnThreadStopping_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_Handler ()
		{
			if (cb_onThreadStopping_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_ == null)
				cb_onThreadStopping_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLLL_V (n_OnThreadStopping_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_));
			return cb_onThreadStopping_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_;
		}

		/// <summary>
		/// Entry from Java when a socket thread is stopping. It follows the same wrapping as the
		/// other thread callbacks.
		/// </summary>
		static void n_OnThreadStopping_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_ (IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_threadType, IntPtr native_thread)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.IWebSocketListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket> (native_websocket, JniHandleOwnership.DoNotTransfer);
			var threadType = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.ThreadType> (native_threadType, JniHandleOwnership.DoNotTransfer);
			var thread = global::Java.Lang.Object.GetObject<global::Java.Lang.Thread> (native_thread, JniHandleOwnership.DoNotTransfer);
			// Forwards the stopping thread and its kind to the managed listener.
			__this.OnThreadStopping (websocket, threadType, thread);
		}

		/// <summary>
		/// ID cache for onThreadStopping on this object's runtime class.
		/// </summary>
		IntPtr id_onThreadStopping_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_;
		/// <summary>
		/// Tells the Java listener that a thread is stopping.
		/// </summary>
		public unsafe void OnThreadStopping (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.ThreadType threadType, global::Java.Lang.Thread thread)
		{
			// Resolves onThreadStopping with its three-object signature.
			if (id_onThreadStopping_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_ == IntPtr.Zero)
				id_onThreadStopping_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_ = JNIEnv.GetMethodID (class_ref, "onThreadStopping", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/ThreadType;Ljava/lang/Thread;)V");
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue ((websocket == null) ? IntPtr.Zero : ((global::Java.Lang.Object) websocket).Handle);
			__args [1] = new JValue ((threadType == null) ? IntPtr.Zero : ((global::Java.Lang.Object) threadType).Handle);
			__args [2] = new JValue ((thread == null) ? IntPtr.Zero : ((global::Java.Lang.Object) thread).Handle);
			// The call goes to this wrapper's Java object using the cached ID.
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onThreadStopping_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_, __args);
		}

		/// <summary>
		/// Cached delegate for onUnexpectedError coming from Java.
		/// </summary>
		static Delegate cb_onUnexpectedError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_;
		/// <summary>
		/// Returns the onUnexpectedError entry point, building its wrapper once.
		/// </summary>
		static Delegate GetOnUnexpectedError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Handler ()
		{
			if (cb_onUnexpectedError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_ == null)
				cb_onUnexpectedError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_V (n_OnUnexpectedError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_));
			return cb_onUnexpectedError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_;
		}

		/// <summary>
		/// Entry from Java for an unexpected error. The cause is wrapped as a WebSocketException
		/// peer and forwarded.
		/// </summary>
		static void n_OnUnexpectedError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_ (IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_cause)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.IWebSocketListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket> (native_websocket, JniHandleOwnership.DoNotTransfer);
			var cause = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketException> (native_cause, JniHandleOwnership.DoNotTransfer);
			// Forwards the socket and the cause to the managed listener.
			__this.OnUnexpectedError (websocket, cause);
		}

		/// <summary>
		/// ID cache for onUnexpectedError, resolved once per instance.
		/// </summary>
		IntPtr id_onUnexpectedError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_;
		/// <summary>
		/// Reports an unexpected error to the Java listener.
		/// </summary>
		public unsafe void OnUnexpectedError (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.WebSocketException cause)
		{
			// Resolves onUnexpectedError with the (WebSocket, WebSocketException) signature.
			if (id_onUnexpectedError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_ == IntPtr.Zero)
				id_onUnexpectedError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_ = JNIEnv.GetMethodID (class_ref, "onUnexpectedError", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketException;)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue ((websocket == null) ? IntPtr.Zero : ((global::Java.Lang.Object) websocket).Handle);
			// The exception is passed through its Throwable handle; a null cause reaches Java as
			// null.
			__args [1] = new JValue ((cause == null) ? IntPtr.Zero : ((global::Java.Lang.Throwable) cause).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onUnexpectedError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_, __args);
		}
	}

}
