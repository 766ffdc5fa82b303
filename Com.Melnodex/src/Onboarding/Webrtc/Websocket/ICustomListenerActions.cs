/*
 * Lets managed code call a Java object that implements the CustomListenerActions interface, and
 * lets Java call into a managed implementation of the same interface. Each interface method has
 * four parts: a static delegate cache with a Get…Handler that builds the delegate on first use, a
 * static n_ method that turns raw JNI handles into managed objects and calls the managed
 * implementer, a per-instance method-ID field, and a public method that packs managed arguments
 * into a JValue buffer and calls the Java method through CallVoidMethod. The constructor first
 * checks that the handle implements the interface and then holds the object's runtime class as a
 * global reference in class_ref. Every outbound call looks up its method ID against that class,
 * and Dispose releases it. Byte and object arrays are converted into Java arrays for the call and
 * copied back afterwards in both directions, so edits made by the callee reach the caller's array.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;

namespace Com.Melnodex.Onboarding.Webrtc.Websocket {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.melnodex.onboarding.webrtc.websocket']/interface[@name='CustomListenerActions']"
	[Register ("com/melnodex/onboarding/webrtc/websocket/CustomListenerActions", DoNotGenerateAcw=true)]
	internal class ICustomListenerActionsInvoker : global::Java.Lang.Object, ICustomListenerActions {
		/// <summary>
		/// Peer-member table keyed by the interface's JNI name and this invoker type. It is static,
		/// so all instances share it, and java_class_ref, JniPeerMembers and ThresholdType all read
		/// from it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/melnodex/onboarding/webrtc/websocket/CustomListenerActions", typeof (ICustomListenerActionsInvoker));

		/// <summary>
		/// Handle of the interface class itself, not of the wrapped object's concrete class. Within
		/// this class only Validate reads it, for the instance-of test.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Hands the shared interface-level member table to the Java.Lang.Object base. The
		/// attributes keep this plumbing out of debugger views and editor completion lists.
		/// </summary>
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the wrapped object's concrete class from class_ref rather than the interface
		/// class, so the base sees the same class the method IDs below are looked up on. It reads
		/// zero once Dispose has run.
		/// </summary>
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// The managed type recorded in the shared member table, which is this invoker type as
		/// passed when _members was built.
		/// </summary>
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the runtime class of the wrapped Java object. It is set once in the
		/// constructor, used by every method-ID lookup below, and released in Dispose. Zero means
		/// it has not been set yet or has already been released.
		/// </summary>
		nint class_ref;

		/// <summary>
		/// Returns the managed peer for a raw handle, typed as the interface. The transfer value
		/// says whether the result takes over the JNI reference (TransferLocalRef or
		/// TransferGlobalRef) or leaves it with the caller (DoNotTransfer). The new modifier hides
		/// the base GetObject with a version fixed to this interface.
		/// </summary>
		public static new ICustomListenerActions? GetObject (nint handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<ICustomListenerActions> (handle, transfer);
		}

		/// <summary>
		/// Runs as the argument to the base constructor, so a handle whose object does not
		/// implement the interface is rejected before the base stores it. For example, a handle to
		/// a java.lang.String fails IsInstanceOf and throws InvalidCastException naming
		/// java.lang.String and the interface's dotted Java name.
		/// </summary>
		static nint Validate (nint handle)
		{
			// The test is made against the interface class, so any concrete Java class that
			// implements CustomListenerActions passes.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.melnodex.onboarding.webrtc.websocket.CustomListenerActions"));
			// Returning the input unchanged lets the check sit inline in the base-constructor
			// call.
			return handle;
		}

		/// <summary>
		/// Releases the global class reference and then lets the base tear down the object handle.
		/// Checking for zero and then resetting to zero makes a second Dispose skip
		/// DeleteGlobalRef, so the same global reference is never deleted twice.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			// Runs after class_ref is cleared; the base deals with the object's own handle
			// according to the ownership given at construction.
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate runs first, inside the base-constructor argument. The body can read Handle only
		/// after the base has stored it, which is why the class lookup has to happen here and not
		/// in the initializer list.
		/// </summary>
		public ICustomListenerActionsInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, which is valid only within the current JNI
			// call frame.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			// Promoting it to a global reference keeps class_ref usable on later calls and from
			// other threads, both of which every public method below relies on.
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			// The local reference is not needed once the global one exists. Deleting it stops
			// local references from piling up when many invokers are built within one native
			// frame.
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Delegate for Java-to-managed calls of handleCallbackError. It is static, so all
		/// instances share one, and it stays null until the handler getter first runs.
		/// </summary>
		static Delegate? cb_handleCallbackError_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_lang_Throwable_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate on the first call by wrapping n_HandleCallbackError… with
		/// JNINativeWrapper.CreateDelegate, and returns the cached instance on later calls. The
		/// cast to the marshal delegate type must match n_'s four IntPtr parameters and void
		/// return, or the code does not compile.
		/// </summary>
		static Delegate GetHandleCallbackError_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_lang_Throwable_Handler ()
		{
			if (cb_handleCallbackError_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_lang_Throwable_ == null)
				cb_handleCallbackError_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_lang_Throwable_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_HandleCallbackError_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_lang_Throwable_);
			return cb_handleCallbackError_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_lang_Throwable_;
		}

		/// <summary>
		/// Entry point when Java calls handleCallbackError on an object whose implementation is
		/// managed. native__this is resolved to the managed implementer, each argument handle is
		/// wrapped, and the call is forwarded. Every lookup uses DoNotTransfer because these
		/// references belong to the JNI call, which releases them when it returns; the wrappers
		/// must not delete them.
		/// </summary>
		static void n_HandleCallbackError_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_lang_Throwable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_cause)
		{
			// jnienv is passed so the lookup uses the calling thread's JNI environment. The ! only
			// silences the nullable warning: if no managed object were found, the call below would
			// throw NullReferenceException.
			global::Com.Melnodex.Onboarding.Webrtc.Websocket.ICustomListenerActions __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Websocket.ICustomListenerActions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Melnodex.Onboarding.Websocket.WebSocket? websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket> (native_websocket, JniHandleOwnership.DoNotTransfer);
			// Wrapped as a plain Throwable, which matches the java.lang.Throwable parameter in the
			// descriptor, so any Java throwable type can arrive here.
			global::Java.Lang.Throwable? cause = global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable> (native_cause, JniHandleOwnership.DoNotTransfer);
			// The ! operators add no runtime check, so a null returned by GetObject for an
			// argument reaches the managed method as null despite its non-nullable parameter
			// types.
			__this.HandleCallbackError (websocket!, cause!);
		}

		/// <summary>
		/// Method ID of handleCallbackError on the concrete class in class_ref. It is zero until
		/// the first outbound call looks it up, and it is kept per instance because different
		/// invokers can wrap objects of different classes.
		/// </summary>
		IntPtr id_handleCallbackError_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_lang_Throwable_;
		/// <summary>
		/// Calls the Java implementation of handleCallbackError on the wrapped object. The method
		/// ID is resolved once, both arguments go into a stack JValue buffer, and the call is
		/// synchronous, so it returns only when the Java method has finished.
		/// </summary>
		public unsafe void HandleCallbackError (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Java.Lang.Throwable cause)
		{
			// The descriptor, which takes a WebSocket and a Throwable and returns void (V), must
			// match the Java declaration exactly, or GetMethodID cannot find the method.
			if (id_handleCallbackError_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_lang_Throwable_ == IntPtr.Zero)
				id_handleCallbackError_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_lang_Throwable_ = JNIEnv.GetMethodID (class_ref, "handleCallbackError", "(Lcom/melnodex/onboarding/websocket/WebSocket;Ljava/lang/Throwable;)V");
			// stackalloc keeps the argument block off the managed heap. The block lives until this
			// method returns, which is long enough because CallVoidMethod reads it before
			// returning.
			JValue* __args = stackalloc JValue [2];
			// A null managed argument is sent as handle zero, which Java receives as null.
			// Otherwise the wrapper's existing handle is lent for the call, and no new reference
			// is created or deleted.
			__args [0] = new JValue (websocket == null ? IntPtr.Zero : ((global::Java.Lang.Object) websocket).Handle);
			__args [1] = new JValue (cause == null ? IntPtr.Zero : ((global::Java.Lang.Throwable) cause).Handle);
			// The call is made on this wrapper's own handle, and the cached ID, taken from
			// class_ref, selects the method.
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_handleCallbackError_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_lang_Throwable_, __args);
		}

		/// <summary>
		/// Shared delegate cache for onBinaryFrame callbacks from Java. It is filled on first
		/// request and reused after that.
		/// </summary>
		static Delegate? cb_onBinaryFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
		/// <summary>
		/// Same lazy pattern as the other handler getters. The two-handle marshal type fits
		/// n_OnBinaryFrame's WebSocket and frame arguments.
		/// </summary>
		static Delegate GetOnBinaryFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Handler ()
		{
			if (cb_onBinaryFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ == null)
				cb_onBinaryFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnBinaryFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_);
			return cb_onBinaryFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
		}

		/// <summary>
		/// Java-to-managed path for onBinaryFrame. It resolves the implementer, wraps the WebSocket
		/// and frame handles without taking ownership, and forwards both in the same order.
		/// </summary>
		static void n_OnBinaryFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ (IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_frame)
		{
			global::Com.Melnodex.Onboarding.Webrtc.Websocket.ICustomListenerActions __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Websocket.ICustomListenerActions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Melnodex.Onboarding.Websocket.WebSocket? websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket> (native_websocket, JniHandleOwnership.DoNotTransfer);
			global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame? frame = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame> (native_frame, JniHandleOwnership.DoNotTransfer);
			// Both arguments go through ! with no check, so a null from Java arrives as null.
			__this.OnBinaryFrame (websocket!, frame!);
		}

		/// <summary>
		/// Per-instance cache of the onBinaryFrame method ID. It is zero until first use.
		/// </summary>
		IntPtr id_onBinaryFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
		/// <summary>
		/// Managed-to-Java path for onBinaryFrame. The descriptor takes a WebSocket and a
		/// WebSocketFrame and returns void.
		/// </summary>
		public unsafe void OnBinaryFrame (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame frame)
		{
			if (id_onBinaryFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ == IntPtr.Zero)
				id_onBinaryFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ = JNIEnv.GetMethodID (class_ref, "onBinaryFrame", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V");
			// Two slots, websocket first and frame second, matching the descriptor order. Swapping
			// them would hand Java an argument of the wrong type.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (websocket == null ? IntPtr.Zero : ((global::Java.Lang.Object) websocket).Handle);
			__args [1] = new JValue (frame == null ? IntPtr.Zero : ((global::Java.Lang.Object) frame).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onBinaryFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_, __args);
		}

		/// <summary>
		/// Delegate cache for onBinaryMessage, the first callback here that carries a Java byte
		/// array.
		/// </summary>
		static Delegate? cb_onBinaryMessage_Lcom_melnodex_onboarding_websocket_WebSocket_arrayB;
		static Delegate GetOnBinaryMessage_Lcom_melnodex_onboarding_websocket_WebSocket_arrayBHandler ()
		{
			if (cb_onBinaryMessage_Lcom_melnodex_onboarding_websocket_WebSocket_arrayB == null)
				cb_onBinaryMessage_Lcom_melnodex_onboarding_websocket_WebSocket_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnBinaryMessage_Lcom_melnodex_onboarding_websocket_WebSocket_arrayB);
			return cb_onBinaryMessage_Lcom_melnodex_onboarding_websocket_WebSocket_arrayB;
		}

		/// <summary>
		/// Java-to-managed path for onBinaryMessage, whose payload is a Java byte[] ([B in the
		/// descriptor). The Java array is read into a managed byte[] before the call and written
		/// back after it, so edits the managed implementation makes to the array reach the Java
		/// array.
		/// </summary>
		static void n_OnBinaryMessage_Lcom_melnodex_onboarding_websocket_WebSocket_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_binary)
		{
			global::Com.Melnodex.Onboarding.Webrtc.Websocket.ICustomListenerActions __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Websocket.ICustomListenerActions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Melnodex.Onboarding.Websocket.WebSocket? websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket> (native_websocket, JniHandleOwnership.DoNotTransfer);
			// GetArray produces a managed byte[] with the Java array's contents. Under
			// DoNotTransfer the Java array reference stays with the JNI call.
			byte[]? binary = (byte[]?) JNIEnv.GetArray (native_binary, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The implementer works on the managed array, not on the Java array itself, so the
			// write-back below is needed for its changes to be seen on the Java side.
			__this.OnBinaryMessage (websocket!, binary!);
			// The write-back is skipped when the array is null. For example, if Java passes
			// {1,2,3} and the implementation sets binary[0] = 9, then after CopyArray the Java
			// array holds {9,2,3}.
			if (binary != null)
				JNIEnv.CopyArray (binary, native_binary);
		}

		/// <summary>
		/// Cached method ID for onBinaryMessage, looked up on class_ref the first time it is
		/// needed.
		/// </summary>
		IntPtr id_onBinaryMessage_Lcom_melnodex_onboarding_websocket_WebSocket_arrayB;
		/// <summary>
		/// Managed-to-Java path for onBinaryMessage. The managed byte[] is turned into a Java array
		/// for the call, and afterwards any changes are copied back and the Java array reference is
		/// freed.
		/// </summary>
		public unsafe void OnBinaryMessage (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, byte[] binary)
		{
			if (id_onBinaryMessage_Lcom_melnodex_onboarding_websocket_WebSocket_arrayB == IntPtr.Zero)
				id_onBinaryMessage_Lcom_melnodex_onboarding_websocket_WebSocket_arrayB = JNIEnv.GetMethodID (class_ref, "onBinaryMessage", "(Lcom/melnodex/onboarding/websocket/WebSocket;[B)V");
			// NewArray creates a new Java byte[] holding the managed contents and returns a local
			// reference. The Java method operates on this array, not on the caller's managed
			// array.
			IntPtr native_binary = JNIEnv.NewArray (binary);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (websocket == null ? IntPtr.Zero : ((global::Java.Lang.Object) websocket).Handle);
			// The new array's raw handle fills the slot directly, because there is no wrapper
			// whose Handle could be read.
			__args [1] = new JValue (native_binary);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onBinaryMessage_Lcom_melnodex_onboarding_websocket_WebSocket_arrayB, __args);
			// Runs only when a managed array was given. CopyArray brings any Java-side edits back
			// into the caller's array, and the local reference is then deleted. For example, with
			// binary = {4,5}, if the Java method sets index 1 to 0, binary reads {4,0} on return.
			if (binary != null) {
				JNIEnv.CopyArray (native_binary, binary);
				JNIEnv.DeleteLocalRef (native_binary);
			}
		}

		/// <summary>
		/// Delegate cache for Java-to-managed onCloseFrame calls.
		/// </summary>
		static Delegate? cb_onCloseFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
		static Delegate GetOnCloseFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Handler ()
		{
			if (cb_onCloseFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ == null)
				cb_onCloseFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnCloseFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_);
			return cb_onCloseFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
		}

		/// <summary>
		/// Java-to-managed path for onCloseFrame. Same shape as onBinaryFrame: one WebSocket and
		/// one frame, both wrapped without ownership.
		/// </summary>
		static void n_OnCloseFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ (IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_frame)
		{
			global::Com.Melnodex.Onboarding.Webrtc.Websocket.ICustomListenerActions __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Websocket.ICustomListenerActions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Melnodex.Onboarding.Websocket.WebSocket? websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket> (native_websocket, JniHandleOwnership.DoNotTransfer);
			global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame? frame = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame> (native_frame, JniHandleOwnership.DoNotTransfer);
			__this.OnCloseFrame (websocket!, frame!);
		}

		/// <summary>
		/// Cached onCloseFrame method ID for this wrapper's concrete class.
		/// </summary>
		IntPtr id_onCloseFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
		/// <summary>
		/// Calls onCloseFrame on the Java object with the WebSocket and frame handles. A null for
		/// either becomes a Java null.
		/// </summary>
		public unsafe void OnCloseFrame (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame frame)
		{
			if (id_onCloseFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ == IntPtr.Zero)
				id_onCloseFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ = JNIEnv.GetMethodID (class_ref, "onCloseFrame", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (websocket == null ? IntPtr.Zero : ((global::Java.Lang.Object) websocket).Handle);
			__args [1] = new JValue (frame == null ? IntPtr.Zero : ((global::Java.Lang.Object) frame).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onCloseFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_, __args);
		}

		/// <summary>
		/// Delegate cache for onConnectError callbacks.
		/// </summary>
		static Delegate? cb_onConnectError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_;
		static Delegate GetOnConnectError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Handler ()
		{
			if (cb_onConnectError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_ == null)
				cb_onConnectError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnConnectError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_);
			return cb_onConnectError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_;
		}

		/// <summary>
		/// Java-to-managed path for onConnectError. The second handle is wrapped as
		/// WebSocketException rather than as a generic Throwable, to match the descriptor's
		/// parameter type.
		/// </summary>
		static void n_OnConnectError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_ (IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_cause)
		{
			global::Com.Melnodex.Onboarding.Webrtc.Websocket.ICustomListenerActions __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Websocket.ICustomListenerActions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Melnodex.Onboarding.Websocket.WebSocket? websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket> (native_websocket, JniHandleOwnership.DoNotTransfer);
			global::Com.Melnodex.Onboarding.Websocket.WebSocketException? cause = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketException> (native_cause, JniHandleOwnership.DoNotTransfer);
			__this.OnConnectError (websocket!, cause!);
		}

		/// <summary>
		/// Cached method ID for onConnectError.
		/// </summary>
		IntPtr id_onConnectError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_;
		/// <summary>
		/// Managed-to-Java path for onConnectError. The descriptor takes a WebSocket and a
		/// WebSocketException.
		/// </summary>
		public unsafe void OnConnectError (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.WebSocketException cause)
		{
			if (id_onConnectError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_ == IntPtr.Zero)
				id_onConnectError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_ = JNIEnv.GetMethodID (class_ref, "onConnectError", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketException;)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (websocket == null ? IntPtr.Zero : ((global::Java.Lang.Object) websocket).Handle);
			// The cause is cast to Throwable to read its Handle. The cast compiles only because
			// WebSocketException derives from the Java Throwable wrapper.
			__args [1] = new JValue (cause == null ? IntPtr.Zero : ((global::Java.Lang.Throwable) cause).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onConnectError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_, __args);
		}

		/// <summary>
		/// Delegate cache for onContinuationFrame callbacks.
		/// </summary>
		static Delegate? cb_onContinuationFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
		static Delegate GetOnContinuationFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Handler ()
		{
			if (cb_onContinuationFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ == null)
				cb_onContinuationFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnContinuationFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_);
			return cb_onContinuationFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
		}

		/// <summary>
		/// Java-to-managed path for onContinuationFrame. It wraps the WebSocket and the frame and
		/// forwards them unchanged.
		/// </summary>
		static void n_OnContinuationFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ (IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_frame)
		{
			global::Com.Melnodex.Onboarding.Webrtc.Websocket.ICustomListenerActions __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Websocket.ICustomListenerActions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Melnodex.Onboarding.Websocket.WebSocket? websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket> (native_websocket, JniHandleOwnership.DoNotTransfer);
			global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame? frame = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame> (native_frame, JniHandleOwnership.DoNotTransfer);
			__this.OnContinuationFrame (websocket!, frame!);
		}

		/// <summary>
		/// Cached method ID for onContinuationFrame.
		/// </summary>
		IntPtr id_onContinuationFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
		/// <summary>
		/// Calls onContinuationFrame on the Java object. Its two-argument layout matches the other
		/// frame callbacks.
		/// </summary>
		public unsafe void OnContinuationFrame (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame frame)
		{
			if (id_onContinuationFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ == IntPtr.Zero)
				id_onContinuationFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ = JNIEnv.GetMethodID (class_ref, "onContinuationFrame", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (websocket == null ? IntPtr.Zero : ((global::Java.Lang.Object) websocket).Handle);
			__args [1] = new JValue (frame == null ? IntPtr.Zero : ((global::Java.Lang.Object) frame).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onContinuationFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_, __args);
		}

		/// <summary>
		/// Delegate cache for onDisconnected, the only callback here with a primitive argument.
		/// </summary>
		static Delegate? cb_onDisconnected_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Z;
		/// <summary>
		/// Uses a different marshal delegate type from the two-handle callbacks, because the type
		/// has to match n_OnDisconnected's five IntPtr parameters plus a trailing bool.
		/// </summary>
		static Delegate GetOnDisconnected_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ZHandler ()
		{
			if (cb_onDisconnected_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Z == null)
				cb_onDisconnected_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLZ_V) n_OnDisconnected_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Z);
			return cb_onDisconnected_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Z;
		}

		/// <summary>
		/// closedByServer arrives as a plain bool rather than a handle, so it needs no wrapping.
		/// The two close-frame handles are wrapped independently, each from its own handle.
		/// </summary>
		static void n_OnDisconnected_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_serverCloseFrame, IntPtr native_clientCloseFrame, bool closedByServer)
		{
			global::Com.Melnodex.Onboarding.Webrtc.Websocket.ICustomListenerActions __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Websocket.ICustomListenerActions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Melnodex.Onboarding.Websocket.WebSocket? websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket> (native_websocket, JniHandleOwnership.DoNotTransfer);
			global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame? serverCloseFrame = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame> (native_serverCloseFrame, JniHandleOwnership.DoNotTransfer);
			global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame? clientCloseFrame = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame> (native_clientCloseFrame, JniHandleOwnership.DoNotTransfer);
			// Arguments are forwarded in descriptor order: websocket, server frame, client frame,
			// flag.
			__this.OnDisconnected (websocket!, serverCloseFrame!, clientCloseFrame!, closedByServer);
		}

		/// <summary>
		/// Cached method ID for onDisconnected.
		/// </summary>
		IntPtr id_onDisconnected_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Z;
		/// <summary>
		/// Managed-to-Java path for onDisconnected. It sends three object handles and one boolean.
		/// </summary>
		public unsafe void OnDisconnected (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame serverCloseFrame, global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame clientCloseFrame, bool closedByServer)
		{
			// The descriptor ends with Z before the closing parenthesis, the JNI code for a
			// boolean parameter. Changing the C# parameter type would also require changing this
			// string.
			if (id_onDisconnected_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Z == IntPtr.Zero)
				id_onDisconnected_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Z = JNIEnv.GetMethodID (class_ref, "onDisconnected", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketFrame;Lcom/melnodex/onboarding/websocket/WebSocketFrame;Z)V");
			// Four slots: three object handles followed by the boolean, in descriptor order.
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (websocket == null ? IntPtr.Zero : ((global::Java.Lang.Object) websocket).Handle);
			__args [1] = new JValue (serverCloseFrame == null ? IntPtr.Zero : ((global::Java.Lang.Object) serverCloseFrame).Handle);
			__args [2] = new JValue (clientCloseFrame == null ? IntPtr.Zero : ((global::Java.Lang.Object) clientCloseFrame).Handle);
			// JValue's bool constructor stores the flag as a JNI boolean, as the Z parameter
			// expects.
			__args [3] = new JValue (closedByServer);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onDisconnected_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Z, __args);
		}

		/// <summary>
		/// Delegate cache for onError callbacks.
		/// </summary>
		static Delegate? cb_onError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_;
		static Delegate GetOnError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Handler ()
		{
			if (cb_onError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_ == null)
				cb_onError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_);
			return cb_onError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_;
		}

		/// <summary>
		/// Java-to-managed path for onError. It wraps the WebSocket and its WebSocketException and
		/// forwards them.
		/// </summary>
		static void n_OnError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_ (IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_cause)
		{
			global::Com.Melnodex.Onboarding.Webrtc.Websocket.ICustomListenerActions __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Websocket.ICustomListenerActions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Melnodex.Onboarding.Websocket.WebSocket? websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket> (native_websocket, JniHandleOwnership.DoNotTransfer);
			global::Com.Melnodex.Onboarding.Websocket.WebSocketException? cause = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketException> (native_cause, JniHandleOwnership.DoNotTransfer);
			__this.OnError (websocket!, cause!);
		}

		/// <summary>
		/// Cached method ID for onError.
		/// </summary>
		IntPtr id_onError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_;
		/// <summary>
		/// Calls onError on the Java object. The cause is sent through its Throwable handle, as in
		/// onConnectError.
		/// </summary>
		public unsafe void OnError (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.WebSocketException cause)
		{
			if (id_onError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_ == IntPtr.Zero)
				id_onError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_ = JNIEnv.GetMethodID (class_ref, "onError", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketException;)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (websocket == null ? IntPtr.Zero : ((global::Java.Lang.Object) websocket).Handle);
			__args [1] = new JValue (cause == null ? IntPtr.Zero : ((global::Java.Lang.Throwable) cause).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_, __args);
		}

		/// <summary>
		/// Delegate cache for the general onFrame callback.
		/// </summary>
		static Delegate? cb_onFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
		static Delegate GetOnFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Handler ()
		{
			if (cb_onFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ == null)
				cb_onFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_);
			return cb_onFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
		}

		/// <summary>
		/// Java-to-managed path for onFrame. It wraps both handles with DoNotTransfer and forwards
		/// them.
		/// </summary>
		static void n_OnFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ (IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_frame)
		{
			global::Com.Melnodex.Onboarding.Webrtc.Websocket.ICustomListenerActions __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Websocket.ICustomListenerActions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Melnodex.Onboarding.Websocket.WebSocket? websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket> (native_websocket, JniHandleOwnership.DoNotTransfer);
			global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame? frame = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame> (native_frame, JniHandleOwnership.DoNotTransfer);
			__this.OnFrame (websocket!, frame!);
		}

		/// <summary>
		/// Cached method ID for onFrame.
		/// </summary>
		IntPtr id_onFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
		/// <summary>
		/// Managed-to-Java path for onFrame, with the same WebSocket-and-frame descriptor as the
		/// other frame callbacks.
		/// </summary>
		public unsafe void OnFrame (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame frame)
		{
			if (id_onFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ == IntPtr.Zero)
				id_onFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ = JNIEnv.GetMethodID (class_ref, "onFrame", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (websocket == null ? IntPtr.Zero : ((global::Java.Lang.Object) websocket).Handle);
			__args [1] = new JValue (frame == null ? IntPtr.Zero : ((global::Java.Lang.Object) frame).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_, __args);
		}

		/// <summary>
		/// Delegate cache for onFrameError, which takes three object arguments.
		/// </summary>
		static Delegate? cb_onFrameError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
		static Delegate GetOnFrameError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Handler ()
		{
			// The marshal type here has one more handle than the two-argument callbacks and must
			// match n_OnFrameError's five IntPtr parameters.
			if (cb_onFrameError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ == null)
				cb_onFrameError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_OnFrameError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Lcom_melnodex_onboarding_websocket_WebSocketFrame_);
			return cb_onFrameError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
		}

		/// <summary>
		/// Java-to-managed path for onFrameError. It wraps the WebSocket, the WebSocketException
		/// and the frame, then forwards them in that order.
		/// </summary>
		static void n_OnFrameError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ (IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_cause, IntPtr native_frame)
		{
			global::Com.Melnodex.Onboarding.Webrtc.Websocket.ICustomListenerActions __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Websocket.ICustomListenerActions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Melnodex.Onboarding.Websocket.WebSocket? websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket> (native_websocket, JniHandleOwnership.DoNotTransfer);
			global::Com.Melnodex.Onboarding.Websocket.WebSocketException? cause = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketException> (native_cause, JniHandleOwnership.DoNotTransfer);
			global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame? frame = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame> (native_frame, JniHandleOwnership.DoNotTransfer);
			__this.OnFrameError (websocket!, cause!, frame!);
		}

		/// <summary>
		/// Cached method ID for onFrameError.
		/// </summary>
		IntPtr id_onFrameError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
		/// <summary>
		/// Managed-to-Java path for onFrameError.
		/// </summary>
		public unsafe void OnFrameError (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.WebSocketException cause, global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame frame)
		{
			if (id_onFrameError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ == IntPtr.Zero)
				id_onFrameError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ = JNIEnv.GetMethodID (class_ref, "onFrameError", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketException;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V");
			// Three slots, with the cause before the frame as in the descriptor (WebSocket,
			// WebSocketException, WebSocketFrame). The frame goes through the Java.Lang.Object
			// cast while the cause goes through Throwable.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (websocket == null ? IntPtr.Zero : ((global::Java.Lang.Object) websocket).Handle);
			__args [1] = new JValue (cause == null ? IntPtr.Zero : ((global::Java.Lang.Throwable) cause).Handle);
			__args [2] = new JValue (frame == null ? IntPtr.Zero : ((global::Java.Lang.Object) frame).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onFrameError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Lcom_melnodex_onboarding_websocket_WebSocketFrame_, __args);
		}

		/// <summary>
		/// Delegate cache for onFrameSent callbacks.
		/// </summary>
		static Delegate? cb_onFrameSent_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
		static Delegate GetOnFrameSent_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Handler ()
		{
			if (cb_onFrameSent_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ == null)
				cb_onFrameSent_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnFrameSent_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_);
			return cb_onFrameSent_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
		}

		/// <summary>
		/// Java-to-managed path for onFrameSent. It wraps the WebSocket and the frame and forwards
		/// them.
		/// </summary>
		static void n_OnFrameSent_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ (IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_frame)
		{
			global::Com.Melnodex.Onboarding.Webrtc.Websocket.ICustomListenerActions __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Websocket.ICustomListenerActions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Melnodex.Onboarding.Websocket.WebSocket? websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket> (native_websocket, JniHandleOwnership.DoNotTransfer);
			global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame? frame = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame> (native_frame, JniHandleOwnership.DoNotTransfer);
			__this.OnFrameSent (websocket!, frame!);
		}

		/// <summary>
		/// Cached method ID for onFrameSent.
		/// </summary>
		IntPtr id_onFrameSent_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
		/// <summary>
		/// Calls onFrameSent on the Java object with two handles.
		/// </summary>
		public unsafe void OnFrameSent (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame frame)
		{
			if (id_onFrameSent_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ == IntPtr.Zero)
				id_onFrameSent_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ = JNIEnv.GetMethodID (class_ref, "onFrameSent", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (websocket == null ? IntPtr.Zero : ((global::Java.Lang.Object) websocket).Handle);
			__args [1] = new JValue (frame == null ? IntPtr.Zero : ((global::Java.Lang.Object) frame).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onFrameSent_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_, __args);
		}

		/// <summary>
		/// Delegate cache for onFrameUnsent callbacks.
		/// </summary>
		static Delegate? cb_onFrameUnsent_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
		static Delegate GetOnFrameUnsent_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Handler ()
		{
			if (cb_onFrameUnsent_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ == null)
				cb_onFrameUnsent_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnFrameUnsent_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_);
			return cb_onFrameUnsent_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
		}

		/// <summary>
		/// Java-to-managed path for onFrameUnsent, built the same way as onFrameSent.
		/// </summary>
		static void n_OnFrameUnsent_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ (IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_frame)
		{
			global::Com.Melnodex.Onboarding.Webrtc.Websocket.ICustomListenerActions __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Websocket.ICustomListenerActions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Melnodex.Onboarding.Websocket.WebSocket? websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket> (native_websocket, JniHandleOwnership.DoNotTransfer);
			global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame? frame = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame> (native_frame, JniHandleOwnership.DoNotTransfer);
			__this.OnFrameUnsent (websocket!, frame!);
		}

		/// <summary>
		/// Cached method ID for onFrameUnsent.
		/// </summary>
		IntPtr id_onFrameUnsent_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
		/// <summary>
		/// Managed-to-Java path for onFrameUnsent.
		/// </summary>
		public unsafe void OnFrameUnsent (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame frame)
		{
			if (id_onFrameUnsent_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ == IntPtr.Zero)
				id_onFrameUnsent_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ = JNIEnv.GetMethodID (class_ref, "onFrameUnsent", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (websocket == null ? IntPtr.Zero : ((global::Java.Lang.Object) websocket).Handle);
			__args [1] = new JValue (frame == null ? IntPtr.Zero : ((global::Java.Lang.Object) frame).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onFrameUnsent_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_, __args);
		}

		/// <summary>
		/// Delegate cache for onMessageDecompressionError, which mixes object handles with a byte
		/// array.
		/// </summary>
		static Delegate? cb_onMessageDecompressionError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_arrayB;
		static Delegate GetOnMessageDecompressionError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_arrayBHandler ()
		{
			if (cb_onMessageDecompressionError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_arrayB == null)
				cb_onMessageDecompressionError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_OnMessageDecompressionError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_arrayB);
			return cb_onMessageDecompressionError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_arrayB;
		}

		/// <summary>
		/// Java-to-managed path for onMessageDecompressionError. The WebSocket and exception are
		/// wrapped, and the compressed bytes are read into a managed byte[] and written back after
		/// the call, so the implementer's edits reach the Java array.
		/// </summary>
		static void n_OnMessageDecompressionError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_cause, IntPtr native_compressed)
		{
			global::Com.Melnodex.Onboarding.Webrtc.Websocket.ICustomListenerActions __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Websocket.ICustomListenerActions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Melnodex.Onboarding.Websocket.WebSocket? websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket> (native_websocket, JniHandleOwnership.DoNotTransfer);
			global::Com.Melnodex.Onboarding.Websocket.WebSocketException? cause = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketException> (native_cause, JniHandleOwnership.DoNotTransfer);
			// The third handle is a Java byte[] ([B). GetArray yields a managed array with its
			// contents, leaving the Java reference with the JNI call.
			byte[]? compressed = (byte[]?) JNIEnv.GetArray (native_compressed, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.OnMessageDecompressionError (websocket!, cause!, compressed!);
			// The write-back happens only for a non-null array. For example, a Java array {7,8}
			// whose managed copy gets index 0 set to 1 becomes {1,8} on the Java side.
			if (compressed != null)
				JNIEnv.CopyArray (compressed, native_compressed);
		}

		/// <summary>
		/// Cached method ID for onMessageDecompressionError.
		/// </summary>
		IntPtr id_onMessageDecompressionError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_arrayB;
		/// <summary>
		/// Managed-to-Java path for onMessageDecompressionError. The byte[] is sent as a new Java
		/// array and then synced back and freed.
		/// </summary>
		public unsafe void OnMessageDecompressionError (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.WebSocketException cause, byte[] compressed)
		{
			if (id_onMessageDecompressionError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_arrayB == IntPtr.Zero)
				id_onMessageDecompressionError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_arrayB = JNIEnv.GetMethodID (class_ref, "onMessageDecompressionError", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketException;[B)V");
			// A new Java byte[] local reference is built from the managed bytes before the
			// argument slots are filled.
			IntPtr native_compressed = JNIEnv.NewArray (compressed);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (websocket == null ? IntPtr.Zero : ((global::Java.Lang.Object) websocket).Handle);
			__args [1] = new JValue (cause == null ? IntPtr.Zero : ((global::Java.Lang.Throwable) cause).Handle);
			// The last slot holds the new array's handle, after the WebSocket and the cause.
			__args [2] = new JValue (native_compressed);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onMessageDecompressionError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_arrayB, __args);
			// With a non-null array, Java-side edits are copied into compressed and the temporary
			// array reference is deleted. For example, {7,8} with index 1 set to 0 by Java reads
			// {7,0} afterwards.
			if (compressed != null) {
				JNIEnv.CopyArray (native_compressed, compressed);
				JNIEnv.DeleteLocalRef (native_compressed);
			}
		}

		/// <summary>
		/// Delegate cache for onMessageError, whose last argument is a java.util.List.
		/// </summary>
		static Delegate? cb_onMessageError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Ljava_util_List_;
		static Delegate GetOnMessageError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Ljava_util_List_Handler ()
		{
			if (cb_onMessageError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Ljava_util_List_ == null)
				cb_onMessageError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_OnMessageError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Ljava_util_List_);
			return cb_onMessageError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Ljava_util_List_;
		}

		/// <summary>
		/// Java-to-managed path for onMessageError. The list handle is converted into an IList of
		/// frames for the managed implementer.
		/// </summary>
		static void n_OnMessageError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_cause, IntPtr native_frames)
		{
			global::Com.Melnodex.Onboarding.Webrtc.Websocket.ICustomListenerActions __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Websocket.ICustomListenerActions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Melnodex.Onboarding.Websocket.WebSocket? websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket> (native_websocket, JniHandleOwnership.DoNotTransfer);
			global::Com.Melnodex.Onboarding.Websocket.WebSocketException? cause = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketException> (native_cause, JniHandleOwnership.DoNotTransfer);
			// FromJniHandle turns the java.util.List handle into an IList<WebSocketFrame>. Under
			// DoNotTransfer the list reference stays with the JNI call.
			global::System.Collections.Generic.IList<global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame>? frames = global::Android.Runtime.JavaList<global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame>.FromJniHandle (native_frames, JniHandleOwnership.DoNotTransfer);
			__this.OnMessageError (websocket!, cause!, frames!);
		}

		/// <summary>
		/// Cached method ID for onMessageError.
		/// </summary>
		IntPtr id_onMessageError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Ljava_util_List_;
		/// <summary>
		/// Managed-to-Java path for onMessageError. The managed IList is turned into a Java list
		/// reference for the call.
		/// </summary>
		public unsafe void OnMessageError (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.WebSocketException cause, global::System.Collections.Generic.IList<global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame> frames)
		{
			if (id_onMessageError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Ljava_util_List_ == IntPtr.Zero)
				id_onMessageError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "onMessageError", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketException;Ljava/util/List;)V");
			// ToLocalJniHandle produces a local reference to a Java list for the frames. It is
			// created before the argument slots because the slot stores only its handle.
			IntPtr native_frames = global::Android.Runtime.JavaList<global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame>.ToLocalJniHandle (frames);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (websocket == null ? IntPtr.Zero : ((global::Java.Lang.Object) websocket).Handle);
			__args [1] = new JValue (cause == null ? IntPtr.Zero : ((global::Java.Lang.Throwable) cause).Handle);
			__args [2] = new JValue (native_frames);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onMessageError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Ljava_util_List_, __args);
			// The list reference is deleted unconditionally once the call returns. Unlike the
			// byte[] methods, no copy-back step follows.
			JNIEnv.DeleteLocalRef (native_frames);
		}

		/// <summary>
		/// Delegate cache for onPingFrame callbacks.
		/// </summary>
		static Delegate? cb_onPingFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
		static Delegate GetOnPingFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Handler ()
		{
			if (cb_onPingFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ == null)
				cb_onPingFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnPingFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_);
			return cb_onPingFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
		}

		/// <summary>
		/// Java-to-managed path for onPingFrame. It wraps the WebSocket and the frame and forwards
		/// them.
		/// </summary>
		static void n_OnPingFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ (IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_frame)
		{
			global::Com.Melnodex.Onboarding.Webrtc.Websocket.ICustomListenerActions __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Websocket.ICustomListenerActions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Melnodex.Onboarding.Websocket.WebSocket? websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket> (native_websocket, JniHandleOwnership.DoNotTransfer);
			global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame? frame = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame> (native_frame, JniHandleOwnership.DoNotTransfer);
			__this.OnPingFrame (websocket!, frame!);
		}

		/// <summary>
		/// Cached method ID for onPingFrame.
		/// </summary>
		IntPtr id_onPingFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
		/// <summary>
		/// Calls onPingFrame on the Java object with two handles.
		/// </summary>
		public unsafe void OnPingFrame (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame frame)
		{
			if (id_onPingFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ == IntPtr.Zero)
				id_onPingFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ = JNIEnv.GetMethodID (class_ref, "onPingFrame", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (websocket == null ? IntPtr.Zero : ((global::Java.Lang.Object) websocket).Handle);
			__args [1] = new JValue (frame == null ? IntPtr.Zero : ((global::Java.Lang.Object) frame).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onPingFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_, __args);
		}

		/// <summary>
		/// Delegate cache for onPongFrame callbacks.
		/// </summary>
		static Delegate? cb_onPongFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
		static Delegate GetOnPongFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Handler ()
		{
			if (cb_onPongFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ == null)
				cb_onPongFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnPongFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_);
			return cb_onPongFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
		}

		/// <summary>
		/// Java-to-managed path for onPongFrame, mirroring onPingFrame.
		/// </summary>
		static void n_OnPongFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ (IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_frame)
		{
			global::Com.Melnodex.Onboarding.Webrtc.Websocket.ICustomListenerActions __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Websocket.ICustomListenerActions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Melnodex.Onboarding.Websocket.WebSocket? websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket> (native_websocket, JniHandleOwnership.DoNotTransfer);
			global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame? frame = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame> (native_frame, JniHandleOwnership.DoNotTransfer);
			__this.OnPongFrame (websocket!, frame!);
		}

		/// <summary>
		/// Cached method ID for onPongFrame.
		/// </summary>
		IntPtr id_onPongFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
		/// <summary>
		/// Managed-to-Java path for onPongFrame.
		/// </summary>
		public unsafe void OnPongFrame (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame frame)
		{
			if (id_onPongFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ == IntPtr.Zero)
				id_onPongFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ = JNIEnv.GetMethodID (class_ref, "onPongFrame", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (websocket == null ? IntPtr.Zero : ((global::Java.Lang.Object) websocket).Handle);
			__args [1] = new JValue (frame == null ? IntPtr.Zero : ((global::Java.Lang.Object) frame).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onPongFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_, __args);
		}

		/// <summary>
		/// Delegate cache for onProgressUpdate, the only method here without a WebSocket argument.
		/// </summary>
		static Delegate? cb_onProgressUpdate_arrayLjava_lang_Void_;
		static Delegate GetOnProgressUpdate_arrayLjava_lang_Void_Handler ()
		{
			// The marshal type is the smallest used here and must match n_OnProgressUpdate's three
			// IntPtr parameters: environment, this and one array handle.
			if (cb_onProgressUpdate_arrayLjava_lang_Void_ == null)
				cb_onProgressUpdate_arrayLjava_lang_Void_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnProgressUpdate_arrayLjava_lang_Void_);
			return cb_onProgressUpdate_arrayLjava_lang_Void_;
		}

		/// <summary>
		/// Java-to-managed path for onProgressUpdate. The argument is a Java Void[] (descriptor
		/// [Ljava/lang/Void;). It is read into a managed Java.Lang.Void[] for the implementer and
		/// written back afterwards.
		/// </summary>
		static void n_OnProgressUpdate_arrayLjava_lang_Void_ (IntPtr jnienv, IntPtr native__this, IntPtr native_progress)
		{
			global::Com.Melnodex.Onboarding.Webrtc.Websocket.ICustomListenerActions __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Websocket.ICustomListenerActions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// GetArray is given typeof(Java.Lang.Void) so that each element is wrapped as that
			// type.
			global::Java.Lang.Void[]? progress = (global::Java.Lang.Void[]?) JNIEnv.GetArray (native_progress, JniHandleOwnership.DoNotTransfer, typeof (global::Java.Lang.Void));
			__this.OnProgressUpdate (progress!);
			// The write-back happens only for a non-null array, as in the byte[] callbacks.
			if (progress != null)
				JNIEnv.CopyArray (progress, native_progress);
		}

		/// <summary>
		/// Cached method ID for onProgressUpdate.
		/// </summary>
		IntPtr id_onProgressUpdate_arrayLjava_lang_Void_;
		/// <summary>
		/// params lets callers list Void values directly. OnProgressUpdate() with no arguments
		/// passes an empty array, and an explicit null passes null, which skips the copy-back and
		/// delete below.
		/// </summary>
		public unsafe void OnProgressUpdate (params global::Java.Lang.Void[]? progress)
		{
			if (id_onProgressUpdate_arrayLjava_lang_Void_ == IntPtr.Zero)
				id_onProgressUpdate_arrayLjava_lang_Void_ = JNIEnv.GetMethodID (class_ref, "onProgressUpdate", "([Ljava/lang/Void;)V");
			// The Java array is built before the single argument slot is filled.
			IntPtr native_progress = JNIEnv.NewArray (progress);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_progress);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onProgressUpdate_arrayLjava_lang_Void_, __args);
			// With a non-null array, Java-side element changes are copied back into progress and
			// the temporary local reference is deleted.
			if (progress != null) {
				JNIEnv.CopyArray (native_progress, progress);
				JNIEnv.DeleteLocalRef (native_progress);
			}
		}

		/// <summary>
		/// Delegate cache for onSendError, which takes a WebSocket, an exception and a frame.
		/// </summary>
		static Delegate? cb_onSendError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
		static Delegate GetOnSendError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Handler ()
		{
			if (cb_onSendError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ == null)
				cb_onSendError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_OnSendError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Lcom_melnodex_onboarding_websocket_WebSocketFrame_);
			return cb_onSendError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
		}

		/// <summary>
		/// Java-to-managed path for onSendError. The three handles are wrapped in descriptor order
		/// and forwarded.
		/// </summary>
		static void n_OnSendError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ (IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_cause, IntPtr native_frame)
		{
			global::Com.Melnodex.Onboarding.Webrtc.Websocket.ICustomListenerActions __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Websocket.ICustomListenerActions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Melnodex.Onboarding.Websocket.WebSocket? websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket> (native_websocket, JniHandleOwnership.DoNotTransfer);
			global::Com.Melnodex.Onboarding.Websocket.WebSocketException? cause = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketException> (native_cause, JniHandleOwnership.DoNotTransfer);
			global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame? frame = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame> (native_frame, JniHandleOwnership.DoNotTransfer);
			__this.OnSendError (websocket!, cause!, frame!);
		}

		/// <summary>
		/// Cached method ID for onSendError.
		/// </summary>
		IntPtr id_onSendError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
		/// <summary>
		/// Managed-to-Java path for onSendError.
		/// </summary>
		public unsafe void OnSendError (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.WebSocketException cause, global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame frame)
		{
			if (id_onSendError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ == IntPtr.Zero)
				id_onSendError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ = JNIEnv.GetMethodID (class_ref, "onSendError", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketException;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V");
			// Three slots in the order WebSocket, WebSocketException, WebSocketFrame, the same
			// layout as onFrameError.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (websocket == null ? IntPtr.Zero : ((global::Java.Lang.Object) websocket).Handle);
			__args [1] = new JValue (cause == null ? IntPtr.Zero : ((global::Java.Lang.Throwable) cause).Handle);
			__args [2] = new JValue (frame == null ? IntPtr.Zero : ((global::Java.Lang.Object) frame).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onSendError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Lcom_melnodex_onboarding_websocket_WebSocketFrame_, __args);
		}

		/// <summary>
		/// Delegate cache for onSendingFrame callbacks.
		/// </summary>
		static Delegate? cb_onSendingFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
		static Delegate GetOnSendingFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Handler ()
		{
			if (cb_onSendingFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ == null)
				cb_onSendingFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnSendingFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_);
			return cb_onSendingFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
		}

		/// <summary>
		/// Java-to-managed path for onSendingFrame. It wraps both handles and forwards them.
		/// </summary>
		static void n_OnSendingFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ (IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_frame)
		{
			global::Com.Melnodex.Onboarding.Webrtc.Websocket.ICustomListenerActions __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Websocket.ICustomListenerActions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Melnodex.Onboarding.Websocket.WebSocket? websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket> (native_websocket, JniHandleOwnership.DoNotTransfer);
			global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame? frame = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame> (native_frame, JniHandleOwnership.DoNotTransfer);
			__this.OnSendingFrame (websocket!, frame!);
		}

		/// <summary>
		/// Cached method ID for onSendingFrame.
		/// </summary>
		IntPtr id_onSendingFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
		/// <summary>
		/// Calls onSendingFrame on the Java object.
		/// </summary>
		public unsafe void OnSendingFrame (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame frame)
		{
			if (id_onSendingFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ == IntPtr.Zero)
				id_onSendingFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ = JNIEnv.GetMethodID (class_ref, "onSendingFrame", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (websocket == null ? IntPtr.Zero : ((global::Java.Lang.Object) websocket).Handle);
			__args [1] = new JValue (frame == null ? IntPtr.Zero : ((global::Java.Lang.Object) frame).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onSendingFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_, __args);
		}

		/// <summary>
		/// Delegate cache for onSendingHandshake, which carries a string and a list of string
		/// arrays.
		/// </summary>
		static Delegate? cb_onSendingHandshake_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_lang_String_Ljava_util_List_;
		static Delegate GetOnSendingHandshake_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_lang_String_Ljava_util_List_Handler ()
		{
			if (cb_onSendingHandshake_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_lang_String_Ljava_util_List_ == null)
				cb_onSendingHandshake_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_lang_String_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_OnSendingHandshake_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_lang_String_Ljava_util_List_);
			return cb_onSendingHandshake_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_lang_String_Ljava_util_List_;
		}

		/// <summary>
		/// Java-to-managed path for onSendingHandshake. The request line arrives as a Java String
		/// handle and the headers as a java.util.List handle, and both are converted to managed
		/// types before forwarding.
		/// </summary>
		static void n_OnSendingHandshake_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_lang_String_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_requestLine, IntPtr native_headers)
		{
			global::Com.Melnodex.Onboarding.Webrtc.Websocket.ICustomListenerActions __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Websocket.ICustomListenerActions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Melnodex.Onboarding.Websocket.WebSocket? websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket> (native_websocket, JniHandleOwnership.DoNotTransfer);
			// GetString reads the Java string into a managed string. DoNotTransfer leaves the Java
			// reference for the VM to release.
			string? requestLine = JNIEnv.GetString (native_requestLine, JniHandleOwnership.DoNotTransfer);
			// The list handle becomes an IList<string[]>, with each element treated as a string
			// array.
			global::System.Collections.Generic.IList<string[]>? headers = global::Android.Runtime.JavaList<string[]>.FromJniHandle (native_headers, JniHandleOwnership.DoNotTransfer);
			__this.OnSendingHandshake (websocket!, requestLine!, headers!);
		}

		/// <summary>
		/// Cached method ID for onSendingHandshake.
		/// </summary>
		IntPtr id_onSendingHandshake_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_lang_String_Ljava_util_List_;
		/// <summary>
		/// Managed-to-Java path for onSendingHandshake. It creates two temporary local references,
		/// one for the string and one for the list, and deletes both after the call.
		/// </summary>
		public unsafe void OnSendingHandshake (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, string requestLine, global::System.Collections.Generic.IList<string[]> headers)
		{
			// The descriptor lists java.lang.String and java.util.List after the WebSocket; the
			// list's element type does not appear in the descriptor.
			if (id_onSendingHandshake_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_lang_String_Ljava_util_List_ == IntPtr.Zero)
				id_onSendingHandshake_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_lang_String_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "onSendingHandshake", "(Lcom/melnodex/onboarding/websocket/WebSocket;Ljava/lang/String;Ljava/util/List;)V");
			// NewString creates a Java string local reference holding requestLine.
			IntPtr native_requestLine = JNIEnv.NewString (requestLine);
			IntPtr native_headers = global::Android.Runtime.JavaList<string[]>.ToLocalJniHandle (headers);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (websocket == null ? IntPtr.Zero : ((global::Java.Lang.Object) websocket).Handle);
			// The string's handle goes in the middle slot, between the WebSocket and the headers
			// list.
			__args [1] = new JValue (native_requestLine);
			__args [2] = new JValue (native_headers);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onSendingHandshake_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_lang_String_Ljava_util_List_, __args);
			// Both temporary references must stay alive until CallVoidMethod has returned, because
			// the slots hold only their handles. They are deleted right afterwards.
			JNIEnv.DeleteLocalRef (native_requestLine);
			JNIEnv.DeleteLocalRef (native_headers);
		}

		/// <summary>
		/// Delegate cache for onStateChanged callbacks.
		/// </summary>
		static Delegate? cb_onStateChanged_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketState_;
		static Delegate GetOnStateChanged_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketState_Handler ()
		{
			if (cb_onStateChanged_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketState_ == null)
				cb_onStateChanged_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketState_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnStateChanged_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketState_);
			return cb_onStateChanged_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketState_;
		}

		/// <summary>
		/// Java-to-managed path for onStateChanged. newState arrives as an object handle and is
		/// wrapped as WebSocketState.
		/// </summary>
		static void n_OnStateChanged_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketState_ (IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_newState)
		{
			global::Com.Melnodex.Onboarding.Webrtc.Websocket.ICustomListenerActions __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Websocket.ICustomListenerActions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Melnodex.Onboarding.Websocket.WebSocket? websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket> (native_websocket, JniHandleOwnership.DoNotTransfer);
			global::Com.Melnodex.Onboarding.Websocket.WebSocketState? newState = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketState> (native_newState, JniHandleOwnership.DoNotTransfer);
			// The WebSocket and the new state are forwarded to the managed implementer.
			__this.OnStateChanged (websocket!, newState!);
		}

		/// <summary>
		/// Cached method ID for onStateChanged.
		/// </summary>
		IntPtr id_onStateChanged_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketState_;
		/// <summary>
		/// Managed-to-Java path for onStateChanged. The new state is sent as an object reference,
		/// not as a primitive.
		/// </summary>
		public unsafe void OnStateChanged (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.WebSocketState newState)
		{
			if (id_onStateChanged_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketState_ == IntPtr.Zero)
				id_onStateChanged_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketState_ = JNIEnv.GetMethodID (class_ref, "onStateChanged", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketState;)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (websocket == null ? IntPtr.Zero : ((global::Java.Lang.Object) websocket).Handle);
			__args [1] = new JValue (newState == null ? IntPtr.Zero : ((global::Java.Lang.Object) newState).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onStateChanged_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketState_, __args);
		}

		/// <summary>
		/// Delegate cache for onTextFrame callbacks.
		/// </summary>
		static Delegate? cb_onTextFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
		static Delegate GetOnTextFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Handler ()
		{
			if (cb_onTextFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ == null)
				cb_onTextFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnTextFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_);
			return cb_onTextFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
		}

		/// <summary>
		/// Java-to-managed path for onTextFrame. It wraps the WebSocket and the frame and forwards
		/// them.
		/// </summary>
		static void n_OnTextFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ (IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_frame)
		{
			global::Com.Melnodex.Onboarding.Webrtc.Websocket.ICustomListenerActions __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Websocket.ICustomListenerActions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Melnodex.Onboarding.Websocket.WebSocket? websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket> (native_websocket, JniHandleOwnership.DoNotTransfer);
			global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame? frame = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame> (native_frame, JniHandleOwnership.DoNotTransfer);
			__this.OnTextFrame (websocket!, frame!);
		}

		/// <summary>
		/// Cached method ID for onTextFrame.
		/// </summary>
		IntPtr id_onTextFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
		/// <summary>
		/// Calls onTextFrame on the Java object with two handles.
		/// </summary>
		public unsafe void OnTextFrame (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame frame)
		{
			if (id_onTextFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ == IntPtr.Zero)
				id_onTextFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ = JNIEnv.GetMethodID (class_ref, "onTextFrame", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (websocket == null ? IntPtr.Zero : ((global::Java.Lang.Object) websocket).Handle);
			__args [1] = new JValue (frame == null ? IntPtr.Zero : ((global::Java.Lang.Object) frame).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onTextFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_, __args);
		}

		/// <summary>
		/// Delegate cache for onTextMessage. Its payload is a byte array ([B), not a Java String.
		/// </summary>
		static Delegate? cb_onTextMessage_Lcom_melnodex_onboarding_websocket_WebSocket_arrayB;
		static Delegate GetOnTextMessage_Lcom_melnodex_onboarding_websocket_WebSocket_arrayBHandler ()
		{
			if (cb_onTextMessage_Lcom_melnodex_onboarding_websocket_WebSocket_arrayB == null)
				cb_onTextMessage_Lcom_melnodex_onboarding_websocket_WebSocket_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnTextMessage_Lcom_melnodex_onboarding_websocket_WebSocket_arrayB);
			return cb_onTextMessage_Lcom_melnodex_onboarding_websocket_WebSocket_arrayB;
		}

		/// <summary>
		/// Java-to-managed path for onTextMessage. The data array is read into a managed byte[],
		/// passed on, and written back afterwards.
		/// </summary>
		static void n_OnTextMessage_Lcom_melnodex_onboarding_websocket_WebSocket_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_data)
		{
			global::Com.Melnodex.Onboarding.Webrtc.Websocket.ICustomListenerActions __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Websocket.ICustomListenerActions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Melnodex.Onboarding.Websocket.WebSocket? websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket> (native_websocket, JniHandleOwnership.DoNotTransfer);
			byte[]? data = (byte[]?) JNIEnv.GetArray (native_data, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The implementer receives the managed copy of the bytes.
			__this.OnTextMessage (websocket!, data!);
			// The write-back runs only for a non-null array. For example, {65,66} with data[1] set
			// to 67 by the implementer makes the Java array {65,67}.
			if (data != null)
				JNIEnv.CopyArray (data, native_data);
		}

		/// <summary>
		/// Cached method ID for onTextMessage.
		/// </summary>
		IntPtr id_onTextMessage_Lcom_melnodex_onboarding_websocket_WebSocket_arrayB;
		/// <summary>
		/// Managed-to-Java path for onTextMessage. The byte[] goes out as a new Java array and
		/// comes back with any changes.
		/// </summary>
		public unsafe void OnTextMessage (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, byte[] data)
		{
			if (id_onTextMessage_Lcom_melnodex_onboarding_websocket_WebSocket_arrayB == IntPtr.Zero)
				id_onTextMessage_Lcom_melnodex_onboarding_websocket_WebSocket_arrayB = JNIEnv.GetMethodID (class_ref, "onTextMessage", "(Lcom/melnodex/onboarding/websocket/WebSocket;[B)V");
			// A new Java byte[] local reference is built from data before the slots are filled.
			IntPtr native_data = JNIEnv.NewArray (data);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (websocket == null ? IntPtr.Zero : ((global::Java.Lang.Object) websocket).Handle);
			__args [1] = new JValue (native_data);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onTextMessage_Lcom_melnodex_onboarding_websocket_WebSocket_arrayB, __args);
			// Only with a non-null data array: Java-side edits are copied back into data and the
			// temporary reference is deleted.
			if (data != null) {
				JNIEnv.CopyArray (native_data, data);
				JNIEnv.DeleteLocalRef (native_data);
			}
		}

		/// <summary>
		/// Delegate cache for onTextMessageError, which carries an exception and a byte array.
		/// </summary>
		static Delegate? cb_onTextMessageError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_arrayB;
		static Delegate GetOnTextMessageError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_arrayBHandler ()
		{
			if (cb_onTextMessageError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_arrayB == null)
				cb_onTextMessageError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_OnTextMessageError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_arrayB);
			return cb_onTextMessageError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_arrayB;
		}

		/// <summary>
		/// Java-to-managed path for onTextMessageError. The WebSocket and exception are wrapped,
		/// and the data bytes go through the same read-and-write-back round trip as in
		/// onTextMessage.
		/// </summary>
		static void n_OnTextMessageError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_cause, IntPtr native_data)
		{
			global::Com.Melnodex.Onboarding.Webrtc.Websocket.ICustomListenerActions __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Websocket.ICustomListenerActions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Melnodex.Onboarding.Websocket.WebSocket? websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket> (native_websocket, JniHandleOwnership.DoNotTransfer);
			global::Com.Melnodex.Onboarding.Websocket.WebSocketException? cause = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketException> (native_cause, JniHandleOwnership.DoNotTransfer);
			// The third handle is the Java byte[] and is read into a managed array.
			byte[]? data = (byte[]?) JNIEnv.GetArray (native_data, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.OnTextMessageError (websocket!, cause!, data!);
			// The managed array's contents are written back into the Java array when it is
			// non-null.
			if (data != null)
				JNIEnv.CopyArray (data, native_data);
		}

		/// <summary>
		/// Cached method ID for onTextMessageError.
		/// </summary>
		IntPtr id_onTextMessageError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_arrayB;
		/// <summary>
		/// Managed-to-Java path for onTextMessageError.
		/// </summary>
		public unsafe void OnTextMessageError (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.WebSocketException cause, byte[] data)
		{
			if (id_onTextMessageError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_arrayB == IntPtr.Zero)
				id_onTextMessageError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_arrayB = JNIEnv.GetMethodID (class_ref, "onTextMessageError", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketException;[B)V");
			// The Java copy of data is made before the argument slots are set.
			IntPtr native_data = JNIEnv.NewArray (data);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (websocket == null ? IntPtr.Zero : ((global::Java.Lang.Object) websocket).Handle);
			__args [1] = new JValue (cause == null ? IntPtr.Zero : ((global::Java.Lang.Throwable) cause).Handle);
			// The array handle takes the last slot, after the WebSocket and the cause.
			__args [2] = new JValue (native_data);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onTextMessageError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_arrayB, __args);
			// With a non-null array, changes are copied back into data and the local reference is
			// released.
			if (data != null) {
				JNIEnv.CopyArray (native_data, data);
				JNIEnv.DeleteLocalRef (native_data);
			}
		}

		/// <summary>
		/// Delegate cache for onThreadCreated, which takes a WebSocket, a ThreadType and a Java
		/// Thread.
		/// </summary>
		static Delegate? cb_onThreadCreated_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_;
		static Delegate GetOnThreadCreated_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_Handler ()
		{
			if (cb_onThreadCreated_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_ == null)
				cb_onThreadCreated_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_OnThreadCreated_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_);
			return cb_onThreadCreated_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_;
		}

		/// <summary>
		/// Java-to-managed path for onThreadCreated. All three handles are wrapped without taking
		/// ownership and forwarded in order.
		/// </summary>
		static void n_OnThreadCreated_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_ (IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_threadType, IntPtr native_thread)
		{
			global::Com.Melnodex.Onboarding.Webrtc.Websocket.ICustomListenerActions __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Websocket.ICustomListenerActions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Melnodex.Onboarding.Websocket.WebSocket? websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket> (native_websocket, JniHandleOwnership.DoNotTransfer);
			global::Com.Melnodex.Onboarding.Websocket.ThreadType? threadType = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.ThreadType> (native_threadType, JniHandleOwnership.DoNotTransfer);
			// The thread handle is wrapped as Java.Lang.Thread.
			global::Java.Lang.Thread? thread = global::Java.Lang.Object.GetObject<global::Java.Lang.Thread> (native_thread, JniHandleOwnership.DoNotTransfer);
			__this.OnThreadCreated (websocket!, threadType!, thread!);
		}

		/// <summary>
		/// Cached method ID for onThreadCreated.
		/// </summary>
		IntPtr id_onThreadCreated_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_;
		/// <summary>
		/// Managed-to-Java path for onThreadCreated.
		/// </summary>
		public unsafe void OnThreadCreated (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.ThreadType threadType, global::Java.Lang.Thread thread)
		{
			if (id_onThreadCreated_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_ == IntPtr.Zero)
				id_onThreadCreated_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_ = JNIEnv.GetMethodID (class_ref, "onThreadCreated", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/ThreadType;Ljava/lang/Thread;)V");
			// Three slots: WebSocket, ThreadType, Thread, matching the descriptor.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (websocket == null ? IntPtr.Zero : ((global::Java.Lang.Object) websocket).Handle);
			__args [1] = new JValue (threadType == null ? IntPtr.Zero : ((global::Java.Lang.Object) threadType).Handle);
			__args [2] = new JValue (thread == null ? IntPtr.Zero : ((global::Java.Lang.Object) thread).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onThreadCreated_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_, __args);
		}

		/// <summary>
		/// Delegate cache for onThreadStarted callbacks.
		/// </summary>
		static Delegate? cb_onThreadStarted_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_;
		static Delegate GetOnThreadStarted_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_Handler ()
		{
			if (cb_onThreadStarted_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_ == null)
				cb_onThreadStarted_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_OnThreadStarted_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_);
			return cb_onThreadStarted_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_;
		}

		/// <summary>
		/// Java-to-managed path for onThreadStarted. It has the same three-argument layout as
		/// onThreadCreated.
		/// </summary>
		static void n_OnThreadStarted_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_ (IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_threadType, IntPtr native_thread)
		{
			global::Com.Melnodex.Onboarding.Webrtc.Websocket.ICustomListenerActions __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Websocket.ICustomListenerActions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Melnodex.Onboarding.Websocket.WebSocket? websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket> (native_websocket, JniHandleOwnership.DoNotTransfer);
			global::Com.Melnodex.Onboarding.Websocket.ThreadType? threadType = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.ThreadType> (native_threadType, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Thread? thread = global::Java.Lang.Object.GetObject<global::Java.Lang.Thread> (native_thread, JniHandleOwnership.DoNotTransfer);
			__this.OnThreadStarted (websocket!, threadType!, thread!);
		}

		/// <summary>
		/// Cached method ID for onThreadStarted.
		/// </summary>
		IntPtr id_onThreadStarted_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_;
		/// <summary>
		/// Calls onThreadStarted on the Java object with the WebSocket, ThreadType and Thread
		/// handles.
		/// </summary>
		public unsafe void OnThreadStarted (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.ThreadType threadType, global::Java.Lang.Thread thread)
		{
			if (id_onThreadStarted_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_ == IntPtr.Zero)
				id_onThreadStarted_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_ = JNIEnv.GetMethodID (class_ref, "onThreadStarted", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/ThreadType;Ljava/lang/Thread;)V");
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (websocket == null ? IntPtr.Zero : ((global::Java.Lang.Object) websocket).Handle);
			__args [1] = new JValue (threadType == null ? IntPtr.Zero : ((global::Java.Lang.Object) threadType).Handle);
			__args [2] = new JValue (thread == null ? IntPtr.Zero : ((global::Java.Lang.Object) thread).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onThreadStarted_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_, __args);
		}

		/// <summary>
		/// Delegate cache for onThreadStopping callbacks.
		/// </summary>
		static Delegate? cb_onThreadStopping_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_;
		static Delegate GetOnThreadStopping_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_Handler ()
		{
			if (cb_onThreadStopping_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_ == null)
				cb_onThreadStopping_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_OnThreadStopping_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_);
			return cb_onThreadStopping_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_;
		}

		/// <summary>
		/// Java-to-managed path for onThreadStopping. It wraps and forwards the same three
		/// arguments as the other thread callbacks.
		/// </summary>
		static void n_OnThreadStopping_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_ (IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_threadType, IntPtr native_thread)
		{
			global::Com.Melnodex.Onboarding.Webrtc.Websocket.ICustomListenerActions __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Websocket.ICustomListenerActions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Melnodex.Onboarding.Websocket.WebSocket? websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket> (native_websocket, JniHandleOwnership.DoNotTransfer);
			global::Com.Melnodex.Onboarding.Websocket.ThreadType? threadType = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.ThreadType> (native_threadType, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Thread? thread = global::Java.Lang.Object.GetObject<global::Java.Lang.Thread> (native_thread, JniHandleOwnership.DoNotTransfer);
			__this.OnThreadStopping (websocket!, threadType!, thread!);
		}

		/// <summary>
		/// Cached method ID for onThreadStopping.
		/// </summary>
		IntPtr id_onThreadStopping_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_;
		/// <summary>
		/// Managed-to-Java path for onThreadStopping.
		/// </summary>
		public unsafe void OnThreadStopping (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.ThreadType threadType, global::Java.Lang.Thread thread)
		{
			if (id_onThreadStopping_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_ == IntPtr.Zero)
				id_onThreadStopping_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_ = JNIEnv.GetMethodID (class_ref, "onThreadStopping", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/ThreadType;Ljava/lang/Thread;)V");
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (websocket == null ? IntPtr.Zero : ((global::Java.Lang.Object) websocket).Handle);
			__args [1] = new JValue (threadType == null ? IntPtr.Zero : ((global::Java.Lang.Object) threadType).Handle);
			__args [2] = new JValue (thread == null ? IntPtr.Zero : ((global::Java.Lang.Object) thread).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onThreadStopping_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_, __args);
		}

		/// <summary>
		/// Delegate cache for onUnexpectedError callbacks.
		/// </summary>
		static Delegate? cb_onUnexpectedError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_;
		static Delegate GetOnUnexpectedError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Handler ()
		{
			if (cb_onUnexpectedError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_ == null)
				cb_onUnexpectedError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnUnexpectedError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_);
			return cb_onUnexpectedError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_;
		}

		/// <summary>
		/// Java-to-managed path for onUnexpectedError. It wraps the WebSocket and its
		/// WebSocketException and forwards them.
		/// </summary>
		static void n_OnUnexpectedError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_ (IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_cause)
		{
			global::Com.Melnodex.Onboarding.Webrtc.Websocket.ICustomListenerActions __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Websocket.ICustomListenerActions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Melnodex.Onboarding.Websocket.WebSocket? websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket> (native_websocket, JniHandleOwnership.DoNotTransfer);
			global::Com.Melnodex.Onboarding.Websocket.WebSocketException? cause = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketException> (native_cause, JniHandleOwnership.DoNotTransfer);
			__this.OnUnexpectedError (websocket!, cause!);
		}

		/// <summary>
		/// Cached method ID for onUnexpectedError.
		/// </summary>
		IntPtr id_onUnexpectedError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_;
		/// <summary>
		/// Calls onUnexpectedError on the Java object. The cause goes through its Throwable handle,
		/// and a null becomes a Java null.
		/// </summary>
		public unsafe void OnUnexpectedError (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.WebSocketException cause)
		{
			if (id_onUnexpectedError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_ == IntPtr.Zero)
				id_onUnexpectedError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_ = JNIEnv.GetMethodID (class_ref, "onUnexpectedError", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketException;)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (websocket == null ? IntPtr.Zero : ((global::Java.Lang.Object) websocket).Handle);
			__args [1] = new JValue (cause == null ? IntPtr.Zero : ((global::Java.Lang.Throwable) cause).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onUnexpectedError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_, __args);
		}

	}
}
