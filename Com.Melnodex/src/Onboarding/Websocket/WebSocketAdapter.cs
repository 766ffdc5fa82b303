/*
 * Lets .NET code subclass and call a Java WebSocket listener class, mapping each Java callback to
 * a virtual C# method. Every callback uses the same two paths. In the managed-to-Java path, a call
 * to the public method packs its arguments into a stack buffer of JNI values and invokes the Java
 * method through the shared _members lookup. In the Java-to-managed path, a Java call that reaches
 * a managed override enters through a cached delegate from the Get…Handler connector; its n_…
 * method turns the raw handles back into managed wrappers and calls the virtual method. The only
 * shared static state is _members plus the lazily filled cb_ delegate fields, and an instance
 * needs its Java handle, set by either constructor, before any callback method is used.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Websocket {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding.websocket']/class[@name='WebSocketAdapter']"
	[global::Android.Runtime.Register ("com/melnodex/onboarding/websocket/WebSocketAdapter", DoNotGenerateAcw=true)]
	public class WebSocketAdapter : global::Java.Lang.Object, global::Com.Melnodex.Onboarding.Websocket.IWebSocketListener {
		/// <summary>
		/// Shared lookup object for this Java class, keyed by its JNI name and the managed type.
		/// The constructor and every method call below resolve the class reference and method IDs
		/// through it, so the JNI name here must match the Java class exactly or each lookup fails
		/// at runtime.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/websocket/WebSocketAdapter", typeof (WebSocketAdapter));

		/// <summary>
		/// Raw handle of the class reference that _members already holds. Reading it creates no new
		/// reference, so a caller must not delete what it returns.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Hands the shared _members to the Java.Lang.Object base. Base-class plumbing then
		/// resolves members against this Java class instead of a base class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Java class handle the runtime uses when an instance's managed type is a subclass of
		/// WebSocketAdapter. It is the same handle that class_ref returns.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed type recorded in _members, which is WebSocketAdapter itself. The instance-method
		/// calls below use these threshold members to choose between a virtual Java call and a
		/// non-virtual call on this class. That choice keeps a subclass override that calls base
		/// from looping back into itself.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists, such as one a Java caller hands to managed
		/// code. The transfer value tells the base whether this wrapper takes over javaReference or
		/// leaves it with the caller.
		/// </summary>
		protected WebSocketAdapter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.websocket']/class[@name='WebSocketAdapter']/method[@name='<init>' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe WebSocketAdapter ()
			: base (
				global::System.IntPtr.Zero,
				global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// The base call leaves Handle zero unless the runtime is attaching this peer to a Java
			// object built from the Java side. In that case returning here avoids creating a
			// second Java instance next to the first.
			if (Handle != global::System.IntPtr.Zero)
				return;

			// Allocates the Java object for GetType() rather than for WebSocketAdapter, so a
			// managed subclass gets an instance of its own Java class. The "()V" signature selects
			// the no-argument Java constructor, and the null means no arguments.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// Takes ownership of the returned local reference, which the base turns into a
			// reference held by this peer. This must happen before FinishCreateInstance so that
			// any callback fired from the Java constructor can already find this managed object.
			SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			// Runs the Java no-argument constructor on the object allocated above, completing the
			// two-step creation.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Delegate for Java-to-managed calls of handleCallbackError. It stays null until the
		/// connector below is first called, and is then reused by every instance for the rest of
		/// the process.
		/// </summary>
		static Delegate? cb_handleCallbackError_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_lang_Throwable_;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in the Register attribute on HandleCallbackError. The runtime finds it
		/// by that name rather than through a direct call. It wraps n_HandleCallbackError… in a
		/// delegate whose shape matches that method's parameter list: the JNI environment, this,
		/// two object references and no return value.
		/// </summary>
		static Delegate GetHandleCallbackError_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_lang_Throwable_Handler ()
		{
			// The first call builds the delegate through JNINativeWrapper.CreateDelegate, which
			// adds handling so a managed exception escaping the handler is dealt with at the Java
			// boundary instead of unwinding through the JNI frame. Later calls return the cached
			// delegate.
			if (cb_handleCallbackError_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_lang_Throwable_ == null)
				cb_handleCallbackError_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_lang_Throwable_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_HandleCallbackError_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_lang_Throwable_);
			return cb_handleCallbackError_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_lang_Throwable_;
		}

		/// <summary>
		/// Entry point when Java calls handleCallbackError on an object whose managed class
		/// overrides HandleCallbackError. Each argument arrives as a raw JNI reference that belongs
		/// to the Java caller, so every conversion passes DoNotTransfer and nothing here deletes a
		/// reference.
		/// </summary>
		static void n_HandleCallbackError_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_lang_Throwable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_cause)
		{
			// Finds the managed peer registered for native__this, which is the object that owns
			// the override. The null-forgiving operator only quiets the compiler and adds no
			// check.
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Websocket.WebSocketAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the socket and the throwable as managed objects without taking ownership. A
			// null Java reference reaches the handler as null.
			var websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket> (native_websocket, JniHandleOwnership.DoNotTransfer)!;
			var cause = global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable> (native_cause, JniHandleOwnership.DoNotTransfer)!;
			// Dispatches virtually, so the subclass override runs. If that override calls base,
			// the call goes back out to the Java implementation through HandleCallbackError below.
			__this.HandleCallbackError (websocket, cause);
		}
#pragma warning restore 0169

		/// <summary>
		/// Managed-to-Java call of handleCallbackError on this object. The Register attribute ties
		/// the method to its Java name and signature and names the connector above, so overriding
		/// this method in a subclass is what lets Java calls reach managed code.
		/// </summary>
		[global::Android.Runtime.Register ("handleCallbackError", "(Lcom/melnodex/onboarding/websocket/WebSocket;Ljava/lang/Throwable;)V", "GetHandleCallbackError_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_lang_Throwable_Handler")]
		public virtual unsafe void HandleCallbackError (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Java.Lang.Throwable cause)
		{
			// Java method name and JNI signature joined by a dot. _members uses this string to
			// look up and cache the Java method ID, so it must match the Java declaration
			// character for character.
			const string __id = "handleCallbackError.(Lcom/melnodex/onboarding/websocket/WebSocket;Ljava/lang/Throwable;)V";
			try {
				// Argument buffer on the stack with one slot per Java parameter. It lives only for
				// this call and needs no freeing.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null managed argument is passed to Java as a null reference rather than
				// failing here.
				__args [0] = new JniArgumentValue ((websocket == null) ? IntPtr.Zero : websocket.Handle);
				__args [1] = new JniArgumentValue ((cause == null) ? IntPtr.Zero : cause.Handle);
				// Calls the Java method with the two handles. The finally block runs whether or
				// not this call throws.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps both wrappers reachable until the Java call has returned, so a collection
				// during the call cannot release handles that Java is still reading.
				global::System.GC.KeepAlive (websocket);
				global::System.GC.KeepAlive (cause);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls of onBinaryFrame. The connector below builds it on first
		/// request, and all instances then share it.
		/// </summary>
		static Delegate? cb_onBinaryFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for onBinaryFrame, found through the name in the Register attribute on
		/// OnBinaryFrame. Its delegate carries the socket and frame references and returns nothing.
		/// </summary>
		static Delegate GetOnBinaryFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Handler ()
		{
			if (cb_onBinaryFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ == null)
				cb_onBinaryFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnBinaryFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_);
			return cb_onBinaryFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
		}

		/// <summary>
		/// Java entry for onBinaryFrame. It converts this, the socket and the frame from borrowed
		/// JNI references into managed wrappers, then dispatches virtually to OnBinaryFrame.
		/// </summary>
		static void n_OnBinaryFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ (IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_frame)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Websocket.WebSocketAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket> (native_websocket, JniHandleOwnership.DoNotTransfer)!;
			var frame = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame> (native_frame, JniHandleOwnership.DoNotTransfer)!;
			// Runs the managed override. A frame that Java passed as null arrives as null despite
			// the null-forgiving operator on the line above.
			__this.OnBinaryFrame (websocket, frame);
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls the Java onBinaryFrame with the socket and frame handles. Overriding this method
		/// is what routes Java calls of onBinaryFrame through the entry above.
		/// </summary>
		[global::Android.Runtime.Register ("onBinaryFrame", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V", "GetOnBinaryFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Handler")]
		public virtual unsafe void OnBinaryFrame (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame frame)
		{
			const string __id = "onBinaryFrame.(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((websocket == null) ? IntPtr.Zero : websocket.Handle);
				// A null frame is sent to Java as a null reference.
				__args [1] = new JniArgumentValue ((frame == null) ? IntPtr.Zero : frame.Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Both wrappers stay reachable until the Java method returns.
				global::System.GC.KeepAlive (websocket);
				global::System.GC.KeepAlive (frame);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls of onBinaryMessage, filled on the first connector call.
		/// </summary>
		static Delegate? cb_onBinaryMessage_Lcom_melnodex_onboarding_websocket_WebSocket_arrayB;
#pragma warning disable 0169
		/// <summary>
		/// Connector for onBinaryMessage. Its delegate receives the socket and the byte array as
		/// two object references.
		/// </summary>
		static Delegate GetOnBinaryMessage_Lcom_melnodex_onboarding_websocket_WebSocket_arrayBHandler ()
		{
			if (cb_onBinaryMessage_Lcom_melnodex_onboarding_websocket_WebSocket_arrayB == null)
				cb_onBinaryMessage_Lcom_melnodex_onboarding_websocket_WebSocket_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnBinaryMessage_Lcom_melnodex_onboarding_websocket_WebSocket_arrayB);
			return cb_onBinaryMessage_Lcom_melnodex_onboarding_websocket_WebSocket_arrayB;
		}

		/// <summary>
		/// Java entry for onBinaryMessage. Unlike the object parameters, the byte array is not
		/// wrapped; its contents are copied into a new managed byte[] before the override runs.
		/// </summary>
		static void n_OnBinaryMessage_Lcom_melnodex_onboarding_websocket_WebSocket_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_binary)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Websocket.WebSocketAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket> (native_websocket, JniHandleOwnership.DoNotTransfer)!;
			// DoNotTransfer leaves the caller's array reference alone. The result is null when
			// Java passed no array.
			var binary = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_binary, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.OnBinaryMessage (websocket, binary);
			// After the override returns, writes the managed array back into the Java array, so
			// byte changes made by the override are seen by the Java caller. This step is skipped
			// when there is no array.
			if (binary != null)
				JNIEnv.CopyArray (binary, native_binary);
		}
#pragma warning restore 0169

		/// <summary>
		/// Managed-to-Java call of onBinaryMessage. The bytes cross as a temporary Java array and
		/// are copied back afterwards, not shared as one buffer.
		/// </summary>
		[global::Android.Runtime.Register ("onBinaryMessage", "(Lcom/melnodex/onboarding/websocket/WebSocket;[B)V", "GetOnBinaryMessage_Lcom_melnodex_onboarding_websocket_WebSocket_arrayBHandler")]
		public virtual unsafe void OnBinaryMessage (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, byte[] binary)
		{
			const string __id = "onBinaryMessage.(Lcom/melnodex/onboarding/websocket/WebSocket;[B)V";
			// Creates a new Java byte array holding a copy of binary. This local reference is the
			// one handed to Java and released in the finally block.
			IntPtr native_binary = JNIEnv.NewArray (binary);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((websocket == null) ? IntPtr.Zero : websocket.Handle);
				__args [1] = new JniArgumentValue (native_binary);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Only an existing managed array has a Java copy to read back and release. With a
				// null binary there is nothing to copy or delete.
				if (binary != null) {
					// Copies the Java array back into binary once the call is done. For example,
					// if the Java method overwrote the first byte, binary[0] holds that new value
					// when this method returns.
					JNIEnv.CopyArray (native_binary, binary);
					// Releases the temporary array's local reference right away. Without this,
					// repeated calls on a thread that does not return to Java would keep piling up
					// local references.
					JNIEnv.DeleteLocalRef (native_binary);
				}
				// Keeps the socket wrapper reachable until the call has finished.
				global::System.GC.KeepAlive (websocket);
				global::System.GC.KeepAlive (binary);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls of onCloseFrame, built on first use by the connector
		/// below.
		/// </summary>
		static Delegate? cb_onCloseFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for onCloseFrame, named by the Register attribute on OnCloseFrame. It uses the
		/// same two-reference delegate shape as the other frame callbacks.
		/// </summary>
		static Delegate GetOnCloseFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Handler ()
		{
			if (cb_onCloseFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ == null)
				cb_onCloseFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnCloseFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_);
			return cb_onCloseFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
		}

		/// <summary>
		/// Java entry for onCloseFrame. It wraps the borrowed socket and frame handles and
		/// dispatches virtually to the override.
		/// </summary>
		static void n_OnCloseFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ (IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_frame)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Websocket.WebSocketAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket> (native_websocket, JniHandleOwnership.DoNotTransfer)!;
			var frame = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame> (native_frame, JniHandleOwnership.DoNotTransfer)!;
			// Both arguments are wrappers over the Java caller's references, so nothing is deleted
			// after the override returns.
			__this.OnCloseFrame (websocket, frame);
		}
#pragma warning restore 0169

		/// <summary>
		/// Managed-to-Java call of onCloseFrame on this object, with the same argument layout as
		/// OnBinaryFrame.
		/// </summary>
		[global::Android.Runtime.Register ("onCloseFrame", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V", "GetOnCloseFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Handler")]
		public virtual unsafe void OnCloseFrame (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame frame)
		{
			const string __id = "onCloseFrame.(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((websocket == null) ? IntPtr.Zero : websocket.Handle);
				// A missing frame is passed as a null Java reference.
				__args [1] = new JniArgumentValue ((frame == null) ? IntPtr.Zero : frame.Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps both wrappers alive for the full duration of the Java call.
				global::System.GC.KeepAlive (websocket);
				global::System.GC.KeepAlive (frame);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls of onConnectError.
		/// </summary>
		static Delegate? cb_onConnectError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for onConnectError. Its delegate takes the socket and exception references.
		/// </summary>
		static Delegate GetOnConnectError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Handler ()
		{
			if (cb_onConnectError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_ == null)
				cb_onConnectError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnConnectError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_);
			return cb_onConnectError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_;
		}

		/// <summary>
		/// Java entry for onConnectError. The exception argument is wrapped as a WebSocketException
		/// peer and handed to the override as a value; it is not thrown.
		/// </summary>
		static void n_OnConnectError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_ (IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_exception)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Websocket.WebSocketAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket> (native_websocket, JniHandleOwnership.DoNotTransfer)!;
			var exception = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketException> (native_exception, JniHandleOwnership.DoNotTransfer)!;
			// The override receives the socket and the wrapped exception. Nothing is rethrown on
			// return.
			__this.OnConnectError (websocket, exception);
		}
#pragma warning restore 0169

		/// <summary>
		/// Managed-to-Java call of onConnectError. The exception object travels to Java as an
		/// ordinary argument, not as a thrown exception.
		/// </summary>
		[global::Android.Runtime.Register ("onConnectError", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketException;)V", "GetOnConnectError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Handler")]
		public virtual unsafe void OnConnectError (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.WebSocketException exception)
		{
			const string __id = "onConnectError.(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketException;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((websocket == null) ? IntPtr.Zero : websocket.Handle);
				// Reads the handle through the Throwable base type. A null exception becomes a
				// null Java reference.
				__args [1] = new JniArgumentValue ((exception == null) ? IntPtr.Zero : ((global::Java.Lang.Throwable) exception).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the socket and exception wrappers reachable until the Java method returns.
				global::System.GC.KeepAlive (websocket);
				global::System.GC.KeepAlive (exception);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls of onConnected.
		/// </summary>
		static Delegate? cb_onConnected_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_util_Map_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for onConnected. Its delegate receives the socket and a Java Map as two
		/// references.
		/// </summary>
		static Delegate GetOnConnected_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_util_Map_Handler ()
		{
			if (cb_onConnected_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_util_Map_ == null)
				cb_onConnected_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnConnected_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_util_Map_);
			return cb_onConnected_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_util_Map_;
		}

		/// <summary>
		/// Java entry for onConnected. The headers arrive as a Java Map and are presented to the
		/// override as a dictionary from header names to lists of values.
		/// </summary>
		static void n_OnConnected_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_headers)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Websocket.WebSocketAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket> (native_websocket, JniHandleOwnership.DoNotTransfer)!;
			// FromJniHandle with DoNotTransfer produces a managed dictionary for the caller's Map
			// without taking over its reference.
			var headers = global::Android.Runtime.JavaDictionary<string, global::System.Collections.Generic.IList<string>?>.FromJniHandle (native_headers, JniHandleOwnership.DoNotTransfer)!;
			__this.OnConnected (websocket, headers);
		}
#pragma warning restore 0169

		/// <summary>
		/// Managed-to-Java call of onConnected. Unlike the frame callbacks, the headers are not a
		/// Java peer, so a Java Map has to be produced for the call.
		/// </summary>
		[global::Android.Runtime.Register ("onConnected", "(Lcom/melnodex/onboarding/websocket/WebSocket;Ljava/util/Map;)V", "GetOnConnected_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_util_Map_Handler")]
		public virtual unsafe void OnConnected (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::System.Collections.Generic.IDictionary<string, global::System.Collections.Generic.IList<string>> headers)
		{
			const string __id = "onConnected.(Lcom/melnodex/onboarding/websocket/WebSocket;Ljava/util/Map;)V";
			// Builds a local reference to a Java Map for headers before the call. This reference
			// belongs to this method, not to the caller.
			IntPtr native_headers = global::Android.Runtime.JavaDictionary<string, global::System.Collections.Generic.IList<string>>.ToLocalJniHandle (headers);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((websocket == null) ? IntPtr.Zero : websocket.Handle);
				__args [1] = new JniArgumentValue (native_headers);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Deletes the Map reference created above. Unlike the socket handle, this one was
				// made here, so skipping the delete would leave one local reference behind per
				// call.
				JNIEnv.DeleteLocalRef (native_headers);
				// Keeps the socket wrapper and the headers dictionary reachable until the call
				// ends.
				global::System.GC.KeepAlive (websocket);
				global::System.GC.KeepAlive (headers);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls of onContinuationFrame.
		/// </summary>
		static Delegate? cb_onContinuationFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for onContinuationFrame, found through the Register attribute on
		/// OnContinuationFrame.
		/// </summary>
		static Delegate GetOnContinuationFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Handler ()
		{
			if (cb_onContinuationFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ == null)
				cb_onContinuationFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnContinuationFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_);
			return cb_onContinuationFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
		}

		/// <summary>
		/// Java entry for onContinuationFrame. It wraps the socket and frame references without
		/// ownership and calls the virtual method.
		/// </summary>
		static void n_OnContinuationFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ (IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_frame)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Websocket.WebSocketAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket> (native_websocket, JniHandleOwnership.DoNotTransfer)!;
			var frame = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame> (native_frame, JniHandleOwnership.DoNotTransfer)!;
			// The override runs on the managed peer found for native__this.
			__this.OnContinuationFrame (websocket, frame);
		}
#pragma warning restore 0169

		/// <summary>
		/// Managed-to-Java call of onContinuationFrame, following the same two-handle pattern as
		/// OnBinaryFrame.
		/// </summary>
		[global::Android.Runtime.Register ("onContinuationFrame", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V", "GetOnContinuationFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Handler")]
		public virtual unsafe void OnContinuationFrame (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame frame)
		{
			const string __id = "onContinuationFrame.(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((websocket == null) ? IntPtr.Zero : websocket.Handle);
				// A null frame is sent as a null reference.
				__args [1] = new JniArgumentValue ((frame == null) ? IntPtr.Zero : frame.Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps both wrappers reachable until Java is done with their handles.
				global::System.GC.KeepAlive (websocket);
				global::System.GC.KeepAlive (frame);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls of onDisconnected.
		/// </summary>
		static Delegate? cb_onDisconnected_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Z;
#pragma warning disable 0169
		/// <summary>
		/// Connector for onDisconnected. Its delegate type differs from the two-reference
		/// callbacks: it takes three references plus a boolean, matching the parameter list of
		/// n_OnDisconnected.
		/// </summary>
		static Delegate GetOnDisconnected_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ZHandler ()
		{
			if (cb_onDisconnected_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Z == null)
				cb_onDisconnected_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLZ_V) n_OnDisconnected_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Z);
			return cb_onDisconnected_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Z;
		}

		/// <summary>
		/// Java entry for onDisconnected. It takes four arguments: the socket, two close frames,
		/// and a Java boolean that the delegate already delivers as a bool.
		/// </summary>
		static void n_OnDisconnected_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_serverCloseFrame, IntPtr native_clientCloseFrame, bool closedByServer)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Websocket.WebSocketAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket> (native_websocket, JniHandleOwnership.DoNotTransfer)!;
			// Both close frames are wrapped the same way. Either one may be a null Java reference
			// and then reaches the override as null.
			var serverCloseFrame = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame> (native_serverCloseFrame, JniHandleOwnership.DoNotTransfer)!;
			var clientCloseFrame = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame> (native_clientCloseFrame, JniHandleOwnership.DoNotTransfer)!;
			// closedByServer is passed straight through because a value type needs no wrapping or
			// ownership choice.
			__this.OnDisconnected (websocket, serverCloseFrame, clientCloseFrame, closedByServer);
		}
#pragma warning restore 0169

		/// <summary>
		/// Managed-to-Java call of onDisconnected with the socket, the server and client close
		/// frames, and the flag.
		/// </summary>
		[global::Android.Runtime.Register ("onDisconnected", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketFrame;Lcom/melnodex/onboarding/websocket/WebSocketFrame;Z)V", "GetOnDisconnected_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ZHandler")]
		public virtual unsafe void OnDisconnected (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame serverCloseFrame, global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame clientCloseFrame, bool closedByServer)
		{
			const string __id = "onDisconnected.(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketFrame;Lcom/melnodex/onboarding/websocket/WebSocketFrame;Z)V";
			try {
				// Four slots hold the socket, the two frames and the flag, in the order of the
				// Java signature.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue ((websocket == null) ? IntPtr.Zero : websocket.Handle);
				__args [1] = new JniArgumentValue ((serverCloseFrame == null) ? IntPtr.Zero : serverCloseFrame.Handle);
				__args [2] = new JniArgumentValue ((clientCloseFrame == null) ? IntPtr.Zero : clientCloseFrame.Handle);
				// closedByServer is a plain value, so it needs no null check and nothing has to
				// keep it alive.
				__args [3] = new JniArgumentValue (closedByServer);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the three wrappers reachable. The boolean has no handle to protect.
				global::System.GC.KeepAlive (websocket);
				global::System.GC.KeepAlive (serverCloseFrame);
				global::System.GC.KeepAlive (clientCloseFrame);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls of onError.
		/// </summary>
		static Delegate? cb_onError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for onError. Its delegate receives the socket and a WebSocketException
		/// reference.
		/// </summary>
		static Delegate GetOnError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Handler ()
		{
			if (cb_onError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_ == null)
				cb_onError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_);
			return cb_onError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_;
		}

		/// <summary>
		/// Java entry for onError. The cause is wrapped as a WebSocketException peer and passed to
		/// the override as an argument, not raised.
		/// </summary>
		static void n_OnError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_ (IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_cause)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Websocket.WebSocketAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket> (native_websocket, JniHandleOwnership.DoNotTransfer)!;
			var cause = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketException> (native_cause, JniHandleOwnership.DoNotTransfer)!;
			// The override receives the socket and the cause. Nothing is rethrown on return.
			__this.OnError (websocket, cause);
		}
#pragma warning restore 0169

		/// <summary>
		/// Managed-to-Java call of onError on this object.
		/// </summary>
		[global::Android.Runtime.Register ("onError", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketException;)V", "GetOnError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Handler")]
		public virtual unsafe void OnError (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.WebSocketException cause)
		{
			const string __id = "onError.(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketException;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((websocket == null) ? IntPtr.Zero : websocket.Handle);
				// The cause handle is read through the Throwable base type. A null cause is passed
				// as a null reference.
				__args [1] = new JniArgumentValue ((cause == null) ? IntPtr.Zero : ((global::Java.Lang.Throwable) cause).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the socket and cause wrappers alive until the Java method returns.
				global::System.GC.KeepAlive (websocket);
				global::System.GC.KeepAlive (cause);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls of onFrame.
		/// </summary>
		static Delegate? cb_onFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for onFrame, named in the Register attribute on OnFrame.
		/// </summary>
		static Delegate GetOnFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Handler ()
		{
			if (cb_onFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ == null)
				cb_onFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_);
			return cb_onFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
		}

		/// <summary>
		/// Java entry for onFrame. It wraps the borrowed socket and frame references and dispatches
		/// virtually.
		/// </summary>
		static void n_OnFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ (IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_frame)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Websocket.WebSocketAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket> (native_websocket, JniHandleOwnership.DoNotTransfer)!;
			var frame = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame> (native_frame, JniHandleOwnership.DoNotTransfer)!;
			// The override runs with wrappers that share the Java caller's references.
			__this.OnFrame (websocket, frame);
		}
#pragma warning restore 0169

		/// <summary>
		/// Managed-to-Java call of onFrame with the socket and frame handles.
		/// </summary>
		[global::Android.Runtime.Register ("onFrame", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V", "GetOnFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Handler")]
		public virtual unsafe void OnFrame (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame frame)
		{
			const string __id = "onFrame.(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((websocket == null) ? IntPtr.Zero : websocket.Handle);
				// A null frame becomes a null Java reference.
				__args [1] = new JniArgumentValue ((frame == null) ? IntPtr.Zero : frame.Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Both wrappers stay reachable until the Java call completes.
				global::System.GC.KeepAlive (websocket);
				global::System.GC.KeepAlive (frame);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls of onFrameError.
		/// </summary>
		static Delegate? cb_onFrameError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for onFrameError. Its delegate carries three references, socket, cause and
		/// frame, matching n_OnFrameError.
		/// </summary>
		static Delegate GetOnFrameError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Handler ()
		{
			if (cb_onFrameError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ == null)
				cb_onFrameError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_OnFrameError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Lcom_melnodex_onboarding_websocket_WebSocketFrame_);
			return cb_onFrameError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
		}

		/// <summary>
		/// Java entry for onFrameError. The three references are wrapped in signature order:
		/// socket, then cause, then the frame involved.
		/// </summary>
		static void n_OnFrameError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ (IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_cause, IntPtr native_frame)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Websocket.WebSocketAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket> (native_websocket, JniHandleOwnership.DoNotTransfer)!;
			var cause = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketException> (native_cause, JniHandleOwnership.DoNotTransfer)!;
			var frame = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame> (native_frame, JniHandleOwnership.DoNotTransfer)!;
			// The override receives all three wrappers. A null frame or cause from Java arrives as
			// null.
			__this.OnFrameError (websocket, cause, frame);
		}
#pragma warning restore 0169

		/// <summary>
		/// Managed-to-Java call of onFrameError, with three arguments in the order of the JNI
		/// signature.
		/// </summary>
		[global::Android.Runtime.Register ("onFrameError", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketException;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V", "GetOnFrameError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Handler")]
		public virtual unsafe void OnFrameError (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.WebSocketException cause, global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame frame)
		{
			const string __id = "onFrameError.(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketException;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V";
			try {
				// Three slots, ordered socket, cause, frame. Swapping them would pass the wrong
				// object type to Java.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((websocket == null) ? IntPtr.Zero : websocket.Handle);
				// The cause handle is read through the Throwable base type, and null becomes a
				// null reference.
				__args [1] = new JniArgumentValue ((cause == null) ? IntPtr.Zero : ((global::Java.Lang.Throwable) cause).Handle);
				__args [2] = new JniArgumentValue ((frame == null) ? IntPtr.Zero : frame.Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps all three wrappers reachable for the duration of the call.
				global::System.GC.KeepAlive (websocket);
				global::System.GC.KeepAlive (cause);
				global::System.GC.KeepAlive (frame);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls of onFrameSent.
		/// </summary>
		static Delegate? cb_onFrameSent_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for onFrameSent, found by name through the Register attribute on OnFrameSent.
		/// </summary>
		static Delegate GetOnFrameSent_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Handler ()
		{
			if (cb_onFrameSent_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ == null)
				cb_onFrameSent_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnFrameSent_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_);
			return cb_onFrameSent_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
		}

		/// <summary>
		/// Java entry for onFrameSent. It wraps the socket and frame and dispatches virtually to
		/// the override.
		/// </summary>
		static void n_OnFrameSent_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ (IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_frame)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Websocket.WebSocketAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket> (native_websocket, JniHandleOwnership.DoNotTransfer)!;
			var frame = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame> (native_frame, JniHandleOwnership.DoNotTransfer)!;
			// Runs the managed override on the peer found for native__this.
			__this.OnFrameSent (websocket, frame);
		}
#pragma warning restore 0169

		/// <summary>
		/// Managed-to-Java call of onFrameSent with the socket and frame handles.
		/// </summary>
		[global::Android.Runtime.Register ("onFrameSent", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V", "GetOnFrameSent_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Handler")]
		public virtual unsafe void OnFrameSent (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame frame)
		{
			const string __id = "onFrameSent.(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((websocket == null) ? IntPtr.Zero : websocket.Handle);
				// A missing frame is passed as a null reference.
				__args [1] = new JniArgumentValue ((frame == null) ? IntPtr.Zero : frame.Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps both wrappers reachable until the Java method returns.
				global::System.GC.KeepAlive (websocket);
				global::System.GC.KeepAlive (frame);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls of onFrameUnsent.
		/// </summary>
		static Delegate? cb_onFrameUnsent_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for onFrameUnsent, named in the Register attribute on OnFrameUnsent.
		/// </summary>
		static Delegate GetOnFrameUnsent_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Handler ()
		{
			if (cb_onFrameUnsent_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ == null)
				cb_onFrameUnsent_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnFrameUnsent_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_);
			return cb_onFrameUnsent_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
		}

		/// <summary>
		/// Java entry for onFrameUnsent. It wraps both borrowed references and calls the virtual
		/// method.
		/// </summary>
		static void n_OnFrameUnsent_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ (IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_frame)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Websocket.WebSocketAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket> (native_websocket, JniHandleOwnership.DoNotTransfer)!;
			var frame = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame> (native_frame, JniHandleOwnership.DoNotTransfer)!;
			// The override receives managed wrappers. Nothing is released afterwards because the
			// references belong to the Java caller.
			__this.OnFrameUnsent (websocket, frame);
		}
#pragma warning restore 0169

		/// <summary>
		/// Managed-to-Java call of onFrameUnsent, with the same layout as OnFrameSent.
		/// </summary>
		[global::Android.Runtime.Register ("onFrameUnsent", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V", "GetOnFrameUnsent_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Handler")]
		public virtual unsafe void OnFrameUnsent (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame frame)
		{
			const string __id = "onFrameUnsent.(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((websocket == null) ? IntPtr.Zero : websocket.Handle);
				// A null frame becomes a null Java reference.
				__args [1] = new JniArgumentValue ((frame == null) ? IntPtr.Zero : frame.Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps both wrappers alive until Java has finished with them.
				global::System.GC.KeepAlive (websocket);
				global::System.GC.KeepAlive (frame);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls of onMessageDecompressionError.
		/// </summary>
		static Delegate? cb_onMessageDecompressionError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_arrayB;
#pragma warning disable 0169
		/// <summary>
		/// Connector for onMessageDecompressionError. Its delegate takes three references: the
		/// socket, the cause and the byte array.
		/// </summary>
		static Delegate GetOnMessageDecompressionError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_arrayBHandler ()
		{
			if (cb_onMessageDecompressionError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_arrayB == null)
				cb_onMessageDecompressionError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_OnMessageDecompressionError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_arrayB);
			return cb_onMessageDecompressionError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_arrayB;
		}

		/// <summary>
		/// Java entry for onMessageDecompressionError. The socket and cause are wrapped as peers,
		/// while the byte array is copied into a managed byte[].
		/// </summary>
		static void n_OnMessageDecompressionError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_cause, IntPtr native_compressed)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Websocket.WebSocketAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket> (native_websocket, JniHandleOwnership.DoNotTransfer)!;
			var cause = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketException> (native_cause, JniHandleOwnership.DoNotTransfer)!;
			// The bytes are copied out of the caller's Java array, which stays owned by the
			// caller. The result is null when no array was passed.
			var compressed = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_compressed, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.OnMessageDecompressionError (websocket, cause, compressed);
			// Copies any changes the override made to compressed back into the Java array, so the
			// Java caller sees them. This step is skipped when there is no array.
			if (compressed != null)
				JNIEnv.CopyArray (compressed, native_compressed);
		}
#pragma warning restore 0169

		/// <summary>
		/// Managed-to-Java call of onMessageDecompressionError. The bytes go out as a temporary
		/// Java array and are copied back after the call.
		/// </summary>
		[global::Android.Runtime.Register ("onMessageDecompressionError", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketException;[B)V", "GetOnMessageDecompressionError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_arrayBHandler")]
		public virtual unsafe void OnMessageDecompressionError (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.WebSocketException cause, byte[] compressed)
		{
			const string __id = "onMessageDecompressionError.(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketException;[B)V";
			// Creates a Java byte array holding a copy of compressed. This local reference is
			// released in the finally block.
			IntPtr native_compressed = JNIEnv.NewArray (compressed);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((websocket == null) ? IntPtr.Zero : websocket.Handle);
				// The cause handle is read through the Throwable base type, and null becomes a
				// null reference.
				__args [1] = new JniArgumentValue ((cause == null) ? IntPtr.Zero : ((global::Java.Lang.Throwable) cause).Handle);
				__args [2] = new JniArgumentValue (native_compressed);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Only a non-null compressed has a Java copy to read back and free.
				if (compressed != null) {
					// Brings any changes the Java method made to the array back into compressed
					// before the reference is dropped.
					JNIEnv.CopyArray (native_compressed, compressed);
					// Frees the temporary array reference right away instead of leaving it until
					// the thread returns to Java.
					JNIEnv.DeleteLocalRef (native_compressed);
				}
				// Keeps the socket and cause wrappers reachable until the call ends.
				global::System.GC.KeepAlive (websocket);
				global::System.GC.KeepAlive (cause);
				global::System.GC.KeepAlive (compressed);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls of onMessageError.
		/// </summary>
		static Delegate? cb_onMessageError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Ljava_util_List_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for onMessageError. Its delegate carries the socket, the cause and a Java List
		/// as three references.
		/// </summary>
		static Delegate GetOnMessageError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Ljava_util_List_Handler ()
		{
			if (cb_onMessageError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Ljava_util_List_ == null)
				cb_onMessageError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_OnMessageError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Ljava_util_List_);
			return cb_onMessageError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Ljava_util_List_;
		}

		/// <summary>
		/// Java entry for onMessageError. The frames arrive as a Java List and are presented to the
		/// override as a list of WebSocketFrame.
		/// </summary>
		static void n_OnMessageError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_cause, IntPtr native_frames)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Websocket.WebSocketAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket> (native_websocket, JniHandleOwnership.DoNotTransfer)!;
			var cause = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketException> (native_cause, JniHandleOwnership.DoNotTransfer)!;
			// FromJniHandle with DoNotTransfer produces a managed list for the caller's Java List
			// without taking over its reference.
			var frames = global::Android.Runtime.JavaList<global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame>.FromJniHandle (native_frames, JniHandleOwnership.DoNotTransfer)!;
			// The override receives the socket, the cause and the frame list.
			__this.OnMessageError (websocket, cause, frames);
		}
#pragma warning restore 0169

		/// <summary>
		/// Managed-to-Java call of onMessageError. A Java List has to be produced for frames
		/// because an IList is not itself a Java peer.
		/// </summary>
		[global::Android.Runtime.Register ("onMessageError", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketException;Ljava/util/List;)V", "GetOnMessageError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Ljava_util_List_Handler")]
		public virtual unsafe void OnMessageError (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.WebSocketException cause, global::System.Collections.Generic.IList<global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame> frames)
		{
			const string __id = "onMessageError.(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketException;Ljava/util/List;)V";
			// Builds a local reference to a Java List for frames. This method owns it and deletes
			// it in the finally block.
			IntPtr native_frames = global::Android.Runtime.JavaList<global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame>.ToLocalJniHandle (frames);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((websocket == null) ? IntPtr.Zero : websocket.Handle);
				// The cause handle is read through the Throwable base type, and null becomes a
				// null reference.
				__args [1] = new JniArgumentValue ((cause == null) ? IntPtr.Zero : ((global::Java.Lang.Throwable) cause).Handle);
				__args [2] = new JniArgumentValue (native_frames);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Deletes the List reference made above, so no local reference is left behind per
				// call.
				JNIEnv.DeleteLocalRef (native_frames);
				// Keeps the socket, cause and frame list reachable until the Java method returns.
				global::System.GC.KeepAlive (websocket);
				global::System.GC.KeepAlive (cause);
				global::System.GC.KeepAlive (frames);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls of onPingFrame.
		/// </summary>
		static Delegate? cb_onPingFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for onPingFrame, named by the Register attribute on OnPingFrame.
		/// </summary>
		static Delegate GetOnPingFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Handler ()
		{
			if (cb_onPingFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ == null)
				cb_onPingFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnPingFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_);
			return cb_onPingFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
		}

		/// <summary>
		/// Java entry for onPingFrame. It wraps the socket and frame and dispatches virtually.
		/// </summary>
		static void n_OnPingFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ (IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_frame)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Websocket.WebSocketAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket> (native_websocket, JniHandleOwnership.DoNotTransfer)!;
			var frame = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame> (native_frame, JniHandleOwnership.DoNotTransfer)!;
			// Runs the managed override. A null frame from Java arrives as null.
			__this.OnPingFrame (websocket, frame);
		}
#pragma warning restore 0169

		/// <summary>
		/// Managed-to-Java call of onPingFrame with the socket and frame handles.
		/// </summary>
		[global::Android.Runtime.Register ("onPingFrame", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V", "GetOnPingFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Handler")]
		public virtual unsafe void OnPingFrame (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame frame)
		{
			const string __id = "onPingFrame.(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((websocket == null) ? IntPtr.Zero : websocket.Handle);
				// A null frame is passed as a null reference.
				__args [1] = new JniArgumentValue ((frame == null) ? IntPtr.Zero : frame.Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps both wrappers reachable until the Java call returns.
				global::System.GC.KeepAlive (websocket);
				global::System.GC.KeepAlive (frame);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls of onPongFrame.
		/// </summary>
		static Delegate? cb_onPongFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for onPongFrame, found through the Register attribute on OnPongFrame.
		/// </summary>
		static Delegate GetOnPongFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Handler ()
		{
			if (cb_onPongFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ == null)
				cb_onPongFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnPongFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_);
			return cb_onPongFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
		}

		/// <summary>
		/// Java entry for onPongFrame. It wraps the borrowed references and calls the virtual
		/// method.
		/// </summary>
		static void n_OnPongFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ (IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_frame)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Websocket.WebSocketAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket> (native_websocket, JniHandleOwnership.DoNotTransfer)!;
			var frame = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame> (native_frame, JniHandleOwnership.DoNotTransfer)!;
			// The override runs on the managed peer for native__this.
			__this.OnPongFrame (websocket, frame);
		}
#pragma warning restore 0169

		/// <summary>
		/// Managed-to-Java call of onPongFrame, with the same layout as OnPingFrame.
		/// </summary>
		[global::Android.Runtime.Register ("onPongFrame", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V", "GetOnPongFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Handler")]
		public virtual unsafe void OnPongFrame (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame frame)
		{
			const string __id = "onPongFrame.(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((websocket == null) ? IntPtr.Zero : websocket.Handle);
				// A missing frame is sent as a null Java reference.
				__args [1] = new JniArgumentValue ((frame == null) ? IntPtr.Zero : frame.Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Both wrappers stay alive for the duration of the Java call.
				global::System.GC.KeepAlive (websocket);
				global::System.GC.KeepAlive (frame);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls of onSendError.
		/// </summary>
		static Delegate? cb_onSendError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for onSendError. Its delegate takes three references: socket, cause and frame.
		/// </summary>
		static Delegate GetOnSendError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Handler ()
		{
			if (cb_onSendError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ == null)
				cb_onSendError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_OnSendError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Lcom_melnodex_onboarding_websocket_WebSocketFrame_);
			return cb_onSendError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
		}

		/// <summary>
		/// Java entry for onSendError. It wraps socket, cause and frame in signature order and
		/// dispatches virtually.
		/// </summary>
		static void n_OnSendError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ (IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_cause, IntPtr native_frame)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Websocket.WebSocketAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket> (native_websocket, JniHandleOwnership.DoNotTransfer)!;
			var cause = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketException> (native_cause, JniHandleOwnership.DoNotTransfer)!;
			var frame = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame> (native_frame, JniHandleOwnership.DoNotTransfer)!;
			// The override receives the wrapped cause as an argument. Nothing is thrown on return.
			__this.OnSendError (websocket, cause, frame);
		}
#pragma warning restore 0169

		/// <summary>
		/// Managed-to-Java call of onSendError, with arguments in the order of the JNI signature.
		/// </summary>
		[global::Android.Runtime.Register ("onSendError", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketException;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V", "GetOnSendError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Handler")]
		public virtual unsafe void OnSendError (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.WebSocketException cause, global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame frame)
		{
			const string __id = "onSendError.(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketException;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((websocket == null) ? IntPtr.Zero : websocket.Handle);
				// The cause handle is read through the Throwable base type, and null becomes a
				// null reference.
				__args [1] = new JniArgumentValue ((cause == null) ? IntPtr.Zero : ((global::Java.Lang.Throwable) cause).Handle);
				__args [2] = new JniArgumentValue ((frame == null) ? IntPtr.Zero : frame.Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps all three wrappers reachable until the Java method returns.
				global::System.GC.KeepAlive (websocket);
				global::System.GC.KeepAlive (cause);
				global::System.GC.KeepAlive (frame);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls of onSendingFrame.
		/// </summary>
		static Delegate? cb_onSendingFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for onSendingFrame, named in the Register attribute on OnSendingFrame.
		/// </summary>
		static Delegate GetOnSendingFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Handler ()
		{
			if (cb_onSendingFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ == null)
				cb_onSendingFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnSendingFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_);
			return cb_onSendingFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
		}

		/// <summary>
		/// Java entry for onSendingFrame. It wraps the socket and frame and calls the virtual
		/// method.
		/// </summary>
		static void n_OnSendingFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ (IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_frame)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Websocket.WebSocketAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket> (native_websocket, JniHandleOwnership.DoNotTransfer)!;
			var frame = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame> (native_frame, JniHandleOwnership.DoNotTransfer)!;
			// The override receives wrappers over the Java caller's references.
			__this.OnSendingFrame (websocket, frame);
		}
#pragma warning restore 0169

		/// <summary>
		/// Managed-to-Java call of onSendingFrame with the socket and frame handles.
		/// </summary>
		[global::Android.Runtime.Register ("onSendingFrame", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V", "GetOnSendingFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Handler")]
		public virtual unsafe void OnSendingFrame (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame frame)
		{
			const string __id = "onSendingFrame.(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((websocket == null) ? IntPtr.Zero : websocket.Handle);
				// A null frame is passed as a null reference.
				__args [1] = new JniArgumentValue ((frame == null) ? IntPtr.Zero : frame.Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps both wrappers reachable until Java is done.
				global::System.GC.KeepAlive (websocket);
				global::System.GC.KeepAlive (frame);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls of onSendingHandshake.
		/// </summary>
		static Delegate? cb_onSendingHandshake_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_lang_String_Ljava_util_List_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for onSendingHandshake. Its delegate receives three references: the socket, a
		/// Java String and a Java List.
		/// </summary>
		static Delegate GetOnSendingHandshake_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_lang_String_Ljava_util_List_Handler ()
		{
			if (cb_onSendingHandshake_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_lang_String_Ljava_util_List_ == null)
				cb_onSendingHandshake_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_lang_String_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_OnSendingHandshake_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_lang_String_Ljava_util_List_);
			return cb_onSendingHandshake_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_lang_String_Ljava_util_List_;
		}

		/// <summary>
		/// Java entry for onSendingHandshake. The request line comes in as a Java String and the
		/// headers as a Java List of string arrays; both are converted for the override.
		/// </summary>
		static void n_OnSendingHandshake_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_lang_String_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_requestLine, IntPtr native_headers)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Websocket.WebSocketAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket> (native_websocket, JniHandleOwnership.DoNotTransfer)!;
			// Reads the Java string into a managed string. The caller's reference is left
			// untouched.
			var requestLine = global::Android.Runtime.JNIEnv.GetString (native_requestLine, JniHandleOwnership.DoNotTransfer)!;
			// Presents the Java List as a list of string arrays without taking over the caller's
			// reference.
			var headers = global::Android.Runtime.JavaList<string[]?>.FromJniHandle (native_headers, JniHandleOwnership.DoNotTransfer)!;
			__this.OnSendingHandshake (websocket, requestLine, headers);
		}
#pragma warning restore 0169

		/// <summary>
		/// Managed-to-Java call of onSendingHandshake. Both the string and the list need Java
		/// objects made for them before the call.
		/// </summary>
		[global::Android.Runtime.Register ("onSendingHandshake", "(Lcom/melnodex/onboarding/websocket/WebSocket;Ljava/lang/String;Ljava/util/List;)V", "GetOnSendingHandshake_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_lang_String_Ljava_util_List_Handler")]
		public virtual unsafe void OnSendingHandshake (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, string requestLine, global::System.Collections.Generic.IList<string[]> headers)
		{
			const string __id = "onSendingHandshake.(Lcom/melnodex/onboarding/websocket/WebSocket;Ljava/lang/String;Ljava/util/List;)V";
			// NewString makes a new Java string holding requestLine's characters, held through a
			// local reference owned by this method.
			IntPtr native_requestLine = JNIEnv.NewString (requestLine);
			// Builds a local reference to a Java List for headers, which is also owned by this
			// method.
			IntPtr native_headers = global::Android.Runtime.JavaList<string[]>.ToLocalJniHandle (headers);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((websocket == null) ? IntPtr.Zero : websocket.Handle);
				__args [1] = new JniArgumentValue (native_requestLine);
				__args [2] = new JniArgumentValue (native_headers);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Deletes both local references made above. requestLine itself needs no KeepAlive
				// because Java receives only the Java string made from it.
				JNIEnv.DeleteLocalRef (native_requestLine);
				JNIEnv.DeleteLocalRef (native_headers);
				// Keeps the socket wrapper and the headers list reachable until the call ends.
				global::System.GC.KeepAlive (websocket);
				global::System.GC.KeepAlive (headers);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls of onStateChanged.
		/// </summary>
		static Delegate? cb_onStateChanged_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketState_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for onStateChanged. Its delegate takes the socket and a WebSocketState
		/// reference.
		/// </summary>
		static Delegate GetOnStateChanged_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketState_Handler ()
		{
			if (cb_onStateChanged_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketState_ == null)
				cb_onStateChanged_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketState_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnStateChanged_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketState_);
			return cb_onStateChanged_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketState_;
		}

		/// <summary>
		/// Java entry for onStateChanged. The new state arrives as a Java object and is wrapped as
		/// a WebSocketState peer before the override runs.
		/// </summary>
		static void n_OnStateChanged_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketState_ (IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_newState)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Websocket.WebSocketAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket> (native_websocket, JniHandleOwnership.DoNotTransfer)!;
			var newState = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketState> (native_newState, JniHandleOwnership.DoNotTransfer)!;
			// The override receives the socket and the wrapped state. A null state from Java
			// arrives as null.
			__this.OnStateChanged (websocket, newState);
		}
#pragma warning restore 0169

		/// <summary>
		/// Managed-to-Java call of onStateChanged on this object.
		/// </summary>
		[global::Android.Runtime.Register ("onStateChanged", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketState;)V", "GetOnStateChanged_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketState_Handler")]
		public virtual unsafe void OnStateChanged (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.WebSocketState newState)
		{
			const string __id = "onStateChanged.(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketState;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((websocket == null) ? IntPtr.Zero : websocket.Handle);
				// The state's handle is read through the Java.Lang.Object base type. A null state
				// becomes a null reference.
				__args [1] = new JniArgumentValue ((newState == null) ? IntPtr.Zero : ((global::Java.Lang.Object) newState).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the socket and state wrappers reachable until the Java call returns.
				global::System.GC.KeepAlive (websocket);
				global::System.GC.KeepAlive (newState);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls of onTextFrame.
		/// </summary>
		static Delegate? cb_onTextFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for onTextFrame, named by the Register attribute on OnTextFrame.
		/// </summary>
		static Delegate GetOnTextFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Handler ()
		{
			if (cb_onTextFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ == null)
				cb_onTextFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnTextFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_);
			return cb_onTextFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
		}

		/// <summary>
		/// Java entry for onTextFrame. It wraps socket and frame from borrowed references and
		/// dispatches virtually.
		/// </summary>
		static void n_OnTextFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ (IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_frame)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Websocket.WebSocketAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket> (native_websocket, JniHandleOwnership.DoNotTransfer)!;
			var frame = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame> (native_frame, JniHandleOwnership.DoNotTransfer)!;
			// Runs the managed override on the peer for native__this.
			__this.OnTextFrame (websocket, frame);
		}
#pragma warning restore 0169

		/// <summary>
		/// Managed-to-Java call of onTextFrame with the socket and frame handles.
		/// </summary>
		[global::Android.Runtime.Register ("onTextFrame", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V", "GetOnTextFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Handler")]
		public virtual unsafe void OnTextFrame (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame frame)
		{
			const string __id = "onTextFrame.(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((websocket == null) ? IntPtr.Zero : websocket.Handle);
				// A missing frame is passed as a null Java reference.
				__args [1] = new JniArgumentValue ((frame == null) ? IntPtr.Zero : frame.Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Both wrappers stay reachable until the Java method returns.
				global::System.GC.KeepAlive (websocket);
				global::System.GC.KeepAlive (frame);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls of onTextMessageError.
		/// </summary>
		static Delegate? cb_onTextMessageError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_arrayB;
#pragma warning disable 0169
		/// <summary>
		/// Connector for onTextMessageError. Its delegate carries the socket, the cause and the
		/// byte array as three references.
		/// </summary>
		static Delegate GetOnTextMessageError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_arrayBHandler ()
		{
			if (cb_onTextMessageError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_arrayB == null)
				cb_onTextMessageError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_OnTextMessageError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_arrayB);
			return cb_onTextMessageError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_arrayB;
		}

		/// <summary>
		/// Java entry for onTextMessageError. It wraps socket and cause as peers and copies the
		/// byte array into a managed byte[].
		/// </summary>
		static void n_OnTextMessageError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_cause, IntPtr native_data)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Websocket.WebSocketAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket> (native_websocket, JniHandleOwnership.DoNotTransfer)!;
			var cause = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketException> (native_cause, JniHandleOwnership.DoNotTransfer)!;
			// The bytes are copied out of the caller's array. The result is null when Java passed
			// none.
			var data = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_data, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.OnTextMessageError (websocket, cause, data);
			// Writes any changes the override made to data back into the Java array so the caller
			// sees them. This step is skipped for a null array.
			if (data != null)
				JNIEnv.CopyArray (data, native_data);
		}
#pragma warning restore 0169

		/// <summary>
		/// Managed-to-Java call of onTextMessageError. data travels as a temporary Java array copy.
		/// </summary>
		[global::Android.Runtime.Register ("onTextMessageError", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketException;[B)V", "GetOnTextMessageError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_arrayBHandler")]
		public virtual unsafe void OnTextMessageError (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.WebSocketException cause, byte[] data)
		{
			const string __id = "onTextMessageError.(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketException;[B)V";
			// Creates a Java byte array holding a copy of data, released in the finally block.
			IntPtr native_data = JNIEnv.NewArray (data);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((websocket == null) ? IntPtr.Zero : websocket.Handle);
				// The cause handle is read through the Throwable base type, and null becomes a
				// null reference.
				__args [1] = new JniArgumentValue ((cause == null) ? IntPtr.Zero : ((global::Java.Lang.Throwable) cause).Handle);
				__args [2] = new JniArgumentValue (native_data);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Only a non-null data has a Java copy to read back and release.
				if (data != null) {
					// Brings changes the Java method made to the array back into data.
					JNIEnv.CopyArray (native_data, data);
					// Frees the temporary array's local reference as soon as it has been read
					// back.
					JNIEnv.DeleteLocalRef (native_data);
				}
				// Keeps the socket and cause wrappers alive until the call has finished.
				global::System.GC.KeepAlive (websocket);
				global::System.GC.KeepAlive (cause);
				global::System.GC.KeepAlive (data);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls of onThreadCreated.
		/// </summary>
		static Delegate? cb_onThreadCreated_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for onThreadCreated. Its delegate takes three references: socket, thread type
		/// and thread.
		/// </summary>
		static Delegate GetOnThreadCreated_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_Handler ()
		{
			if (cb_onThreadCreated_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_ == null)
				cb_onThreadCreated_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_OnThreadCreated_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_);
			return cb_onThreadCreated_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_;
		}

		/// <summary>
		/// Java entry for onThreadCreated. The thread type is wrapped as a ThreadType peer and the
		/// thread as a Java.Lang.Thread peer, and neither takes ownership.
		/// </summary>
		static void n_OnThreadCreated_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_ (IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_threadType, IntPtr native_thread)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Websocket.WebSocketAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket> (native_websocket, JniHandleOwnership.DoNotTransfer)!;
			var threadType = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.ThreadType> (native_threadType, JniHandleOwnership.DoNotTransfer)!;
			var thread = global::Java.Lang.Object.GetObject<global::Java.Lang.Thread> (native_thread, JniHandleOwnership.DoNotTransfer)!;
			// The override receives the three wrappers. Nulls from Java arrive as null.
			__this.OnThreadCreated (websocket, threadType, thread);
		}
#pragma warning restore 0169

		/// <summary>
		/// Managed-to-Java call of onThreadCreated with the socket, thread type and thread.
		/// </summary>
		[global::Android.Runtime.Register ("onThreadCreated", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/ThreadType;Ljava/lang/Thread;)V", "GetOnThreadCreated_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_Handler")]
		public virtual unsafe void OnThreadCreated (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.ThreadType threadType, global::Java.Lang.Thread thread)
		{
			const string __id = "onThreadCreated.(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/ThreadType;Ljava/lang/Thread;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((websocket == null) ? IntPtr.Zero : websocket.Handle);
				// Both the thread type and the thread handles are read through the
				// Java.Lang.Object base type. A null value becomes a null reference.
				__args [1] = new JniArgumentValue ((threadType == null) ? IntPtr.Zero : ((global::Java.Lang.Object) threadType).Handle);
				__args [2] = new JniArgumentValue ((thread == null) ? IntPtr.Zero : ((global::Java.Lang.Object) thread).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps all three wrappers reachable until the Java call returns.
				global::System.GC.KeepAlive (websocket);
				global::System.GC.KeepAlive (threadType);
				global::System.GC.KeepAlive (thread);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls of onThreadStarted.
		/// </summary>
		static Delegate? cb_onThreadStarted_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for onThreadStarted, with the same three-reference delegate shape as
		/// onThreadCreated.
		/// </summary>
		static Delegate GetOnThreadStarted_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_Handler ()
		{
			if (cb_onThreadStarted_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_ == null)
				cb_onThreadStarted_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_OnThreadStarted_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_);
			return cb_onThreadStarted_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_;
		}

		/// <summary>
		/// Java entry for onThreadStarted. It wraps the socket, the thread type and the thread,
		/// then dispatches virtually.
		/// </summary>
		static void n_OnThreadStarted_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_ (IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_threadType, IntPtr native_thread)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Websocket.WebSocketAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket> (native_websocket, JniHandleOwnership.DoNotTransfer)!;
			var threadType = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.ThreadType> (native_threadType, JniHandleOwnership.DoNotTransfer)!;
			var thread = global::Java.Lang.Object.GetObject<global::Java.Lang.Thread> (native_thread, JniHandleOwnership.DoNotTransfer)!;
			// Runs the managed override with the wrapped thread and its type.
			__this.OnThreadStarted (websocket, threadType, thread);
		}
#pragma warning restore 0169

		/// <summary>
		/// Managed-to-Java call of onThreadStarted, with the same layout as OnThreadCreated.
		/// </summary>
		[global::Android.Runtime.Register ("onThreadStarted", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/ThreadType;Ljava/lang/Thread;)V", "GetOnThreadStarted_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_Handler")]
		public virtual unsafe void OnThreadStarted (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.ThreadType threadType, global::Java.Lang.Thread thread)
		{
			const string __id = "onThreadStarted.(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/ThreadType;Ljava/lang/Thread;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((websocket == null) ? IntPtr.Zero : websocket.Handle);
				// The handles are read through the Java.Lang.Object base type, and null values
				// become null references.
				__args [1] = new JniArgumentValue ((threadType == null) ? IntPtr.Zero : ((global::Java.Lang.Object) threadType).Handle);
				__args [2] = new JniArgumentValue ((thread == null) ? IntPtr.Zero : ((global::Java.Lang.Object) thread).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps all three wrappers alive for the duration of the call.
				global::System.GC.KeepAlive (websocket);
				global::System.GC.KeepAlive (threadType);
				global::System.GC.KeepAlive (thread);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls of onThreadStopping.
		/// </summary>
		static Delegate? cb_onThreadStopping_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for onThreadStopping, named in the Register attribute on OnThreadStopping.
		/// </summary>
		static Delegate GetOnThreadStopping_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_Handler ()
		{
			if (cb_onThreadStopping_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_ == null)
				cb_onThreadStopping_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_OnThreadStopping_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_);
			return cb_onThreadStopping_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_;
		}

		/// <summary>
		/// Java entry for onThreadStopping. It wraps the three borrowed references and calls the
		/// virtual method.
		/// </summary>
		static void n_OnThreadStopping_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_ (IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_threadType, IntPtr native_thread)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Websocket.WebSocketAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket> (native_websocket, JniHandleOwnership.DoNotTransfer)!;
			var threadType = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.ThreadType> (native_threadType, JniHandleOwnership.DoNotTransfer)!;
			var thread = global::Java.Lang.Object.GetObject<global::Java.Lang.Thread> (native_thread, JniHandleOwnership.DoNotTransfer)!;
			// The override receives the socket, thread type and thread wrappers.
			__this.OnThreadStopping (websocket, threadType, thread);
		}
#pragma warning restore 0169

		/// <summary>
		/// Managed-to-Java call of onThreadStopping, with the same three-argument layout as
		/// OnThreadStarted.
		/// </summary>
		[global::Android.Runtime.Register ("onThreadStopping", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/ThreadType;Ljava/lang/Thread;)V", "GetOnThreadStopping_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_Handler")]
		public virtual unsafe void OnThreadStopping (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.ThreadType threadType, global::Java.Lang.Thread thread)
		{
			const string __id = "onThreadStopping.(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/ThreadType;Ljava/lang/Thread;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((websocket == null) ? IntPtr.Zero : websocket.Handle);
				// The handles are read through the Java.Lang.Object base type, and null values
				// become null references.
				__args [1] = new JniArgumentValue ((threadType == null) ? IntPtr.Zero : ((global::Java.Lang.Object) threadType).Handle);
				__args [2] = new JniArgumentValue ((thread == null) ? IntPtr.Zero : ((global::Java.Lang.Object) thread).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the three wrappers reachable until Java is done with their handles.
				global::System.GC.KeepAlive (websocket);
				global::System.GC.KeepAlive (threadType);
				global::System.GC.KeepAlive (thread);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls of onUnexpectedError.
		/// </summary>
		static Delegate? cb_onUnexpectedError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for onUnexpectedError. Its delegate takes the socket and a WebSocketException
		/// reference.
		/// </summary>
		static Delegate GetOnUnexpectedError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Handler ()
		{
			if (cb_onUnexpectedError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_ == null)
				cb_onUnexpectedError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnUnexpectedError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_);
			return cb_onUnexpectedError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_;
		}

		/// <summary>
		/// Java entry for onUnexpectedError. It wraps the cause as a WebSocketException peer and
		/// passes it to the override as an argument.
		/// </summary>
		static void n_OnUnexpectedError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_ (IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_cause)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Websocket.WebSocketAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket> (native_websocket, JniHandleOwnership.DoNotTransfer)!;
			var cause = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketException> (native_cause, JniHandleOwnership.DoNotTransfer)!;
			// The override receives the socket and the cause. Nothing is rethrown here.
			__this.OnUnexpectedError (websocket, cause);
		}
#pragma warning restore 0169

		/// <summary>
		/// Managed-to-Java call of onUnexpectedError on this object.
		/// </summary>
		[global::Android.Runtime.Register ("onUnexpectedError", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketException;)V", "GetOnUnexpectedError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Handler")]
		public virtual unsafe void OnUnexpectedError (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.WebSocketException cause)
		{
			const string __id = "onUnexpectedError.(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketException;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((websocket == null) ? IntPtr.Zero : websocket.Handle);
				// The cause handle is read through the Throwable base type, and null becomes a
				// null reference.
				__args [1] = new JniArgumentValue ((cause == null) ? IntPtr.Zero : ((global::Java.Lang.Throwable) cause).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps both wrappers reachable until the Java method returns.
				global::System.GC.KeepAlive (websocket);
				global::System.GC.KeepAlive (cause);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls of onTextMessageBytes.
		/// </summary>
		static Delegate? cb_onTextMessageBytes_Lcom_melnodex_onboarding_websocket_WebSocket_arrayB;
#pragma warning disable 0169
		/// <summary>
		/// Connector for onTextMessageBytes. Its delegate receives a WebSocket reference and a byte
		/// array reference.
		/// </summary>
		static Delegate GetOnTextMessageBytes_Lcom_melnodex_onboarding_websocket_WebSocket_arrayBHandler ()
		{
			if (cb_onTextMessageBytes_Lcom_melnodex_onboarding_websocket_WebSocket_arrayB == null)
				cb_onTextMessageBytes_Lcom_melnodex_onboarding_websocket_WebSocket_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnTextMessageBytes_Lcom_melnodex_onboarding_websocket_WebSocket_arrayB);
			return cb_onTextMessageBytes_Lcom_melnodex_onboarding_websocket_WebSocket_arrayB;
		}

		/// <summary>
		/// Java entry for onTextMessageBytes. native_p0 is wrapped as a WebSocket peer, and
		/// native_p1's bytes are copied into a managed byte[].
		/// </summary>
		static void n_OnTextMessageBytes_Lcom_melnodex_onboarding_websocket_WebSocket_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Websocket.WebSocketAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			// The bytes are copied out of the caller's Java array. p1 is null when Java passed no
			// array.
			var p1 = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.OnTextMessageBytes (p0, p1);
			// Writes changes the override made to p1 back into the Java array. This step is
			// skipped when p1 is null.
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Managed-to-Java call of onTextMessageBytes. p1 travels as a temporary Java array that is
		/// copied back after the call.
		/// </summary>
		[global::Android.Runtime.Register ("onTextMessageBytes", "(Lcom/melnodex/onboarding/websocket/WebSocket;[B)V", "GetOnTextMessageBytes_Lcom_melnodex_onboarding_websocket_WebSocket_arrayBHandler")]
		public virtual unsafe void OnTextMessageBytes (global::Com.Melnodex.Onboarding.Websocket.WebSocket p0, byte[] p1)
		{
			const string __id = "onTextMessageBytes.(Lcom/melnodex/onboarding/websocket/WebSocket;[B)V";
			// Creates a Java byte array holding a copy of p1, released in the finally block.
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
				__args [1] = new JniArgumentValue (native_p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Only a non-null p1 has a Java copy to read back and release.
				if (p1 != null) {
					// Brings changes the Java method made to the array back into p1.
					JNIEnv.CopyArray (native_p1, p1);
					// Frees the temporary array reference right away.
					JNIEnv.DeleteLocalRef (native_p1);
				}
				// Keeps the WebSocket wrapper p0 reachable until the call has finished.
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls of onTextMessageString.
		/// </summary>
		static Delegate? cb_onTextMessageString_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for onTextMessageString. Its delegate receives a WebSocket reference and a
		/// Java String reference.
		/// </summary>
		static Delegate GetOnTextMessageString_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_lang_String_Handler ()
		{
			if (cb_onTextMessageString_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_lang_String_ == null)
				cb_onTextMessageString_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnTextMessageString_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_lang_String_);
			return cb_onTextMessageString_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_lang_String_;
		}

		/// <summary>
		/// Java entry for onTextMessageString. native_p0 is wrapped as a WebSocket peer, and
		/// native_p1 is read into a managed string.
		/// </summary>
		static void n_OnTextMessageString_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Websocket.WebSocketAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			// Reads the Java string into a managed string, leaving the caller's reference in
			// place.
			var p1 = global::Android.Runtime.JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer)!;
			__this.OnTextMessageString (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Managed-to-Java call of onTextMessageString. A Java string is made from p1 for the call.
		/// </summary>
		[global::Android.Runtime.Register ("onTextMessageString", "(Lcom/melnodex/onboarding/websocket/WebSocket;Ljava/lang/String;)V", "GetOnTextMessageString_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_lang_String_Handler")]
		public virtual unsafe void OnTextMessageString (global::Com.Melnodex.Onboarding.Websocket.WebSocket p0, string p1)
		{
			const string __id = "onTextMessageString.(Lcom/melnodex/onboarding/websocket/WebSocket;Ljava/lang/String;)V";
			// NewString makes a new Java string from p1, held by a local reference this method
			// owns.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
				__args [1] = new JniArgumentValue (native_p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Deletes the string reference made above. p1 is a managed string, so only p0 has
				// a handle that must be kept alive.
				JNIEnv.DeleteLocalRef (native_p1);
				global::System.GC.KeepAlive (p0);
			}
		}
	}
}
