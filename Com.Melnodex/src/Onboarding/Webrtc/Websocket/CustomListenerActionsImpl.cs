/*
 * Wraps a Java listener class as a C# peer type, so one managed object holds a JNI handle to one
 * Java instance and passes WebSocket events in both directions. Each event has two paths. The
 * first is a public virtual method that packs its managed arguments into JNI values and calls the
 * Java method of the same name through the shared static _members table. The second is a static n_
 * method, reached through a lazily cached delegate named in the Register attribute, that turns
 * references coming from Java back into managed peers and calls that virtual method, so a C#
 * override receives the event. Byte arrays, strings and lists cross the boundary as local
 * references that the managed side creates and releases around each call, and byte arrays are
 * copied back after the call.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Webrtc.Websocket
{
	/// <java-name>
	/// com/melnodex/onboarding/webrtc/websocket/CustomListenerActionsImpl
	/// </java-name>
	[global::Android.Runtime.Register ("com/melnodex/onboarding/webrtc/websocket/CustomListenerActionsImpl", DoNotGenerateAcw=true)]
	public class CustomListenerActionsImpl : global::Java.Lang.Object, ICustomListenerActions
	{
		/// <summary>
		/// Returns the JNI class reference behind _members, the same handle that ThresholdClass
		/// exposes. It is internal, so code elsewhere in the assembly can make class-level JNI
		/// calls against this Java class without an instance.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the runtime the member table it uses for every call on this object. A C# subclass
		/// that does not override this property resolves Java methods against the class registered
		/// in _members.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Paired with ThresholdType, this tells the runtime which Java class and which managed
		/// type mark this type's level in the hierarchy. The runtime compares an instance's type
		/// against them when it chooses how to reach the Java side.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Returns the managed type that _members was built with, which is
		/// CustomListenerActionsImpl itself rather than the runtime type of a subclass instance.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when the runtime wraps a Java object that already exists rather than creating one.
		/// The transfer value decides whether this peer takes ownership of javaReference and must
		/// release it, or leaves that reference to the caller.
		/// </summary>
		protected CustomListenerActionsImpl (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Creates a fresh Java instance through the no-argument Java constructor, whose descriptor
		/// is ()V, and binds this peer to it. The base call passes IntPtr.Zero, so no handle exists
		/// until the steps below run.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe CustomListenerActionsImpl () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle is already non-zero when the runtime builds this peer for a Java object that
			// was created first on the Java side. In that case the body stops here, because
			// creating a second Java object would leave the two sides pointing at different
			// instances.
			if (Handle != IntPtr.Zero)
				return;

			// Any exception from the create calls propagates to the caller, and the empty finally
			// releases nothing.
			try {
				// StartCreateInstance picks the Java class from GetType(), not from this class, so
				// a C# subclass gets an instance of its own Java class. The null argument means
				// the ()V constructor takes no JNI arguments.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// TransferLocalRef makes the peer take over the local reference returned by
				// StartCreateInstance and keep its own reference in its place. From this line on,
				// Handle is non-zero, which the next call needs.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Completes construction with the same ()V descriptor. It has to follow SetHandle
				// because it acts on this peer's handle, and reordering the two steps would hand
				// it a zero handle.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Holds the delegate that JNI calls for handleCallbackError. It stays null until the
		/// runtime first asks for it through the handler below, and is reused on every later
		/// request.
		/// </summary>
		static Delegate cb_handleCallbackError_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_lang_Throwable_;
#pragma warning disable 0169
		/// <summary>
		/// Its name is the third string in the Register attribute on HandleCallbackError, so the
		/// runtime finds it by name when it binds the Java native method of a Java class that
		/// stands for a C# subclass. JNINativeWrapper.CreateDelegate wraps n_HandleCallbackError so
		/// that a managed exception thrown inside it is caught by the wrapper instead of unwinding
		/// through JNI. The cast picks _JniMarshal_PPLL_V: two pointers (the JNI environment and
		/// this), two object references, and a void return.
		/// </summary>
		static Delegate GetHandleCallbackError_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_lang_Throwable_Handler ()
		{
			if (cb_handleCallbackError_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_lang_Throwable_ == null)
				cb_handleCallbackError_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_lang_Throwable_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_HandleCallbackError_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_lang_Throwable_);
			return cb_handleCallbackError_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_lang_Throwable_;
		}

		/// <summary>
		/// Java calls this method with raw references. It turns native__this into the managed peer
		/// of this object and wraps the two arguments with DoNotTransfer, because those references
		/// stay owned by the Java caller for the duration of the call. It then dispatches through
		/// the virtual HandleCallbackError, so a C# override runs. A null reference from Java
		/// becomes null here; the trailing ! only silences nullable warnings.
		/// </summary>
		static void n_HandleCallbackError_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_lang_Throwable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_cause)
		{
			// Returns the managed peer already linked to native__this. If none exists yet, one is
			// created through the protected (IntPtr, JniHandleOwnership) constructor.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Websocket.CustomListenerActionsImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket> (native_websocket, JniHandleOwnership.DoNotTransfer)!;
			var cause = global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable> (native_cause, JniHandleOwnership.DoNotTransfer)!;
			__this.HandleCallbackError (websocket, cause);
		}
#pragma warning restore 0169

		/// <summary>
		/// Links HandleCallbackError to the Java method handleCallbackError, which takes a
		/// WebSocket and a java.lang.Throwable and returns void (V). The third string names the
		/// handler above, and the two must stay in step if either is renamed.
		/// </summary>
		[global::Android.Runtime.Register ("handleCallbackError", "(Lcom/melnodex/onboarding/websocket/WebSocket;Ljava/lang/Throwable;)V", "GetHandleCallbackError_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_lang_Throwable_Handler")]
		public virtual unsafe void HandleCallbackError (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Java.Lang.Throwable cause)
		{
			// __id joins the Java method name and its JNI descriptor with a dot. _members looks
			// the method up by this exact string and keeps the resolved method ID for later calls,
			// so a typo fails only at run time.
			const string __id = "handleCallbackError.(Lcom/melnodex/onboarding/websocket/WebSocket;Ljava/lang/Throwable;)V";
			try {
				// Reserves one slot per Java parameter, two here. stackalloc places the array on
				// the stack, which is why the method is marked unsafe and why the array must not
				// outlive the call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null managed argument goes to Java as a null reference (IntPtr.Zero), so Java
				// receives null instead of the call failing on the managed side.
				__args [0] = new JniArgumentValue ((websocket == null) ? IntPtr.Zero : websocket.Handle);
				__args [1] = new JniArgumentValue ((cause == null) ? IntPtr.Zero : cause.Handle);
				// When this object's runtime type is exactly this class, InvokeVirtualVoidMethod
				// makes a virtual Java call. When the object is a C# subclass, it calls this
				// class's Java implementation non-virtually. As a result, an override that calls
				// base.HandleCallbackError reaches the Java code instead of looping back into
				// itself.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// KeepAlive holds both wrappers reachable until the Java call has returned, so no
				// finalizer can release their handles while Java may still be using them.
				global::System.GC.KeepAlive (websocket);
				global::System.GC.KeepAlive (cause);
			}
		}

		/// <summary>
		/// Holds the cached JNI delegate for onBinaryFrame. It is filled the first time the runtime
		/// asks the handler below for it.
		/// </summary>
		static Delegate cb_onBinaryFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the wrapper around n_OnBinaryFrame on first use. It uses the same two-reference
		/// marshal shape, PPLL_V, as the other single-frame callbacks.
		/// </summary>
		static Delegate GetOnBinaryFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Handler ()
		{
			if (cb_onBinaryFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ == null)
				cb_onBinaryFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnBinaryFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_);
			return cb_onBinaryFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
		}

		/// <summary>
		/// Wraps the websocket and frame references received from Java as managed peers without
		/// taking ownership of them, then forwards to the virtual OnBinaryFrame.
		/// </summary>
		static void n_OnBinaryFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ (IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_frame)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Websocket.CustomListenerActionsImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket> (native_websocket, JniHandleOwnership.DoNotTransfer)!;
			var frame = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame> (native_frame, JniHandleOwnership.DoNotTransfer)!;
			__this.OnBinaryFrame (websocket, frame);
		}
#pragma warning restore 0169

		/// <summary>
		/// Links to the Java method onBinaryFrame, which takes a WebSocket and a WebSocketFrame.
		/// The descriptor must match the Java declaration exactly, or the method lookup in _members
		/// fails.
		/// </summary>
		[global::Android.Runtime.Register ("onBinaryFrame", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V", "GetOnBinaryFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Handler")]
		public virtual unsafe void OnBinaryFrame (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame frame)
		{
			const string __id = "onBinaryFrame.(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((websocket == null) ? IntPtr.Zero : websocket.Handle);
				__args [1] = new JniArgumentValue ((frame == null) ? IntPtr.Zero : frame.Handle);
				// Runs the Java onBinaryFrame. Whether the call is virtual or non-virtual depends
				// on this object's runtime type, as with every forwarding method here.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (websocket);
				global::System.GC.KeepAlive (frame);
			}
		}

		/// <summary>
		/// Holds the cached JNI delegate for onBinaryMessage, the first callback here that receives
		/// a Java byte array.
		/// </summary>
		static Delegate cb_onBinaryMessage_Lcom_melnodex_onboarding_websocket_WebSocket_arrayB;
#pragma warning disable 0169
		/// <summary>
		/// Creates the wrapper on first use. The byte[] travels as an object reference, so the
		/// shape is still PPLL_V.
		/// </summary>
		static Delegate GetOnBinaryMessage_Lcom_melnodex_onboarding_websocket_WebSocket_arrayBHandler ()
		{
			if (cb_onBinaryMessage_Lcom_melnodex_onboarding_websocket_WebSocket_arrayB == null)
				cb_onBinaryMessage_Lcom_melnodex_onboarding_websocket_WebSocket_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnBinaryMessage_Lcom_melnodex_onboarding_websocket_WebSocket_arrayB);
			return cb_onBinaryMessage_Lcom_melnodex_onboarding_websocket_WebSocket_arrayB;
		}

		/// <summary>
		/// Copies the Java byte array into a new managed array before calling OnBinaryMessage, then
		/// copies the managed array back into the Java array. That way, in-place byte changes made
		/// by an override are visible to the Java caller. For example, if an override sets
		/// binary[0] to 9, Java sees 9 at index 0 once this method returns.
		/// </summary>
		static void n_OnBinaryMessage_Lcom_melnodex_onboarding_websocket_WebSocket_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_binary)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Websocket.CustomListenerActionsImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket> (native_websocket, JniHandleOwnership.DoNotTransfer)!;
			// GetArray returns object, hence the cast to byte[]. DoNotTransfer leaves
			// native_binary owned by the Java caller, so this method never deletes it.
			byte[] binary = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_binary, JniHandleOwnership.DoNotTransfer, typeof (byte))!;
			__this.OnBinaryMessage (websocket, binary);
			// Only a non-null array can be copied back. When Java passed null, the managed side
			// received null and there is nothing to write.
			if (binary != null)
				global::Android.Runtime.JNIEnv.CopyArray (binary, native_binary);
		}
#pragma warning restore 0169

		/// <summary>
		/// In the descriptor, [B is a Java byte array. The handler named here is the one above that
		/// does the two-way copy.
		/// </summary>
		[global::Android.Runtime.Register ("onBinaryMessage", "(Lcom/melnodex/onboarding/websocket/WebSocket;[B)V", "GetOnBinaryMessage_Lcom_melnodex_onboarding_websocket_WebSocket_arrayBHandler")]
		public virtual unsafe void OnBinaryMessage (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, byte[] binary)
		{
			const string __id = "onBinaryMessage.(Lcom/melnodex/onboarding/websocket/WebSocket;[B)V";
			// NewArray allocates a Java byte array holding a copy of binary and returns a local
			// reference to it. Until CopyArray runs, writes on one side do not reach the other.
			IntPtr native_binary = global::Android.Runtime.JNIEnv.NewArray (binary);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((websocket == null) ? IntPtr.Zero : websocket.Handle);
				// The array goes in as a local reference that this method owns, unlike slot 0,
				// whose handle belongs to the websocket wrapper.
				__args [1] = new JniArgumentValue (native_binary);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// When binary is null, no Java array was made, so there is nothing to copy back or
				// release. Otherwise Java's changes are copied into binary first, and only then is
				// the local reference deleted, because the copy needs it. For example, a 4-byte
				// array in which Java set index 2 to 7 leaves binary[2] equal to 7 after the call.
				if (binary != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_binary, binary);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_binary);
				}
				global::System.GC.KeepAlive (websocket);
				// Keeps binary reachable to the end, including on the path where the Java call
				// throws, before the copy back in the finally.
				global::System.GC.KeepAlive (binary);
			}
		}

		/// <summary>
		/// Holds the cached JNI delegate for onCloseFrame. It is null until the first request
		/// through the handler below.
		/// </summary>
		static Delegate cb_onCloseFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate once and then returns it on each later call. The cast fixes the
		/// marshal shape at two pointers and two references with a void return.
		/// </summary>
		static Delegate GetOnCloseFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Handler ()
		{
			if (cb_onCloseFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ == null)
				cb_onCloseFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnCloseFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_);
			return cb_onCloseFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
		}

		/// <summary>
		/// Receives the close-frame callback from Java, wraps the two references without owning
		/// them, and passes them to the virtual OnCloseFrame.
		/// </summary>
		static void n_OnCloseFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ (IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_frame)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Websocket.CustomListenerActionsImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket> (native_websocket, JniHandleOwnership.DoNotTransfer)!;
			var frame = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame> (native_frame, JniHandleOwnership.DoNotTransfer)!;
			__this.OnCloseFrame (websocket, frame);
		}
#pragma warning restore 0169

		/// <summary>
		/// Links to the Java method onCloseFrame, which takes a WebSocket and a WebSocketFrame and
		/// returns void.
		/// </summary>
		[global::Android.Runtime.Register ("onCloseFrame", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V", "GetOnCloseFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Handler")]
		public virtual unsafe void OnCloseFrame (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame frame)
		{
			const string __id = "onCloseFrame.(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V";
			try {
				// Two slots, filled in the order of the descriptor: the websocket first, then the
				// frame.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((websocket == null) ? IntPtr.Zero : websocket.Handle);
				__args [1] = new JniArgumentValue ((frame == null) ? IntPtr.Zero : frame.Handle);
				// Java receives the same objects that the wrappers point to, not copies, so
				// changes Java makes to the frame are visible through the frame peer.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (websocket);
				global::System.GC.KeepAlive (frame);
			}
		}

		/// <summary>
		/// Holds the cached JNI delegate for onConnectError, whose second argument is a
		/// WebSocketException rather than a frame.
		/// </summary>
		static Delegate cb_onConnectError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the native-callable wrapper around n_OnConnectError on first request.
		/// </summary>
		static Delegate GetOnConnectError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Handler ()
		{
			if (cb_onConnectError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_ == null)
				cb_onConnectError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnConnectError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_);
			return cb_onConnectError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_;
		}

		/// <summary>
		/// Wraps the exception reference from Java as a WebSocketException peer without owning it,
		/// then forwards to OnConnectError.
		/// </summary>
		static void n_OnConnectError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_ (IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_cause)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Websocket.CustomListenerActionsImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket> (native_websocket, JniHandleOwnership.DoNotTransfer)!;
			var cause = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketException> (native_cause, JniHandleOwnership.DoNotTransfer)!;
			__this.OnConnectError (websocket, cause);
		}
#pragma warning restore 0169

		/// <summary>
		/// The descriptor names WebSocketException as the second parameter type, so a handle of any
		/// other Java class in that slot does not match the Java method.
		/// </summary>
		[global::Android.Runtime.Register ("onConnectError", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketException;)V", "GetOnConnectError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Handler")]
		public virtual unsafe void OnConnectError (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.WebSocketException cause)
		{
			const string __id = "onConnectError.(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketException;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((websocket == null) ? IntPtr.Zero : websocket.Handle);
				// The cause is read through its Java.Lang.Throwable view to get its handle, which
				// fills the WebSocketException slot. A null cause is passed to Java as null.
				__args [1] = new JniArgumentValue ((cause == null) ? IntPtr.Zero : ((global::Java.Lang.Throwable) cause).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Both wrappers stay alive until the Java call returns, whether or not it throws.
				global::System.GC.KeepAlive (websocket);
				global::System.GC.KeepAlive (cause);
			}
		}

		/// <summary>
		/// Holds the cached JNI delegate for onContinuationFrame.
		/// </summary>
		static Delegate cb_onContinuationFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
#pragma warning disable 0169
		/// <summary>
		/// Returns the cached delegate, building it around n_OnContinuationFrame the first time.
		/// </summary>
		static Delegate GetOnContinuationFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Handler ()
		{
			if (cb_onContinuationFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ == null)
				cb_onContinuationFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnContinuationFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_);
			return cb_onContinuationFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
		}

		/// <summary>
		/// Wraps the websocket and frame references from Java and calls the virtual
		/// OnContinuationFrame, so a C# subclass sees the event.
		/// </summary>
		static void n_OnContinuationFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ (IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_frame)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Websocket.CustomListenerActionsImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket> (native_websocket, JniHandleOwnership.DoNotTransfer)!;
			var frame = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame> (native_frame, JniHandleOwnership.DoNotTransfer)!;
			__this.OnContinuationFrame (websocket, frame);
		}
#pragma warning restore 0169

		/// <summary>
		/// Links to the Java method onContinuationFrame, which takes a WebSocket and a
		/// WebSocketFrame.
		/// </summary>
		[global::Android.Runtime.Register ("onContinuationFrame", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V", "GetOnContinuationFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Handler")]
		public virtual unsafe void OnContinuationFrame (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame frame)
		{
			const string __id = "onContinuationFrame.(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((websocket == null) ? IntPtr.Zero : websocket.Handle);
				__args [1] = new JniArgumentValue ((frame == null) ? IntPtr.Zero : frame.Handle);
				// Calls the Java method with the two argument handles. A null frame arrives in
				// Java as null.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (websocket);
				global::System.GC.KeepAlive (frame);
			}
		}

		/// <summary>
		/// Holds the cached JNI delegate for onDisconnected, the only callback here with four
		/// arguments and a primitive one.
		/// </summary>
		static Delegate cb_onDisconnected_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Z;
#pragma warning disable 0169
		/// <summary>
		/// The marshal type _JniMarshal_PPLLLZ_V adds a Z, a Java boolean, after three object
		/// references. Using the three-reference shape here would misread the arguments.
		/// </summary>
		static Delegate GetOnDisconnected_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ZHandler ()
		{
			if (cb_onDisconnected_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Z == null)
				cb_onDisconnected_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLZ_V) n_OnDisconnected_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Z);
			return cb_onDisconnected_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Z;
		}

		/// <summary>
		/// closedByServer arrives as a plain bool and needs no conversion. The server and client
		/// close frames are wrapped separately, so either one may be null when Java passes null.
		/// </summary>
		static void n_OnDisconnected_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_serverCloseFrame, IntPtr native_clientCloseFrame, bool closedByServer)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Websocket.CustomListenerActionsImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket> (native_websocket, JniHandleOwnership.DoNotTransfer)!;
			var serverCloseFrame = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame> (native_serverCloseFrame, JniHandleOwnership.DoNotTransfer)!;
			var clientCloseFrame = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame> (native_clientCloseFrame, JniHandleOwnership.DoNotTransfer)!;
			__this.OnDisconnected (websocket, serverCloseFrame, clientCloseFrame, closedByServer);
		}
#pragma warning restore 0169

		/// <summary>
		/// The descriptor lists WebSocket, two WebSocketFrame values and Z (boolean) in that order.
		/// The managed parameters follow the same order.
		/// </summary>
		[global::Android.Runtime.Register ("onDisconnected", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketFrame;Lcom/melnodex/onboarding/websocket/WebSocketFrame;Z)V", "GetOnDisconnected_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ZHandler")]
		public virtual unsafe void OnDisconnected (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame serverCloseFrame, global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame clientCloseFrame, bool closedByServer)
		{
			const string __id = "onDisconnected.(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketFrame;Lcom/melnodex/onboarding/websocket/WebSocketFrame;Z)V";
			try {
				// Four slots in descriptor order: websocket, serverCloseFrame, clientCloseFrame,
				// closedByServer. Swapping the two frame slots would silently swap the frames on
				// the Java side, because both have the same type.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue ((websocket == null) ? IntPtr.Zero : websocket.Handle);
				__args [1] = new JniArgumentValue ((serverCloseFrame == null) ? IntPtr.Zero : serverCloseFrame.Handle);
				__args [2] = new JniArgumentValue ((clientCloseFrame == null) ? IntPtr.Zero : clientCloseFrame.Handle);
				// This JniArgumentValue constructor stores the bool as a JNI boolean, matching the
				// Z in the descriptor. Since it is a value, it needs no KeepAlive below.
				__args [3] = new JniArgumentValue (closedByServer);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Only the three reference-typed arguments need to be kept alive; the bool was
				// copied into its slot.
				global::System.GC.KeepAlive (websocket);
				global::System.GC.KeepAlive (serverCloseFrame);
				global::System.GC.KeepAlive (clientCloseFrame);
			}
		}

		/// <summary>
		/// Holds the cached JNI delegate for onError.
		/// </summary>
		static Delegate cb_onError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate on first request and reuses it on every later one.
		/// </summary>
		static Delegate GetOnError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Handler ()
		{
			if (cb_onError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_ == null)
				cb_onError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_);
			return cb_onError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_;
		}

		/// <summary>
		/// Wraps the websocket and the WebSocketException cause from Java and hands them to the
		/// virtual OnError.
		/// </summary>
		static void n_OnError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_ (IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_cause)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Websocket.CustomListenerActionsImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket> (native_websocket, JniHandleOwnership.DoNotTransfer)!;
			var cause = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketException> (native_cause, JniHandleOwnership.DoNotTransfer)!;
			__this.OnError (websocket, cause);
		}
#pragma warning restore 0169

		/// <summary>
		/// Links to the Java method onError, which takes a WebSocket and a WebSocketException.
		/// </summary>
		[global::Android.Runtime.Register ("onError", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketException;)V", "GetOnError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Handler")]
		public virtual unsafe void OnError (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.WebSocketException cause)
		{
			const string __id = "onError.(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketException;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((websocket == null) ? IntPtr.Zero : websocket.Handle);
				// As in the other error callbacks, the cause's handle is taken through
				// Java.Lang.Throwable, and a null cause becomes a Java null.
				__args [1] = new JniArgumentValue ((cause == null) ? IntPtr.Zero : ((global::Java.Lang.Throwable) cause).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (websocket);
				global::System.GC.KeepAlive (cause);
			}
		}

		/// <summary>
		/// Holds the cached JNI delegate for onFrame.
		/// </summary>
		static Delegate cb_onFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the wrapper around n_OnFrame once, with the two-reference marshal shape.
		/// </summary>
		static Delegate GetOnFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Handler ()
		{
			if (cb_onFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ == null)
				cb_onFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_);
			return cb_onFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
		}

		/// <summary>
		/// Receives onFrame from Java, wraps both references without owning them, and dispatches
		/// virtually to OnFrame.
		/// </summary>
		static void n_OnFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ (IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_frame)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Websocket.CustomListenerActionsImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket> (native_websocket, JniHandleOwnership.DoNotTransfer)!;
			var frame = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame> (native_frame, JniHandleOwnership.DoNotTransfer)!;
			__this.OnFrame (websocket, frame);
		}
#pragma warning restore 0169

		/// <summary>
		/// Links to the Java method onFrame, which takes a WebSocket and a WebSocketFrame.
		/// </summary>
		[global::Android.Runtime.Register ("onFrame", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V", "GetOnFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Handler")]
		public virtual unsafe void OnFrame (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame frame)
		{
			const string __id = "onFrame.(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((websocket == null) ? IntPtr.Zero : websocket.Handle);
				__args [1] = new JniArgumentValue ((frame == null) ? IntPtr.Zero : frame.Handle);
				// Forwards to Java. For a C# subclass this is a non-virtual call, so it reaches
				// this class's Java implementation.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (websocket);
				global::System.GC.KeepAlive (frame);
			}
		}

		/// <summary>
		/// Holds the cached JNI delegate for onFrameError, which carries three references.
		/// </summary>
		static Delegate cb_onFrameError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
#pragma warning disable 0169
		/// <summary>
		/// Here the marshal type is _JniMarshal_PPLLL_V, with three L entries for websocket, cause
		/// and frame, because the callback has one more argument than the frame callbacks.
		/// </summary>
		static Delegate GetOnFrameError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Handler ()
		{
			if (cb_onFrameError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ == null)
				cb_onFrameError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_OnFrameError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Lcom_melnodex_onboarding_websocket_WebSocketFrame_);
			return cb_onFrameError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
		}

		/// <summary>
		/// Wraps the websocket, the WebSocketException and the frame in the order Java sends them,
		/// then calls the virtual OnFrameError.
		/// </summary>
		static void n_OnFrameError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ (IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_cause, IntPtr native_frame)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Websocket.CustomListenerActionsImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket> (native_websocket, JniHandleOwnership.DoNotTransfer)!;
			var cause = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketException> (native_cause, JniHandleOwnership.DoNotTransfer)!;
			var frame = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame> (native_frame, JniHandleOwnership.DoNotTransfer)!;
			__this.OnFrameError (websocket, cause, frame);
		}
#pragma warning restore 0169

		/// <summary>
		/// The descriptor order is WebSocket, WebSocketException, WebSocketFrame. The managed
		/// parameters and argument slots follow the same order.
		/// </summary>
		[global::Android.Runtime.Register ("onFrameError", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketException;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V", "GetOnFrameError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Handler")]
		public virtual unsafe void OnFrameError (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.WebSocketException cause, global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame frame)
		{
			const string __id = "onFrameError.(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketException;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V";
			try {
				// Three slots, one per Java parameter. A fourth slot would not match the
				// descriptor.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((websocket == null) ? IntPtr.Zero : websocket.Handle);
				// The cause in slot 1 is read through Java.Lang.Throwable. The frame in slot 2
				// uses its own handle.
				__args [1] = new JniArgumentValue ((cause == null) ? IntPtr.Zero : ((global::Java.Lang.Throwable) cause).Handle);
				__args [2] = new JniArgumentValue ((frame == null) ? IntPtr.Zero : frame.Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// All three wrappers stay alive until the Java call has returned.
				global::System.GC.KeepAlive (websocket);
				global::System.GC.KeepAlive (cause);
				global::System.GC.KeepAlive (frame);
			}
		}

		/// <summary>
		/// Holds the cached JNI delegate for onFrameSent.
		/// </summary>
		static Delegate cb_onFrameSent_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate around n_OnFrameSent the first time the runtime asks for it.
		/// </summary>
		static Delegate GetOnFrameSent_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Handler ()
		{
			if (cb_onFrameSent_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ == null)
				cb_onFrameSent_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnFrameSent_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_);
			return cb_onFrameSent_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
		}

		/// <summary>
		/// Wraps the websocket and frame from Java and forwards them to the virtual OnFrameSent.
		/// </summary>
		static void n_OnFrameSent_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ (IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_frame)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Websocket.CustomListenerActionsImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket> (native_websocket, JniHandleOwnership.DoNotTransfer)!;
			var frame = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame> (native_frame, JniHandleOwnership.DoNotTransfer)!;
			__this.OnFrameSent (websocket, frame);
		}
#pragma warning restore 0169

		/// <summary>
		/// Links to the Java method onFrameSent, which takes a WebSocket and a WebSocketFrame.
		/// </summary>
		[global::Android.Runtime.Register ("onFrameSent", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V", "GetOnFrameSent_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Handler")]
		public virtual unsafe void OnFrameSent (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame frame)
		{
			const string __id = "onFrameSent.(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((websocket == null) ? IntPtr.Zero : websocket.Handle);
				__args [1] = new JniArgumentValue ((frame == null) ? IntPtr.Zero : frame.Handle);
				// Calls Java with the two handles. Zero handles stand for null arguments.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (websocket);
				global::System.GC.KeepAlive (frame);
			}
		}

		/// <summary>
		/// Holds the cached JNI delegate for onFrameUnsent.
		/// </summary>
		static Delegate cb_onFrameUnsent_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate on first request using the two-reference marshal shape.
		/// </summary>
		static Delegate GetOnFrameUnsent_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Handler ()
		{
			if (cb_onFrameUnsent_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ == null)
				cb_onFrameUnsent_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnFrameUnsent_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_);
			return cb_onFrameUnsent_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
		}

		/// <summary>
		/// Wraps the websocket and frame received from Java and forwards them to the virtual
		/// OnFrameUnsent.
		/// </summary>
		static void n_OnFrameUnsent_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ (IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_frame)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Websocket.CustomListenerActionsImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket> (native_websocket, JniHandleOwnership.DoNotTransfer)!;
			var frame = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame> (native_frame, JniHandleOwnership.DoNotTransfer)!;
			__this.OnFrameUnsent (websocket, frame);
		}
#pragma warning restore 0169

		/// <summary>
		/// Links to the Java method onFrameUnsent, which takes a WebSocket and a WebSocketFrame.
		/// </summary>
		[global::Android.Runtime.Register ("onFrameUnsent", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V", "GetOnFrameUnsent_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Handler")]
		public virtual unsafe void OnFrameUnsent (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame frame)
		{
			const string __id = "onFrameUnsent.(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((websocket == null) ? IntPtr.Zero : websocket.Handle);
				__args [1] = new JniArgumentValue ((frame == null) ? IntPtr.Zero : frame.Handle);
				// Invokes the Java method through _members with the two argument handles.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (websocket);
				global::System.GC.KeepAlive (frame);
			}
		}

		/// <summary>
		/// Holds the cached JNI delegate for onMessageDecompressionError, which combines an
		/// exception with a byte array.
		/// </summary>
		static Delegate cb_onMessageDecompressionError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_arrayB;
#pragma warning disable 0169
		/// <summary>
		/// Uses the three-reference shape, PPLLL_V; the byte array counts as one of the references.
		/// </summary>
		static Delegate GetOnMessageDecompressionError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_arrayBHandler ()
		{
			if (cb_onMessageDecompressionError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_arrayB == null)
				cb_onMessageDecompressionError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_OnMessageDecompressionError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_arrayB);
			return cb_onMessageDecompressionError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_arrayB;
		}

		/// <summary>
		/// Wraps the websocket and cause, and copies the Java byte array into a managed byte[]
		/// named compressed. After OnMessageDecompressionError returns, a non-null compressed is
		/// copied back into the Java array, so an override's edits reach the caller.
		/// </summary>
		static void n_OnMessageDecompressionError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_cause, IntPtr native_compressed)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Websocket.CustomListenerActionsImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket> (native_websocket, JniHandleOwnership.DoNotTransfer)!;
			var cause = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketException> (native_cause, JniHandleOwnership.DoNotTransfer)!;
			// Produces a managed copy, not a view. Writes by the override reach the Java array
			// only through the CopyArray call below.
			byte[] compressed = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_compressed, JniHandleOwnership.DoNotTransfer, typeof (byte))!;
			__this.OnMessageDecompressionError (websocket, cause, compressed);
			if (compressed != null)
				global::Android.Runtime.JNIEnv.CopyArray (compressed, native_compressed);
		}
#pragma warning restore 0169

		/// <summary>
		/// The descriptor ends in [B, a Java byte array, after the WebSocket and WebSocketException
		/// parameters.
		/// </summary>
		[global::Android.Runtime.Register ("onMessageDecompressionError", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketException;[B)V", "GetOnMessageDecompressionError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_arrayBHandler")]
		public virtual unsafe void OnMessageDecompressionError (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.WebSocketException cause, byte[] compressed)
		{
			const string __id = "onMessageDecompressionError.(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketException;[B)V";
			// Builds a Java byte array from compressed before the call. For a 10-byte input, Java
			// receives its own 10-byte array with the same contents.
			IntPtr native_compressed = global::Android.Runtime.JNIEnv.NewArray (compressed);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((websocket == null) ? IntPtr.Zero : websocket.Handle);
				__args [1] = new JniArgumentValue ((cause == null) ? IntPtr.Zero : ((global::Java.Lang.Throwable) cause).Handle);
				// The array's local reference fills the last slot, after the exception handle, in
				// descriptor order.
				__args [2] = new JniArgumentValue (native_compressed);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// When compressed is non-null, Java's changes are copied back into it and then its
				// local reference is freed, in that order. When it is null, no Java array was
				// created.
				if (compressed != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_compressed, compressed);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_compressed);
				}
				global::System.GC.KeepAlive (websocket);
				global::System.GC.KeepAlive (cause);
				global::System.GC.KeepAlive (compressed);
			}
		}

		/// <summary>
		/// Holds the cached JNI delegate for onMessageError, whose third argument is a
		/// java.util.List.
		/// </summary>
		static Delegate cb_onMessageError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Ljava_util_List_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate on first use with the three-reference marshal shape.
		/// </summary>
		static Delegate GetOnMessageError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Ljava_util_List_Handler ()
		{
			if (cb_onMessageError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Ljava_util_List_ == null)
				cb_onMessageError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_OnMessageError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Ljava_util_List_);
			return cb_onMessageError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Ljava_util_List_;
		}

		/// <summary>
		/// Wraps the websocket and cause, presents the Java list of frames as a managed list, and
		/// then calls the virtual OnMessageError.
		/// </summary>
		static void n_OnMessageError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_cause, IntPtr native_frames)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Websocket.CustomListenerActionsImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket> (native_websocket, JniHandleOwnership.DoNotTransfer)!;
			var cause = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketException> (native_cause, JniHandleOwnership.DoNotTransfer)!;
			// FromJniHandle wraps the Java list as a JavaList of WebSocketFrame instead of
			// building a managed copy, so reads through frames go to the Java list.
			var frames = global::Android.Runtime.JavaList<global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame>.FromJniHandle (native_frames, JniHandleOwnership.DoNotTransfer)!;
			__this.OnMessageError (websocket, cause, frames);
		}
#pragma warning restore 0169

		/// <summary>
		/// The descriptor declares a plain java/util/List. The managed side sees it as IList of
		/// WebSocketFrame.
		/// </summary>
		[global::Android.Runtime.Register ("onMessageError", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketException;Ljava/util/List;)V", "GetOnMessageError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Ljava_util_List_Handler")]
		public virtual unsafe void OnMessageError (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.WebSocketException cause, global::System.Collections.Generic.IList<global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame> frames)
		{
			const string __id = "onMessageError.(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketException;Ljava/util/List;)V";
			// ToLocalJniHandle gives a local reference to a Java list holding frames' items, for
			// the duration of this call.
			IntPtr native_frames = global::Android.Runtime.JavaList<global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame>.ToLocalJniHandle (frames);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((websocket == null) ? IntPtr.Zero : websocket.Handle);
				__args [1] = new JniArgumentValue ((cause == null) ? IntPtr.Zero : ((global::Java.Lang.Throwable) cause).Handle);
				__args [2] = new JniArgumentValue (native_frames);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// The local list reference is released on every path, including when the Java call
				// throws. Unlike the byte-array methods, there is no copy back for the list.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_frames);
				global::System.GC.KeepAlive (websocket);
				global::System.GC.KeepAlive (cause);
				global::System.GC.KeepAlive (frames);
			}
		}

		/// <summary>
		/// Holds the cached JNI delegate for onPingFrame.
		/// </summary>
		static Delegate cb_onPingFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate around n_OnPingFrame on first request.
		/// </summary>
		static Delegate GetOnPingFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Handler ()
		{
			if (cb_onPingFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ == null)
				cb_onPingFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnPingFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_);
			return cb_onPingFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
		}

		/// <summary>
		/// Wraps the websocket and ping frame from Java without owning them and forwards them to
		/// the virtual OnPingFrame.
		/// </summary>
		static void n_OnPingFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ (IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_frame)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Websocket.CustomListenerActionsImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket> (native_websocket, JniHandleOwnership.DoNotTransfer)!;
			var frame = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame> (native_frame, JniHandleOwnership.DoNotTransfer)!;
			__this.OnPingFrame (websocket, frame);
		}
#pragma warning restore 0169

		/// <summary>
		/// Links to the Java method onPingFrame, which takes a WebSocket and a WebSocketFrame.
		/// </summary>
		[global::Android.Runtime.Register ("onPingFrame", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V", "GetOnPingFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Handler")]
		public virtual unsafe void OnPingFrame (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame frame)
		{
			const string __id = "onPingFrame.(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((websocket == null) ? IntPtr.Zero : websocket.Handle);
				__args [1] = new JniArgumentValue ((frame == null) ? IntPtr.Zero : frame.Handle);
				// Calls the Java method with both handles. For a C# subclass this is non-virtual.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (websocket);
				global::System.GC.KeepAlive (frame);
			}
		}

		/// <summary>
		/// Holds the cached JNI delegate for onPongFrame.
		/// </summary>
		static Delegate cb_onPongFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate once and returns the same instance afterwards.
		/// </summary>
		static Delegate GetOnPongFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Handler ()
		{
			if (cb_onPongFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ == null)
				cb_onPongFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnPongFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_);
			return cb_onPongFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
		}

		/// <summary>
		/// Wraps the websocket and pong frame from Java and calls the virtual OnPongFrame.
		/// </summary>
		static void n_OnPongFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ (IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_frame)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Websocket.CustomListenerActionsImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket> (native_websocket, JniHandleOwnership.DoNotTransfer)!;
			var frame = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame> (native_frame, JniHandleOwnership.DoNotTransfer)!;
			__this.OnPongFrame (websocket, frame);
		}
#pragma warning restore 0169

		/// <summary>
		/// Links to the Java method onPongFrame, which takes a WebSocket and a WebSocketFrame.
		/// </summary>
		[global::Android.Runtime.Register ("onPongFrame", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V", "GetOnPongFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Handler")]
		public virtual unsafe void OnPongFrame (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame frame)
		{
			const string __id = "onPongFrame.(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((websocket == null) ? IntPtr.Zero : websocket.Handle);
				__args [1] = new JniArgumentValue ((frame == null) ? IntPtr.Zero : frame.Handle);
				// Forwards both handles to Java through _members.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (websocket);
				global::System.GC.KeepAlive (frame);
			}
		}

		/// <summary>
		/// Holds the cached JNI delegate for onProgressUpdate, the only callback here that has no
		/// WebSocket argument.
		/// </summary>
		static Delegate cb_onProgressUpdate_arrayLjava_lang_Void_;
#pragma warning disable 0169
		/// <summary>
		/// _JniMarshal_PPL_V has a single L, because the only argument is the Java array.
		/// </summary>
		static Delegate GetOnProgressUpdate_arrayLjava_lang_Void_Handler ()
		{
			if (cb_onProgressUpdate_arrayLjava_lang_Void_ == null)
				cb_onProgressUpdate_arrayLjava_lang_Void_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnProgressUpdate_arrayLjava_lang_Void_);
			return cb_onProgressUpdate_arrayLjava_lang_Void_;
		}

		/// <summary>
		/// Reads the Java array of java.lang.Void into a managed Java.Lang.Void[] and passes it to
		/// OnProgressUpdate. If the array is non-null, its elements are copied back into the Java
		/// array afterwards.
		/// </summary>
		static void n_OnProgressUpdate_arrayLjava_lang_Void_ (IntPtr jnienv, IntPtr native__this, IntPtr native_progress)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Websocket.CustomListenerActionsImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Lang.Void[] progress = (global::Java.Lang.Void[]?) global::Android.Runtime.JNIEnv.GetArray (native_progress, JniHandleOwnership.DoNotTransfer, typeof (global::Java.Lang.Void))!;
			// The cast is to the same array type that progress already has. It passes the array as
			// one params argument, not as a single element.
			__this.OnProgressUpdate ((global::Java.Lang.Void[]) progress);
			if (progress != null)
				global::Android.Runtime.JNIEnv.CopyArray (progress, native_progress);
		}
#pragma warning restore 0169

		/// <summary>
		/// The descriptor is ([Ljava/lang/Void;)V, an array of java.lang.Void. Because of params, a
		/// call with no arguments sends an empty array of length 0, not null.
		/// </summary>
		[global::Android.Runtime.Register ("onProgressUpdate", "([Ljava/lang/Void;)V", "GetOnProgressUpdate_arrayLjava_lang_Void_Handler")]
		public virtual unsafe void OnProgressUpdate (params global::Java.Lang.Void[] progress)
		{
			const string __id = "onProgressUpdate.([Ljava/lang/Void;)V";
			// The generic NewArray builds a Java object array whose elements refer to the Java
			// objects behind the given peers. It returns a local reference.
			IntPtr native_progress = global::Android.Runtime.JNIEnv.NewArray<global::Java.Lang.Void> (progress);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The array reference is the only argument, so a single slot is enough.
				__args [0] = new JniArgumentValue (native_progress);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				if (progress != null) {
					// Copies the Java array's elements back into progress before the local
					// reference is deleted. Skipped when progress is null.
					global::Android.Runtime.JNIEnv.CopyArray<global::Java.Lang.Void> (native_progress, progress);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_progress);
				}
				global::System.GC.KeepAlive (progress);
			}
		}

		/// <summary>
		/// Holds the cached JNI delegate for onSendError.
		/// </summary>
		static Delegate cb_onSendError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate around n_OnSendError with three references: websocket, cause and
		/// frame.
		/// </summary>
		static Delegate GetOnSendError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Handler ()
		{
			if (cb_onSendError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ == null)
				cb_onSendError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_OnSendError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Lcom_melnodex_onboarding_websocket_WebSocketFrame_);
			return cb_onSendError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
		}

		/// <summary>
		/// Wraps the three references from Java in the order websocket, cause, frame, then calls
		/// the virtual OnSendError.
		/// </summary>
		static void n_OnSendError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ (IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_cause, IntPtr native_frame)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Websocket.CustomListenerActionsImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket> (native_websocket, JniHandleOwnership.DoNotTransfer)!;
			var cause = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketException> (native_cause, JniHandleOwnership.DoNotTransfer)!;
			var frame = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame> (native_frame, JniHandleOwnership.DoNotTransfer)!;
			__this.OnSendError (websocket, cause, frame);
		}
#pragma warning restore 0169

		/// <summary>
		/// Links to the Java method onSendError. Its descriptor order of WebSocket,
		/// WebSocketException, WebSocketFrame matches the slots below.
		/// </summary>
		[global::Android.Runtime.Register ("onSendError", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketException;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V", "GetOnSendError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Handler")]
		public virtual unsafe void OnSendError (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.WebSocketException cause, global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame frame)
		{
			const string __id = "onSendError.(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketException;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V";
			try {
				// Three slots: the websocket handle, the cause through Java.Lang.Throwable, and
				// the frame handle.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((websocket == null) ? IntPtr.Zero : websocket.Handle);
				__args [1] = new JniArgumentValue ((cause == null) ? IntPtr.Zero : ((global::Java.Lang.Throwable) cause).Handle);
				__args [2] = new JniArgumentValue ((frame == null) ? IntPtr.Zero : frame.Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps all three wrappers reachable until Java has returned.
				global::System.GC.KeepAlive (websocket);
				global::System.GC.KeepAlive (cause);
				global::System.GC.KeepAlive (frame);
			}
		}

		/// <summary>
		/// Holds the cached JNI delegate for onSendingFrame.
		/// </summary>
		static Delegate cb_onSendingFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate on first request using the two-reference shape.
		/// </summary>
		static Delegate GetOnSendingFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Handler ()
		{
			if (cb_onSendingFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ == null)
				cb_onSendingFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnSendingFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_);
			return cb_onSendingFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
		}

		/// <summary>
		/// Wraps the websocket and outgoing frame from Java and forwards them to the virtual
		/// OnSendingFrame.
		/// </summary>
		static void n_OnSendingFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ (IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_frame)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Websocket.CustomListenerActionsImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket> (native_websocket, JniHandleOwnership.DoNotTransfer)!;
			var frame = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame> (native_frame, JniHandleOwnership.DoNotTransfer)!;
			__this.OnSendingFrame (websocket, frame);
		}
#pragma warning restore 0169

		/// <summary>
		/// Links to the Java method onSendingFrame, which takes a WebSocket and a WebSocketFrame.
		/// </summary>
		[global::Android.Runtime.Register ("onSendingFrame", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V", "GetOnSendingFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Handler")]
		public virtual unsafe void OnSendingFrame (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame frame)
		{
			const string __id = "onSendingFrame.(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((websocket == null) ? IntPtr.Zero : websocket.Handle);
				__args [1] = new JniArgumentValue ((frame == null) ? IntPtr.Zero : frame.Handle);
				// Calls Java with the two handles.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (websocket);
				global::System.GC.KeepAlive (frame);
			}
		}

		/// <summary>
		/// Holds the cached JNI delegate for onSendingHandshake, which passes a string and a list.
		/// </summary>
		static Delegate cb_onSendingHandshake_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_lang_String_Ljava_util_List_;
#pragma warning disable 0169
		/// <summary>
		/// Three references, PPLLL_V: the websocket, the request-line string and the header list.
		/// </summary>
		static Delegate GetOnSendingHandshake_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_lang_String_Ljava_util_List_Handler ()
		{
			if (cb_onSendingHandshake_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_lang_String_Ljava_util_List_ == null)
				cb_onSendingHandshake_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_lang_String_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_OnSendingHandshake_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_lang_String_Ljava_util_List_);
			return cb_onSendingHandshake_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_lang_String_Ljava_util_List_;
		}

		/// <summary>
		/// Copies the Java request line into a .NET string, wraps the Java header list, and
		/// forwards both with the websocket to the virtual OnSendingHandshake.
		/// </summary>
		static void n_OnSendingHandshake_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_lang_String_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_requestLine, IntPtr native_headers)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Websocket.CustomListenerActionsImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket> (native_websocket, JniHandleOwnership.DoNotTransfer)!;
			// GetString copies the Java string's characters into a new .NET string. A null Java
			// string gives null, which is why requestLine is declared string?.
			string? requestLine = global::Android.Runtime.JNIEnv.GetString (native_requestLine, JniHandleOwnership.DoNotTransfer);
			// Wraps the Java list instead of copying it. Its items are typed as string[] on the
			// managed side.
			var headers = global::Android.Runtime.JavaList<string[]>.FromJniHandle (native_headers, JniHandleOwnership.DoNotTransfer)!;
			__this.OnSendingHandshake (websocket, requestLine, headers);
		}
#pragma warning restore 0169

		/// <summary>
		/// The descriptor declares java/lang/String and a raw java/util/List, so the string[] item
		/// type is the managed view only.
		/// </summary>
		[global::Android.Runtime.Register ("onSendingHandshake", "(Lcom/melnodex/onboarding/websocket/WebSocket;Ljava/lang/String;Ljava/util/List;)V", "GetOnSendingHandshake_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_lang_String_Ljava_util_List_Handler")]
		public virtual unsafe void OnSendingHandshake (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, string requestLine, global::System.Collections.Generic.IList<string[]> headers)
		{
			const string __id = "onSendingHandshake.(Lcom/melnodex/onboarding/websocket/WebSocket;Ljava/lang/String;Ljava/util/List;)V";
			// NewString creates a Java string holding a copy of requestLine, as a local reference
			// that this method releases below.
			IntPtr native_requestLine = global::Android.Runtime.JNIEnv.NewString (requestLine);
			// Both local references are created before the try, so the finally releases them even
			// if the Java call throws.
			IntPtr native_headers = global::Android.Runtime.JavaList<string[]>.ToLocalJniHandle (headers);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((websocket == null) ? IntPtr.Zero : websocket.Handle);
				__args [1] = new JniArgumentValue (native_requestLine);
				__args [2] = new JniArgumentValue (native_headers);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Frees the Java string and list references this method created. The Java side
				// must not keep these local references after it returns.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_requestLine);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_headers);
				// requestLine is not kept alive here because it is a .NET string, not a wrapper
				// whose finalizer could release a handle. Its Java copy lives until
				// DeleteLocalRef.
				global::System.GC.KeepAlive (websocket);
				global::System.GC.KeepAlive (headers);
			}
		}

		/// <summary>
		/// Holds the cached JNI delegate for onStateChanged.
		/// </summary>
		static Delegate cb_onStateChanged_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketState_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate around n_OnStateChanged on first request.
		/// </summary>
		static Delegate GetOnStateChanged_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketState_Handler ()
		{
			if (cb_onStateChanged_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketState_ == null)
				cb_onStateChanged_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketState_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnStateChanged_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketState_);
			return cb_onStateChanged_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketState_;
		}

		/// <summary>
		/// Wraps the websocket and the WebSocketState reference from Java and calls the virtual
		/// OnStateChanged with the new state.
		/// </summary>
		static void n_OnStateChanged_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketState_ (IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_newState)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Websocket.CustomListenerActionsImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket> (native_websocket, JniHandleOwnership.DoNotTransfer)!;
			// Resolves the state reference to a WebSocketState peer, or to null if Java passed
			// null.
			var newState = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketState> (native_newState, JniHandleOwnership.DoNotTransfer)!;
			__this.OnStateChanged (websocket, newState);
		}
#pragma warning restore 0169

		/// <summary>
		/// Links to the Java method onStateChanged, which takes a WebSocket and a WebSocketState.
		/// </summary>
		[global::Android.Runtime.Register ("onStateChanged", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketState;)V", "GetOnStateChanged_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketState_Handler")]
		public virtual unsafe void OnStateChanged (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.WebSocketState newState)
		{
			const string __id = "onStateChanged.(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketState;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((websocket == null) ? IntPtr.Zero : websocket.Handle);
				// The handle of newState is read through its Java.Lang.Object view.
				__args [1] = new JniArgumentValue ((newState == null) ? IntPtr.Zero : ((global::Java.Lang.Object) newState).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (websocket);
				global::System.GC.KeepAlive (newState);
			}
		}

		/// <summary>
		/// Holds the cached JNI delegate for onTextFrame.
		/// </summary>
		static Delegate cb_onTextFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate once, with the two-reference shape.
		/// </summary>
		static Delegate GetOnTextFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Handler ()
		{
			if (cb_onTextFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ == null)
				cb_onTextFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnTextFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_);
			return cb_onTextFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
		}

		/// <summary>
		/// Wraps the websocket and text frame from Java and forwards them to the virtual
		/// OnTextFrame.
		/// </summary>
		static void n_OnTextFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ (IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_frame)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Websocket.CustomListenerActionsImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket> (native_websocket, JniHandleOwnership.DoNotTransfer)!;
			var frame = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame> (native_frame, JniHandleOwnership.DoNotTransfer)!;
			__this.OnTextFrame (websocket, frame);
		}
#pragma warning restore 0169

		/// <summary>
		/// Links to the Java method onTextFrame, which takes a WebSocket and a WebSocketFrame.
		/// </summary>
		[global::Android.Runtime.Register ("onTextFrame", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V", "GetOnTextFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Handler")]
		public virtual unsafe void OnTextFrame (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame frame)
		{
			const string __id = "onTextFrame.(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((websocket == null) ? IntPtr.Zero : websocket.Handle);
				__args [1] = new JniArgumentValue ((frame == null) ? IntPtr.Zero : frame.Handle);
				// Forwards both handles to Java through _members.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (websocket);
				global::System.GC.KeepAlive (frame);
			}
		}

		/// <summary>
		/// Holds the cached JNI delegate for onTextMessage, which, like onBinaryMessage, receives
		/// the payload as a Java byte array.
		/// </summary>
		static Delegate cb_onTextMessage_Lcom_melnodex_onboarding_websocket_WebSocket_arrayB;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate on first request. The byte array counts as one reference, so the
		/// shape is PPLL_V.
		/// </summary>
		static Delegate GetOnTextMessage_Lcom_melnodex_onboarding_websocket_WebSocket_arrayBHandler ()
		{
			if (cb_onTextMessage_Lcom_melnodex_onboarding_websocket_WebSocket_arrayB == null)
				cb_onTextMessage_Lcom_melnodex_onboarding_websocket_WebSocket_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnTextMessage_Lcom_melnodex_onboarding_websocket_WebSocket_arrayB);
			return cb_onTextMessage_Lcom_melnodex_onboarding_websocket_WebSocket_arrayB;
		}

		/// <summary>
		/// Copies the Java byte array into a managed byte[] named data, calls the virtual
		/// OnTextMessage, and then writes data back into the Java array when it is non-null. The
		/// payload stays as raw bytes here, with no decoding into text.
		/// </summary>
		static void n_OnTextMessage_Lcom_melnodex_onboarding_websocket_WebSocket_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_data)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Websocket.CustomListenerActionsImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket> (native_websocket, JniHandleOwnership.DoNotTransfer)!;
			// Yields an independent managed copy of the Java bytes. A null Java array yields null.
			byte[] data = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_data, JniHandleOwnership.DoNotTransfer, typeof (byte))!;
			__this.OnTextMessage (websocket, data);
			if (data != null)
				global::Android.Runtime.JNIEnv.CopyArray (data, native_data);
		}
#pragma warning restore 0169

		/// <summary>
		/// The descriptor passes the payload as [B, a byte array, not as java/lang/String.
		/// </summary>
		[global::Android.Runtime.Register ("onTextMessage", "(Lcom/melnodex/onboarding/websocket/WebSocket;[B)V", "GetOnTextMessage_Lcom_melnodex_onboarding_websocket_WebSocket_arrayBHandler")]
		public virtual unsafe void OnTextMessage (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, byte[] data)
		{
			const string __id = "onTextMessage.(Lcom/melnodex/onboarding/websocket/WebSocket;[B)V";
			// Makes a Java byte array from data. A 5-byte data gives Java its own 5-byte array.
			IntPtr native_data = global::Android.Runtime.JNIEnv.NewArray (data);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((websocket == null) ? IntPtr.Zero : websocket.Handle);
				__args [1] = new JniArgumentValue (native_data);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// For non-null data, Java's edits are copied back into data before the array
				// reference is released. With null data there is nothing to do.
				if (data != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_data, data);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_data);
				}
				global::System.GC.KeepAlive (websocket);
				global::System.GC.KeepAlive (data);
			}
		}

		/// <summary>
		/// Holds the cached JNI delegate for onTextMessageError.
		/// </summary>
		static Delegate cb_onTextMessageError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_arrayB;
#pragma warning disable 0169
		/// <summary>
		/// Uses the three-reference shape: websocket, cause and the byte array.
		/// </summary>
		static Delegate GetOnTextMessageError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_arrayBHandler ()
		{
			if (cb_onTextMessageError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_arrayB == null)
				cb_onTextMessageError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_OnTextMessageError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_arrayB);
			return cb_onTextMessageError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_arrayB;
		}

		/// <summary>
		/// Wraps the websocket and cause, copies the Java byte array into data, and calls the
		/// virtual OnTextMessageError. A non-null data is copied back into the Java array
		/// afterwards.
		/// </summary>
		static void n_OnTextMessageError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_cause, IntPtr native_data)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Websocket.CustomListenerActionsImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket> (native_websocket, JniHandleOwnership.DoNotTransfer)!;
			var cause = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketException> (native_cause, JniHandleOwnership.DoNotTransfer)!;
			// The managed copy is what the override sees. Its edits reach Java only through the
			// copy back below.
			byte[] data = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_data, JniHandleOwnership.DoNotTransfer, typeof (byte))!;
			__this.OnTextMessageError (websocket, cause, data);
			if (data != null)
				global::Android.Runtime.JNIEnv.CopyArray (data, native_data);
		}
#pragma warning restore 0169

		/// <summary>
		/// Links to the Java method onTextMessageError, which takes a WebSocket, a
		/// WebSocketException and a byte array.
		/// </summary>
		[global::Android.Runtime.Register ("onTextMessageError", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketException;[B)V", "GetOnTextMessageError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_arrayBHandler")]
		public virtual unsafe void OnTextMessageError (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.WebSocketException cause, byte[] data)
		{
			const string __id = "onTextMessageError.(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketException;[B)V";
			// Creates the Java copy of data before the try, so the finally can always release it.
			IntPtr native_data = global::Android.Runtime.JNIEnv.NewArray (data);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((websocket == null) ? IntPtr.Zero : websocket.Handle);
				__args [1] = new JniArgumentValue ((cause == null) ? IntPtr.Zero : ((global::Java.Lang.Throwable) cause).Handle);
				// The array occupies the last slot, matching the [B at the end of the descriptor.
				__args [2] = new JniArgumentValue (native_data);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Copies Java's changes back into data and then deletes the local reference. Both
				// steps are skipped when data is null.
				if (data != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_data, data);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_data);
				}
				global::System.GC.KeepAlive (websocket);
				global::System.GC.KeepAlive (cause);
				global::System.GC.KeepAlive (data);
			}
		}

		/// <summary>
		/// Holds the cached JNI delegate for onThreadCreated.
		/// </summary>
		static Delegate cb_onThreadCreated_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate with three references: websocket, ThreadType and java.lang.Thread.
		/// </summary>
		static Delegate GetOnThreadCreated_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_Handler ()
		{
			if (cb_onThreadCreated_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_ == null)
				cb_onThreadCreated_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_OnThreadCreated_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_);
			return cb_onThreadCreated_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_;
		}

		/// <summary>
		/// Wraps the websocket, the ThreadType value and the Java thread as managed peers, then
		/// calls the virtual OnThreadCreated.
		/// </summary>
		static void n_OnThreadCreated_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_ (IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_threadType, IntPtr native_thread)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Websocket.CustomListenerActionsImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket> (native_websocket, JniHandleOwnership.DoNotTransfer)!;
			var threadType = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.ThreadType> (native_threadType, JniHandleOwnership.DoNotTransfer)!;
			// The thread is exposed as a Java.Lang.Thread peer wrapping the Java thread object,
			// not as a .NET thread.
			var thread = global::Java.Lang.Object.GetObject<global::Java.Lang.Thread> (native_thread, JniHandleOwnership.DoNotTransfer)!;
			__this.OnThreadCreated (websocket, threadType, thread);
		}
#pragma warning restore 0169

		/// <summary>
		/// Links to the Java method onThreadCreated. Its descriptor order is WebSocket, ThreadType,
		/// java.lang.Thread.
		/// </summary>
		[global::Android.Runtime.Register ("onThreadCreated", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/ThreadType;Ljava/lang/Thread;)V", "GetOnThreadCreated_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_Handler")]
		public virtual unsafe void OnThreadCreated (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.ThreadType threadType, global::Java.Lang.Thread thread)
		{
			const string __id = "onThreadCreated.(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/ThreadType;Ljava/lang/Thread;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((websocket == null) ? IntPtr.Zero : websocket.Handle);
				// threadType and thread have their handles read through their Java.Lang.Object
				// view. Null becomes a Java null.
				__args [1] = new JniArgumentValue ((threadType == null) ? IntPtr.Zero : ((global::Java.Lang.Object) threadType).Handle);
				__args [2] = new JniArgumentValue ((thread == null) ? IntPtr.Zero : ((global::Java.Lang.Object) thread).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (websocket);
				global::System.GC.KeepAlive (threadType);
				global::System.GC.KeepAlive (thread);
			}
		}

		/// <summary>
		/// Holds the cached JNI delegate for onThreadStarted.
		/// </summary>
		static Delegate cb_onThreadStarted_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate around n_OnThreadStarted once, using the three-reference shape.
		/// </summary>
		static Delegate GetOnThreadStarted_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_Handler ()
		{
			if (cb_onThreadStarted_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_ == null)
				cb_onThreadStarted_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_OnThreadStarted_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_);
			return cb_onThreadStarted_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_;
		}

		/// <summary>
		/// Wraps the websocket, thread type and thread references from Java and forwards them to
		/// the virtual OnThreadStarted.
		/// </summary>
		static void n_OnThreadStarted_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_ (IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_threadType, IntPtr native_thread)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Websocket.CustomListenerActionsImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket> (native_websocket, JniHandleOwnership.DoNotTransfer)!;
			var threadType = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.ThreadType> (native_threadType, JniHandleOwnership.DoNotTransfer)!;
			var thread = global::Java.Lang.Object.GetObject<global::Java.Lang.Thread> (native_thread, JniHandleOwnership.DoNotTransfer)!;
			__this.OnThreadStarted (websocket, threadType, thread);
		}
#pragma warning restore 0169

		/// <summary>
		/// Links to the Java method onThreadStarted, with the same parameter list as
		/// onThreadCreated.
		/// </summary>
		[global::Android.Runtime.Register ("onThreadStarted", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/ThreadType;Ljava/lang/Thread;)V", "GetOnThreadStarted_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_Handler")]
		public virtual unsafe void OnThreadStarted (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.ThreadType threadType, global::Java.Lang.Thread thread)
		{
			const string __id = "onThreadStarted.(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/ThreadType;Ljava/lang/Thread;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((websocket == null) ? IntPtr.Zero : websocket.Handle);
				__args [1] = new JniArgumentValue ((threadType == null) ? IntPtr.Zero : ((global::Java.Lang.Object) threadType).Handle);
				__args [2] = new JniArgumentValue ((thread == null) ? IntPtr.Zero : ((global::Java.Lang.Object) thread).Handle);
				// Calls Java with the three handles in descriptor order.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (websocket);
				global::System.GC.KeepAlive (threadType);
				global::System.GC.KeepAlive (thread);
			}
		}

		/// <summary>
		/// Holds the cached JNI delegate for onThreadStopping.
		/// </summary>
		static Delegate cb_onThreadStopping_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate on first request with three references.
		/// </summary>
		static Delegate GetOnThreadStopping_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_Handler ()
		{
			if (cb_onThreadStopping_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_ == null)
				cb_onThreadStopping_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_OnThreadStopping_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_);
			return cb_onThreadStopping_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_;
		}

		/// <summary>
		/// Wraps the websocket, thread type and thread references from Java and calls the virtual
		/// OnThreadStopping.
		/// </summary>
		static void n_OnThreadStopping_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_ (IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_threadType, IntPtr native_thread)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Websocket.CustomListenerActionsImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket> (native_websocket, JniHandleOwnership.DoNotTransfer)!;
			var threadType = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.ThreadType> (native_threadType, JniHandleOwnership.DoNotTransfer)!;
			var thread = global::Java.Lang.Object.GetObject<global::Java.Lang.Thread> (native_thread, JniHandleOwnership.DoNotTransfer)!;
			__this.OnThreadStopping (websocket, threadType, thread);
		}
#pragma warning restore 0169

		/// <summary>
		/// Links to the Java method onThreadStopping, which takes a WebSocket, a ThreadType and a
		/// java.lang.Thread.
		/// </summary>
		[global::Android.Runtime.Register ("onThreadStopping", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/ThreadType;Ljava/lang/Thread;)V", "GetOnThreadStopping_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_Handler")]
		public virtual unsafe void OnThreadStopping (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.ThreadType threadType, global::Java.Lang.Thread thread)
		{
			const string __id = "onThreadStopping.(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/ThreadType;Ljava/lang/Thread;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((websocket == null) ? IntPtr.Zero : websocket.Handle);
				__args [1] = new JniArgumentValue ((threadType == null) ? IntPtr.Zero : ((global::Java.Lang.Object) threadType).Handle);
				__args [2] = new JniArgumentValue ((thread == null) ? IntPtr.Zero : ((global::Java.Lang.Object) thread).Handle);
				// Forwards the three handles to Java. For a C# subclass this is a non-virtual
				// call.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (websocket);
				global::System.GC.KeepAlive (threadType);
				global::System.GC.KeepAlive (thread);
			}
		}

		/// <summary>
		/// Holds the cached JNI delegate for onUnexpectedError.
		/// </summary>
		static Delegate cb_onUnexpectedError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate around n_OnUnexpectedError once, with the two-reference shape.
		/// </summary>
		static Delegate GetOnUnexpectedError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Handler ()
		{
			if (cb_onUnexpectedError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_ == null)
				cb_onUnexpectedError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnUnexpectedError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_);
			return cb_onUnexpectedError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_;
		}

		/// <summary>
		/// Wraps the websocket and the WebSocketException cause from Java and passes them to the
		/// virtual OnUnexpectedError.
		/// </summary>
		static void n_OnUnexpectedError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_ (IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_cause)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Websocket.CustomListenerActionsImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket> (native_websocket, JniHandleOwnership.DoNotTransfer)!;
			var cause = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketException> (native_cause, JniHandleOwnership.DoNotTransfer)!;
			__this.OnUnexpectedError (websocket, cause);
		}
#pragma warning restore 0169

		/// <summary>
		/// Links to the Java method onUnexpectedError, which takes a WebSocket and a
		/// WebSocketException.
		/// </summary>
		[global::Android.Runtime.Register ("onUnexpectedError", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketException;)V", "GetOnUnexpectedError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Handler")]
		public virtual unsafe void OnUnexpectedError (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.WebSocketException cause)
		{
			const string __id = "onUnexpectedError.(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketException;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((websocket == null) ? IntPtr.Zero : websocket.Handle);
				// As in the other exception callbacks, the cause's handle comes through
				// Java.Lang.Throwable.
				__args [1] = new JniArgumentValue ((cause == null) ? IntPtr.Zero : ((global::Java.Lang.Throwable) cause).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (websocket);
				global::System.GC.KeepAlive (cause);
			}
		}

		/// <summary>
		/// A single table shared by every instance and by every method above, built from the Java
		/// class name and this managed type. It finds the Java class and resolves methods by their
		/// __id strings. C# runs this initializer before the field is first read, so it is ready
		/// even when the first access is a JNI callback into a static n_ method.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/webrtc/websocket/CustomListenerActionsImpl", typeof (CustomListenerActionsImpl));
	}
}
