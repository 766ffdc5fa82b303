/*
 * Exposes a Java websocket client class to managed code. The Java class extends Android's
 * AsyncTask and implements the websocket listener contract, and each member here forwards across
 * JNI to it. Calls made from C# go through the shared _members cache, which finds the Java method
 * by the name-plus-signature string held in __id and invokes it on the Java peer. Strings, arrays,
 * maps and lists are turned into JNI local references that the finally blocks release. Calls made
 * by Java into a managed subclass arrive through the static n_ methods, which the runtime finds
 * through the handler name in each Register attribute; they rebuild managed wrappers for the
 * arguments and call the matching virtual method. A Java peer has to exist before any instance
 * member is used: the public constructors create one, and the protected constructor adopts an
 * existing handle.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Com.Melnodex.Onboarding.Facial.View;
using Com.Melnodex.Onboarding.Webrtc.Websocket;
using Com.Melnodex.Onboarding.Websocket;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Webrtc.Websocket
{
    /// <summary>
    /// Binds this managed type to the named Java class. DoNotGenerateAcw means the build emits no
    /// Java callable wrapper for this type, so the Java class must already be present in the app,
    /// and instances created here are instances of that Java class (or of a managed subclass's own
    /// wrapper).
    /// </summary>
    [Register("com/melnodex/onboarding/webrtc/websocket/CustomWebSocket", DoNotGenerateAcw = true)]
    public class CustomWebSocket : Android.OS.AsyncTask, IWebSocketListener
    {
        /// <summary>
        /// Per-type JNI cache. It resolves the Java class from the registered name once and stores
        /// method and constructor IDs keyed by the "name.signature" strings used below. Renaming a
        /// Java method or changing one of its parameter types therefore means updating both the
        /// Register attribute and the matching __id string, or the lookup fails at run time.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/melnodex/onboarding/webrtc/websocket/CustomWebSocket", typeof(CustomWebSocket));

        /// <summary>
        /// Raw JNI class handle taken from the cache. The cache owns the underlying reference, so
        /// callers may pass it to JNI but must never delete it.
        /// </summary>
        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Gives the runtime this class's member cache. The Invoke calls made through it consult
        /// ThresholdType to choose between virtual and non-virtual dispatch.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType together mark this class as the dispatch boundary for
        /// its Java methods.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// When the runtime type of the object is a managed subclass rather than this type, calls
        /// through _members reach the Java implementation non-virtually. As a result, an override
        /// that calls base.OnTextFrame, for example, runs the Java code instead of looping back
        /// into the same managed override.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Runtime entry point for wrapping a Java object that already exists, for example one
        /// returned from a Java method. The transfer value says whether this wrapper takes over the
        /// given reference or makes its own.
        /// </summary>
        protected CustomWebSocket(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        /// <summary>
        /// Creates a new Java instance through its (Session, String) constructor and ties it to
        /// this managed object. The base call with IntPtr.Zero builds the managed object first,
        /// without any Java peer yet.
        /// </summary>
        [Register(".ctor", "(Lcom/melnodex/onboarding/webrtc/openvidu/Session;Ljava/lang/String;)V", "")]
        public unsafe CustomWebSocket(global::Com.Melnodex.Onboarding.Webrtc.Openvidu.Session? session, string? openviduUrl)
        : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero handle here means the Java side is already constructing this object and
            // is activating its managed peer. Building a second Java instance would orphan one of
            // the two, so the constructor returns at once.
            if (Handle != IntPtr.Zero)
                return;

            // The URL becomes a JNI local string reference before the try, so the finally can
            // release it on every path, including when construction throws.
            var native_openviduUrl = JNIEnv.NewString(openviduUrl);
            try
            {
                // Arguments sit in a stack buffer in Java parameter order. Its length must equal
                // the parameter count in the constructor signature, two here, and the buffer is
                // gone once the method returns.
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                // A null session is passed as a zero handle, which Java receives as null.
                // Otherwise the session's existing handle is copied into the slot, and no new
                // reference is created for it.
                __args[0] = new JniArgumentValue(((global::Java.Lang.Object?)session) is null ? IntPtr.Zero : ((global::Java.Lang.Object)session).Handle);
                __args[1] = new JniArgumentValue(native_openviduUrl);
                // Obtains a Java object for the runtime type of this, so a managed subclass gets
                // its own Java class rather than the base one. Together with FinishCreateInstance,
                // this runs the registered Java constructor with __args.
                var __r = _members.InstanceMethods.StartCreateInstance("(Lcom/melnodex/onboarding/webrtc/openvidu/Session;Ljava/lang/String;)V", ((object)this).GetType(), __args);
                // Takes ownership of the returned local reference and makes this object its
                // managed peer. This has to precede FinishCreateInstance, which is given this and
                // relies on its handle.
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                // Completes construction using the same signature string and arguments. If it
                // throws, the finally block below still runs.
                _members.InstanceMethods.FinishCreateInstance("(Lcom/melnodex/onboarding/webrtc/openvidu/Session;Ljava/lang/String;)V", this, __args);
            }
            finally
            {
                // Construction has finished with the string by this point, so its local reference
                // is released. Otherwise it would keep a slot in the thread's JNI local reference
                // table.
                JNIEnv.DeleteLocalRef(native_openviduUrl);
                // Keeps session reachable until this point. Only its raw handle was copied into
                // __args, and without this the GC could finalize the wrapper and drop its
                // reference while Java was still reading that handle.
                GC.KeepAlive(session);
            }
        }

        /// <summary>
        /// Four-argument form that also passes an event manager and a listener-actions object. Each
        /// object argument may be null, and a null argument reaches Java as null.
        /// </summary>
        [Register(".ctor", "(Lcom/melnodex/onboarding/webrtc/openvidu/Session;Ljava/lang/String;Lcom/melnodex/onboarding/webrtc/websocket/EventManager;Lcom/melnodex/onboarding/webrtc/websocket/CustomListenerActions;)V", "")]
        public unsafe CustomWebSocket(global::Com.Melnodex.Onboarding.Webrtc.Openvidu.Session? session, string? openviduUrl, global::Com.Melnodex.Onboarding.Webrtc.Websocket.IEventManager? manager, global::Com.Melnodex.Onboarding.Webrtc.Websocket.ICustomListenerActions? customListenerActions)
        : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Same early exit as the two-argument constructor when a Java peer already exists.
            if (Handle != IntPtr.Zero)
                return;

            var native_openviduUrl = JNIEnv.NewString(openviduUrl);
            try
            {
                // Four slots, filled in the order session, URL, manager, listener actions,
                // matching the signature string that follows.
                JniArgumentValue* __args = stackalloc JniArgumentValue[4];
                __args[0] = new JniArgumentValue(((global::Java.Lang.Object?)session) is null ? IntPtr.Zero : ((global::Java.Lang.Object)session).Handle);
                __args[1] = new JniArgumentValue(native_openviduUrl);
                // manager is an interface type, so it is cast to Java.Lang.Object to reach a
                // handle. Any implementation passed here must derive from Java.Lang.Object,
                // otherwise the cast throws InvalidCastException.
                __args[2] = new JniArgumentValue(((global::Java.Lang.Object?)manager) is null ? IntPtr.Zero : ((global::Java.Lang.Object)manager).Handle);
                // Same rule as manager: customListenerActions must be a Java.Lang.Object at run
                // time, and null becomes a zero handle.
                __args[3] = new JniArgumentValue(((global::Java.Lang.Object?)customListenerActions) is null ? IntPtr.Zero : ((global::Java.Lang.Object)customListenerActions).Handle);
                var __r = _members.InstanceMethods.StartCreateInstance("(Lcom/melnodex/onboarding/webrtc/openvidu/Session;Ljava/lang/String;Lcom/melnodex/onboarding/webrtc/websocket/EventManager;Lcom/melnodex/onboarding/webrtc/websocket/CustomListenerActions;)V", ((object)this).GetType(), __args);
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance("(Lcom/melnodex/onboarding/webrtc/openvidu/Session;Ljava/lang/String;Lcom/melnodex/onboarding/webrtc/websocket/EventManager;Lcom/melnodex/onboarding/webrtc/websocket/CustomListenerActions;)V", this, __args);
            }
            finally
            {
                // Only the URL was converted to a new JNI reference, so it is the only reference
                // deleted here.
                JNIEnv.DeleteLocalRef(native_openviduUrl);
                GC.KeepAlive(session);
                // Like session, manager and customListenerActions contributed only raw handles to
                // __args, so each is kept reachable until the Java constructor has returned.
                GC.KeepAlive(manager);
                GC.KeepAlive(customListenerActions);
            }
        }

        /// <summary>
        /// Delegate that Java calls for getSession when a managed subclass overrides Session. It
        /// stays null until the runtime first asks for the handler.
        /// </summary>
        static Delegate? cb_getSession;
#pragma warning disable 0169
        /// <summary>
        /// Named as the third argument of the Register attribute on the Session getter. The runtime
        /// calls it while registering native methods for a managed subclass, and the cached result
        /// means later registrations reuse one delegate.
        /// </summary>
        static Delegate GetGetSessionHandler()
        {
            // JNINativeWrapper.CreateDelegate wraps n_GetSession so that a managed exception
            // thrown inside it is passed to Java as a Java exception instead of unwinding through
            // native frames.
            if (cb_getSession is null)
                cb_getSession = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetSession);
            return cb_getSession;
        }

        /// <summary>
        /// Java-to-managed entry for getSession. It looks up the managed peer for native__this
        /// without taking ownership of that reference, reads the Session property (which may be
        /// overridden), and returns a new local reference that becomes Java's return value.
        /// </summary>
        static IntPtr n_GetSession(IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.ToLocalJniHandle(((global::Com.Melnodex.Onboarding.Webrtc.Websocket.CustomWebSocket?)global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Websocket.CustomWebSocket>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!).Session);
        }
#pragma warning restore 0169

        /// <summary>
        /// Reads the session from Java on each access. Nothing is cached in this class, so every
        /// read reflects the Java object's current value.
        /// </summary>
        public virtual unsafe global::Com.Melnodex.Onboarding.Webrtc.Openvidu.Session? Session
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.webrtc.websocket']/class[@name='CustomWebSocket']/method[@name='getSession' and count(parameter)=0]"
            [Register("getSession", "()Lcom/melnodex/onboarding/webrtc/openvidu/Session;", "GetGetSessionHandler")]
            get {
                // Lookup key for _members: the method name, a dot, then the JNI signature. For
                // example, "()Lcom/...;" means no parameters and an object result. It must match
                // the Register attribute exactly.
                const string __id = "getSession.()Lcom/melnodex/onboarding/webrtc/openvidu/Session;";
                // Passes null for the arguments because getSession takes none. The result comes
                // back as a JNI object reference.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                // GetObject takes over the returned local reference (TransferLocalRef) and
                // releases it. It returns the managed wrapper already registered for that Java
                // object, or creates a Session wrapper if there is none.
                return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Openvidu.Session>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Delegate for Java's disconnect callback into a managed override. It stays null until
        /// GetDisconnectHandler first runs.
        /// </summary>
        static Delegate? cb_disconnect;
#pragma warning disable 0169
        /// <summary>
        /// Handler named in the Register attribute on Disconnect. It builds the wrapped delegate
        /// once and then returns the cached one.
        /// </summary>
        static Delegate GetDisconnectHandler()
        {
            if (cb_disconnect is null)
                cb_disconnect = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_V)n_Disconnect);
            return cb_disconnect;
        }

        /// <summary>
        /// Sends a Java call to disconnect on a managed subclass back into the C# override. The
        /// peer lookup does not take ownership of native__this, which belongs to the calling Java
        /// frame.
        /// </summary>
        static void n_Disconnect(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Melnodex.Onboarding.Webrtc.Websocket.CustomWebSocket? __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Websocket.CustomWebSocket>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Disconnect();
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.webrtc.websocket']/class[@name='CustomWebSocket']/method[@name='disconnect' and count(parameter)=0]"
        [Register("disconnect", "()V", "GetDisconnectHandler")]
        public virtual unsafe void Disconnect()
        {
            // A JNI signature of "()V" means no parameters and a void result. No argument buffer
            // is allocated, so null is passed for the arguments.
            const string __id = "disconnect.()V";
            // An exception thrown by the Java method comes back as a managed exception derived
            // from Java.Lang.Throwable, which the caller has to handle.
            _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, null);
        }

        /// <summary>
        /// Delegate for the typed doInBackground overload, which takes VideoSelfieActivity[] and
        /// returns java.lang.Void. It is registered separately from the Object[] overload further
        /// down.
        /// </summary>
        static Delegate? cb_doInBackground_arrayLcom_melnodex_onboarding_facial_view_VideoSelfieActivity_;
#pragma warning disable 0169
        /// <summary>
        /// Handler named in the Register attribute on the typed DoInBackground overload, and cached
        /// after its first call.
        /// </summary>
        static Delegate GetDoInBackground_arrayLcom_melnodex_onboarding_facial_view_VideoSelfieActivity_Handler()
        {
            if (cb_doInBackground_arrayLcom_melnodex_onboarding_facial_view_VideoSelfieActivity_ is null)
                cb_doInBackground_arrayLcom_melnodex_onboarding_facial_view_VideoSelfieActivity_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_L)n_DoInBackground_arrayLcom_melnodex_onboarding_facial_view_VideoSelfieActivity_);
            return cb_doInBackground_arrayLcom_melnodex_onboarding_facial_view_VideoSelfieActivity_;
        }

        /// <summary>
        /// Java-to-managed entry for the typed overload. It builds a managed array from the Java
        /// array, runs the override, and then writes the managed elements back into the Java array,
        /// so any slot the override replaced is visible to Java when the result is returned.
        /// </summary>
        static IntPtr n_DoInBackground_arrayLcom_melnodex_onboarding_facial_view_VideoSelfieActivity_(IntPtr jnienv, IntPtr native__this, IntPtr native_sessionActivities)
        {
            global::Com.Melnodex.Onboarding.Webrtc.Websocket.CustomWebSocket? __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Websocket.CustomWebSocket>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The element type argument makes GetArray produce VideoSelfieActivity wrappers for
            // the entries. The managed array is distinct from the Java array, which is why the
            // elements are copied back after the call.
            global::Com.Melnodex.Onboarding.Facial.View.VideoSelfieActivity?[]? sessionActivities = (global::Com.Melnodex.Onboarding.Facial.View.VideoSelfieActivity?[]?)JNIEnv.GetArray(native_sessionActivities, JniHandleOwnership.DoNotTransfer, typeof(global::Com.Melnodex.Onboarding.Facial.View.VideoSelfieActivity));
            // The ! operator only quiets nullable analysis, so a null array still reaches the
            // override as null. The result is turned into a new local reference for Java to
            // receive.
            var __ret = JNIEnv.ToLocalJniHandle(__this.DoInBackground(sessionActivities!));
            if (sessionActivities is not null) JNIEnv.CopyArray(sessionActivities, native_sessionActivities);
            // The handle returned here is a local reference created for this call, and Java takes
            // it as the method's result.
            return __ret;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.webrtc.websocket']/class[@name='CustomWebSocket']/method[@name='doInBackground' and count(parameter)=1 and parameter[1][@type='com.melnodex.onboarding.facial.view.VideoSelfieActivity[]']]"
        [Register("doInBackground", "([Lcom/melnodex/onboarding/facial/view/VideoSelfieActivity;)Ljava/lang/Void;", "GetDoInBackground_arrayLcom_melnodex_onboarding_facial_view_VideoSelfieActivity_Handler")]
        protected virtual unsafe global::Java.Lang.Void? DoInBackground(params global::Com.Melnodex.Onboarding.Facial.View.VideoSelfieActivity?[]? sessionActivities)
        {
            // Key for the typed overload. Because the element class is spelled out, it resolves to
            // a different Java method than the Object[] doInBackground.
            const string __id = "doInBackground.([Lcom/melnodex/onboarding/facial/view/VideoSelfieActivity;)Ljava/lang/Void;";
            // Builds a Java array for the activities. The params modifier lets callers list the
            // activities as separate arguments, which then arrive here as one array.
            IntPtr native_sessionActivities = JNIEnv.NewArray(sessionActivities);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_sessionActivities);
                // A direct, synchronous JNI call on the current thread. It does not pass through
                // AsyncTask's executor, so calling it this way does no background scheduling.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
                // Java's Void type cannot be instantiated, so the Java method can only return null
                // here, and the result is null. Any returned local reference is taken over and
                // released.
                return global::Java.Lang.Object.GetObject<global::Java.Lang.Void>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // The copy-back and the deletion are both skipped when the caller passed null.
                if (sessionActivities is not null)
                {
                    // Copies the element handles back so that any slot Java replaced shows up in
                    // the caller's array. This has to happen before the Java array's local
                    // reference is deleted.
                    JNIEnv.CopyArray(native_sessionActivities, sessionActivities);
                    JNIEnv.DeleteLocalRef(native_sessionActivities);
                }
                // Keeps the managed array and its element wrappers reachable until the Java call
                // and the copy-back have both finished.
                GC.KeepAlive(sessionActivities);
            }
        }

        /// <summary>
        /// Delegate for handleCallbackError, which receives the websocket and a Throwable raised
        /// while a callback was running.
        /// </summary>
        static Delegate? cb_handleCallbackError_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_lang_Throwable_;
#pragma warning disable 0169
        /// <summary>
        /// Handler named in the HandleCallbackError Register attribute. It is created lazily and
        /// then reused.
        /// </summary>
        static Delegate GetHandleCallbackError_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_lang_Throwable_Handler()
        {
            if (cb_handleCallbackError_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_lang_Throwable_ is null)
                cb_handleCallbackError_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_lang_Throwable_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLL_V)n_HandleCallbackError_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_lang_Throwable_);
            return cb_handleCallbackError_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_lang_Throwable_;
        }

        /// <summary>
        /// Java-to-managed entry. It wraps the websocket and the Throwable without taking
        /// ownership, because both references belong to the calling Java frame, and then calls the
        /// override.
        /// </summary>
        static void n_HandleCallbackError_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_lang_Throwable_(IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_cause)
        {
            global::Com.Melnodex.Onboarding.Webrtc.Websocket.CustomWebSocket? __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Websocket.CustomWebSocket>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Com.Melnodex.Onboarding.Websocket.WebSocket? websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket>(native_websocket, JniHandleOwnership.DoNotTransfer);
            // cause is wrapped as a general Java.Lang.Throwable, so an override sees the Java
            // exception object of whatever class it really is.
            global::Java.Lang.Throwable? cause = global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable>(native_cause, JniHandleOwnership.DoNotTransfer);
            // The ! operators only silence nullable warnings. A Java null websocket or cause still
            // reaches the override as null, even though the parameters are declared non-nullable.
            __this.HandleCallbackError(websocket!, cause!);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.webrtc.websocket']/class[@name='CustomWebSocket']/method[@name='handleCallbackError' and count(parameter)=2 and parameter[1][@type='com.melnodex.onboarding.websocket.WebSocket'] and parameter[2][@type='java.lang.Throwable']]"
        [Register("handleCallbackError", "(Lcom/melnodex/onboarding/websocket/WebSocket;Ljava/lang/Throwable;)V", "GetHandleCallbackError_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_lang_Throwable_Handler")]
        public virtual unsafe void HandleCallbackError(global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Java.Lang.Throwable cause)
        {
            // Unlike the other error callbacks in this class, cause here has the type
            // java.lang.Throwable, so its Handle is read without a cast.
            const string __id = "handleCallbackError.(Lcom/melnodex/onboarding/websocket/WebSocket;Ljava/lang/Throwable;)V";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                // websocket is cast to Java.Lang.Object to read its handle, and a null websocket
                // is sent as a zero handle.
                __args[0] = new JniArgumentValue(websocket is null ? IntPtr.Zero : ((global::Java.Lang.Object)websocket).Handle);
                __args[1] = new JniArgumentValue(cause is null ? IntPtr.Zero : cause.Handle);
                // Void Java call. If the Java method throws, the exception surfaces as a managed
                // exception, and the finally still runs first.
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                // __args held only raw handles, so both wrappers are kept reachable until the Java
                // call returns.
                GC.KeepAlive(websocket);
                GC.KeepAlive(cause);
            }
        }

        /// <summary>
        /// Delegate for joinRoom calls that Java makes into a managed override.
        /// </summary>
        static Delegate? cb_joinRoom;
#pragma warning disable 0169
        /// <summary>
        /// Handler named in the JoinRoom Register attribute. It is built once and cached.
        /// </summary>
        static Delegate GetJoinRoomHandler()
        {
            if (cb_joinRoom is null)
                cb_joinRoom = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_V)n_JoinRoom);
            return cb_joinRoom;
        }

        /// <summary>
        /// Sends a Java-side joinRoom call to the managed JoinRoom. The call is virtual, so an
        /// override in a subclass is the one that runs.
        /// </summary>
        static void n_JoinRoom(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Melnodex.Onboarding.Webrtc.Websocket.CustomWebSocket? __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Websocket.CustomWebSocket>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.JoinRoom();
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.webrtc.websocket']/class[@name='CustomWebSocket']/method[@name='joinRoom' and count(parameter)=0]"
        [Register("joinRoom", "()V", "GetJoinRoomHandler")]
        public virtual unsafe void JoinRoom()
        {
            // A zero-argument call: nothing is converted and nothing is released, so no
            // try/finally is needed.
            const string __id = "joinRoom.()V";
            // This wrapper checks no state before calling, so JoinRoom, LeaveRoom and Disconnect
            // can be called in any order from managed code.
            _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, null);
        }

        /// <summary>
        /// Delegate for leaveRoom calls that Java makes into a managed override.
        /// </summary>
        static Delegate? cb_leaveRoom;
#pragma warning disable 0169
        /// <summary>
        /// Handler named in the LeaveRoom Register attribute, created on first use.
        /// </summary>
        static Delegate GetLeaveRoomHandler()
        {
            if (cb_leaveRoom is null)
                cb_leaveRoom = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_V)n_LeaveRoom);
            return cb_leaveRoom;
        }

        /// <summary>
        /// Java-to-managed entry for leaveRoom. It finds the managed peer and calls the virtual
        /// LeaveRoom.
        /// </summary>
        static void n_LeaveRoom(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Melnodex.Onboarding.Webrtc.Websocket.CustomWebSocket? __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Websocket.CustomWebSocket>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.LeaveRoom();
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.webrtc.websocket']/class[@name='CustomWebSocket']/method[@name='leaveRoom' and count(parameter)=0]"
        [Register("leaveRoom", "()V", "GetLeaveRoomHandler")]
        public virtual unsafe void LeaveRoom()
        {
            // The key has to stay in step with the Register attribute. A mismatch shows up as a
            // JNI missing-method error the first time the call is made.
            const string __id = "leaveRoom.()V";
            _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, null);
        }

        /// <summary>
        /// Delegate for onBinaryFrame, one of several listener callbacks that take a websocket and
        /// a frame.
        /// </summary>
        static Delegate? cb_onBinaryFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
#pragma warning disable 0169
        /// <summary>
        /// Handler named in the OnBinaryFrame Register attribute. It is cached after the first
        /// build.
        /// </summary>
        static Delegate GetOnBinaryFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Handler()
        {
            if (cb_onBinaryFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ is null)
                cb_onBinaryFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLL_V)n_OnBinaryFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_);
            return cb_onBinaryFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
        }

        /// <summary>
        /// Wraps the websocket and frame handles as managed objects, reusing any wrapper already
        /// registered for the same Java object, and calls the virtual OnBinaryFrame.
        /// </summary>
        static void n_OnBinaryFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_(IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_frame)
        {
            global::Com.Melnodex.Onboarding.Webrtc.Websocket.CustomWebSocket? __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Websocket.CustomWebSocket>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Com.Melnodex.Onboarding.Websocket.WebSocket? websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket>(native_websocket, JniHandleOwnership.DoNotTransfer);
            global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame? frame = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame>(native_frame, JniHandleOwnership.DoNotTransfer);
            // Neither wrapper takes ownership of the reference it was built from, because those
            // references belong to the Java caller.
            __this.OnBinaryFrame(websocket!, frame!);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.webrtc.websocket']/class[@name='CustomWebSocket']/method[@name='onBinaryFrame' and count(parameter)=2 and parameter[1][@type='com.melnodex.onboarding.websocket.WebSocket'] and parameter[2][@type='com.melnodex.onboarding.websocket.WebSocketFrame']]"
        [Register("onBinaryFrame", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V", "GetOnBinaryFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Handler")]
        public virtual unsafe void OnBinaryFrame(global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame frame)
        {
            // Key for onBinaryFrame. The frame callbacks share the (WebSocket, WebSocketFrame)
            // shape and differ only in the method name.
            const string __id = "onBinaryFrame.(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(websocket is null ? IntPtr.Zero : ((global::Java.Lang.Object)websocket).Handle);
                __args[1] = new JniArgumentValue(frame is null ? IntPtr.Zero : ((global::Java.Lang.Object)frame).Handle);
                // When a subclass calls base.OnBinaryFrame, this reaches the Java implementation
                // non-virtually.
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                // Keeps both wrappers reachable past the JNI call, because __args held only their
                // raw handles.
                GC.KeepAlive(websocket);
                GC.KeepAlive(frame);
            }
        }

        /// <summary>
        /// Delegate for onBinaryMessage, which carries the message payload as a byte array.
        /// </summary>
        static Delegate? cb_onBinaryMessage_Lcom_melnodex_onboarding_websocket_WebSocket_arrayB;
#pragma warning disable 0169
        /// <summary>
        /// Handler named in the OnBinaryMessage Register attribute. It is built lazily and reused.
        /// </summary>
        static Delegate GetOnBinaryMessage_Lcom_melnodex_onboarding_websocket_WebSocket_arrayBHandler()
        {
            if (cb_onBinaryMessage_Lcom_melnodex_onboarding_websocket_WebSocket_arrayB is null)
                cb_onBinaryMessage_Lcom_melnodex_onboarding_websocket_WebSocket_arrayB = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLL_V)n_OnBinaryMessage_Lcom_melnodex_onboarding_websocket_WebSocket_arrayB);
            return cb_onBinaryMessage_Lcom_melnodex_onboarding_websocket_WebSocket_arrayB;
        }

        /// <summary>
        /// Java-to-managed entry for a binary message. It wraps the websocket, copies the Java
        /// bytes into a managed array, and calls the override.
        /// </summary>
        static void n_OnBinaryMessage_Lcom_melnodex_onboarding_websocket_WebSocket_arrayB(IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_binary)
        {
            global::Com.Melnodex.Onboarding.Webrtc.Websocket.CustomWebSocket? __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Websocket.CustomWebSocket>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Com.Melnodex.Onboarding.Websocket.WebSocket? websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket>(native_websocket, JniHandleOwnership.DoNotTransfer);
            // The managed byte array is separate from the Java array, which is why any edits have
            // to be copied back after the override returns.
            byte[]? binary = (byte[]?)JNIEnv.GetArray(native_binary, JniHandleOwnership.DoNotTransfer, typeof(byte));
            __this.OnBinaryMessage(websocket!, binary!);
            // Writes the managed bytes back into the Java array, so changes made in place by the
            // override are visible to Java after the call. Skipped when the array is null.
            if (binary is not null) JNIEnv.CopyArray(binary, native_binary);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.webrtc.websocket']/class[@name='CustomWebSocket']/method[@name='onBinaryMessage' and count(parameter)=2 and parameter[1][@type='com.melnodex.onboarding.websocket.WebSocket'] and parameter[2][@type='byte[]']]"
        [Register("onBinaryMessage", "(Lcom/melnodex/onboarding/websocket/WebSocket;[B)V", "GetOnBinaryMessage_Lcom_melnodex_onboarding_websocket_WebSocket_arrayBHandler")]
        public virtual unsafe void OnBinaryMessage(global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, byte[] binary)
        {
            // A JNI signature with "[B" means a Java byte[] parameter.
            const string __id = "onBinaryMessage.(Lcom/melnodex/onboarding/websocket/WebSocket;[B)V";
            // Makes a Java byte[] from binary before the call. The Java method works on that
            // array, not on the managed one.
            IntPtr native_binary = JNIEnv.NewArray(binary);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(websocket is null ? IntPtr.Zero : ((global::Java.Lang.Object)websocket).Handle);
                // The new Java array's local reference goes into the second slot.
                __args[1] = new JniArgumentValue(native_binary);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                // Copies the Java array back into binary so that edits made by the Java method
                // reach the caller, then frees the local array. Both steps are skipped when binary
                // is null.
                if (binary is not null)
                {
                    JNIEnv.CopyArray(native_binary, binary);
                    JNIEnv.DeleteLocalRef(native_binary);
                }
                GC.KeepAlive(websocket);
                // Keeps binary reachable until the copy-back is complete.
                GC.KeepAlive(binary);
            }
        }

        /// <summary>
        /// Delegate for onCloseFrame, which receives the websocket and the close frame.
        /// </summary>
        static Delegate? cb_onCloseFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
#pragma warning disable 0169
        static Delegate GetOnCloseFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Handler()
        {
            if (cb_onCloseFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ is null)
                cb_onCloseFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLL_V)n_OnCloseFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_);
            return cb_onCloseFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
        }

        /// <summary>
        /// Java-to-managed entry for onCloseFrame. Both arguments are wrapped without taking
        /// ownership before the override runs.
        /// </summary>
        static void n_OnCloseFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_(IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_frame)
        {
            global::Com.Melnodex.Onboarding.Webrtc.Websocket.CustomWebSocket? __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Websocket.CustomWebSocket>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Com.Melnodex.Onboarding.Websocket.WebSocket? websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket>(native_websocket, JniHandleOwnership.DoNotTransfer);
            global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame? frame = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame>(native_frame, JniHandleOwnership.DoNotTransfer);
            __this.OnCloseFrame(websocket!, frame!);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.webrtc.websocket']/class[@name='CustomWebSocket']/method[@name='onCloseFrame' and count(parameter)=2 and parameter[1][@type='com.melnodex.onboarding.websocket.WebSocket'] and parameter[2][@type='com.melnodex.onboarding.websocket.WebSocketFrame']]"
        [Register("onCloseFrame", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V", "GetOnCloseFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Handler")]
        public virtual unsafe void OnCloseFrame(global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame frame)
        {
            // Key for the close-frame callback. It is the same argument shape as the other frame
            // callbacks, with a different name.
            const string __id = "onCloseFrame.(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(websocket is null ? IntPtr.Zero : ((global::Java.Lang.Object)websocket).Handle);
                __args[1] = new JniArgumentValue(frame is null ? IntPtr.Zero : ((global::Java.Lang.Object)frame).Handle);
                // From a managed subclass, this call reaches the Java onCloseFrame non-virtually.
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                // Keeps the websocket and frame wrappers reachable while Java uses their handles.
                GC.KeepAlive(websocket);
                GC.KeepAlive(frame);
            }
        }

        /// <summary>
        /// Delegate for onConnectError, whose cause is a WebSocketException rather than a general
        /// Throwable.
        /// </summary>
        static Delegate? cb_onConnectError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_;
#pragma warning disable 0169
        static Delegate GetOnConnectError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Handler()
        {
            if (cb_onConnectError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_ is null)
                cb_onConnectError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLL_V)n_OnConnectError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_);
            return cb_onConnectError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_;
        }

        /// <summary>
        /// Java-to-managed entry for a connection failure. cause is wrapped as a
        /// WebSocketException, and GetObject returns the registered wrapper for that Java exception
        /// or creates one.
        /// </summary>
        static void n_OnConnectError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_(IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_cause)
        {
            global::Com.Melnodex.Onboarding.Webrtc.Websocket.CustomWebSocket? __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Websocket.CustomWebSocket>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Com.Melnodex.Onboarding.Websocket.WebSocket? websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket>(native_websocket, JniHandleOwnership.DoNotTransfer);
            global::Com.Melnodex.Onboarding.Websocket.WebSocketException? cause = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketException>(native_cause, JniHandleOwnership.DoNotTransfer);
            // The override receives the wrapped websocket and exception, and a Java null arrives
            // as null despite the non-nullable parameter types.
            __this.OnConnectError(websocket!, cause!);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.webrtc.websocket']/class[@name='CustomWebSocket']/method[@name='onConnectError' and count(parameter)=2 and parameter[1][@type='com.melnodex.onboarding.websocket.WebSocket'] and parameter[2][@type='com.melnodex.onboarding.websocket.WebSocketException']]"
        [Register("onConnectError", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketException;)V", "GetOnConnectError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Handler")]
        public virtual unsafe void OnConnectError(global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.WebSocketException cause)
        {
            // Key for onConnectError, with a WebSocket and a WebSocketException as parameters.
            const string __id = "onConnectError.(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketException;)V";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(websocket is null ? IntPtr.Zero : ((global::Java.Lang.Object)websocket).Handle);
                // WebSocketException is cast to Java.Lang.Throwable to read its Handle. The cast
                // compiles because the type derives from that class, and a null cause goes to Java
                // as null.
                __args[1] = new JniArgumentValue(cause is null ? IntPtr.Zero : ((global::Java.Lang.Throwable)cause).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                // Both wrappers stay reachable until the Java call has returned.
                GC.KeepAlive(websocket);
                GC.KeepAlive(cause);
            }
        }

        /// <summary>
        /// Delegate for onConnected, which receives the connection and the response headers as a
        /// map from names to lists of values.
        /// </summary>
        static Delegate? cb_onConnected_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_util_Map_;
#pragma warning disable 0169
        static Delegate GetOnConnected_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_util_Map_Handler()
        {
            if (cb_onConnected_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_util_Map_ is null)
                cb_onConnected_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLL_V)n_OnConnected_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_util_Map_);
            return cb_onConnected_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_util_Map_;
        }

        /// <summary>
        /// Java-to-managed entry for a completed connection. The websocket is wrapped first, then
        /// the header map.
        /// </summary>
        static void n_OnConnected_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_util_Map_(IntPtr jnienv, IntPtr native__this, IntPtr native_ws, IntPtr native_headers)
        {
            global::Com.Melnodex.Onboarding.Webrtc.Websocket.CustomWebSocket? __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Websocket.CustomWebSocket>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Com.Melnodex.Onboarding.Websocket.WebSocket? ws = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket>(native_ws, JniHandleOwnership.DoNotTransfer);
            // JavaDictionary.FromJniHandle exposes the Java Map<String, List<String>> as an
            // IDictionary without taking ownership of the reference passed in.
            IDictionary<string, global::System.Collections.Generic.IList<string>>? headers = global::Android.Runtime.JavaDictionary<string, global::System.Collections.Generic.IList<string>>.FromJniHandle(native_headers, JniHandleOwnership.DoNotTransfer);
            // Calls the virtual OnConnected with the wrapped headers.
            __this.OnConnected(ws!, headers!);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.webrtc.websocket']/class[@name='CustomWebSocket']/method[@name='onConnected' and count(parameter)=2 and parameter[1][@type='com.melnodex.onboarding.websocket.WebSocket'] and parameter[2][@type='java.util.Map&lt;java.lang.String, java.util.List&lt;java.lang.String&gt;&gt;']]"
        [Register("onConnected", "(Lcom/melnodex/onboarding/websocket/WebSocket;Ljava/util/Map;)V", "GetOnConnected_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_util_Map_Handler")]
        public virtual unsafe void OnConnected(global::Com.Melnodex.Onboarding.Websocket.WebSocket ws, global::System.Collections.Generic.IDictionary<string, global::System.Collections.Generic.IList<string>> headers)
        {
            // Key for onConnected. "Ljava/util/Map;" is the erased Map type; the generic key and
            // value types are not part of the JNI signature.
            const string __id = "onConnected.(Lcom/melnodex/onboarding/websocket/WebSocket;Ljava/util/Map;)V";
            // Produces a Java Map local reference for headers before the try, so the finally can
            // release it once the call is over.
            IntPtr native_headers = global::Android.Runtime.JavaDictionary<string, global::System.Collections.Generic.IList<string>>.ToLocalJniHandle(headers);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(ws is null ? IntPtr.Zero : ((global::Java.Lang.Object)ws).Handle);
                // The map's local reference is passed in the second slot.
                __args[1] = new JniArgumentValue(native_headers);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                // Deleted on every path, unlike the array cases, because the map has no copy-back
                // step.
                JNIEnv.DeleteLocalRef(native_headers);
                GC.KeepAlive(ws);
                // Keeps headers reachable until the Java call has finished using the map.
                GC.KeepAlive(headers);
            }
        }

        /// <summary>
        /// Delegate for onContinuationFrame, the callback for a continuation frame of a fragmented
        /// message.
        /// </summary>
        static Delegate? cb_onContinuationFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
#pragma warning disable 0169
        static Delegate GetOnContinuationFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Handler()
        {
            if (cb_onContinuationFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ is null)
                cb_onContinuationFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLL_V)n_OnContinuationFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_);
            return cb_onContinuationFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
        }

        /// <summary>
        /// Java-to-managed entry for onContinuationFrame. Both arguments are wrapped without taking
        /// ownership.
        /// </summary>
        static void n_OnContinuationFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_(IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_frame)
        {
            global::Com.Melnodex.Onboarding.Webrtc.Websocket.CustomWebSocket? __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Websocket.CustomWebSocket>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Com.Melnodex.Onboarding.Websocket.WebSocket? websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket>(native_websocket, JniHandleOwnership.DoNotTransfer);
            global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame? frame = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame>(native_frame, JniHandleOwnership.DoNotTransfer);
            __this.OnContinuationFrame(websocket!, frame!);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.webrtc.websocket']/class[@name='CustomWebSocket']/method[@name='onContinuationFrame' and count(parameter)=2 and parameter[1][@type='com.melnodex.onboarding.websocket.WebSocket'] and parameter[2][@type='com.melnodex.onboarding.websocket.WebSocketFrame']]"
        [Register("onContinuationFrame", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V", "GetOnContinuationFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Handler")]
        public virtual unsafe void OnContinuationFrame(global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame frame)
        {
            // Key for onContinuationFrame, with the same (WebSocket, WebSocketFrame) shape as the
            // other frame callbacks.
            const string __id = "onContinuationFrame.(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(websocket is null ? IntPtr.Zero : ((global::Java.Lang.Object)websocket).Handle);
                __args[1] = new JniArgumentValue(frame is null ? IntPtr.Zero : ((global::Java.Lang.Object)frame).Handle);
                // From a managed subclass, this reaches the Java implementation non-virtually.
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                // Both wrappers are kept reachable while Java uses their handles.
                GC.KeepAlive(websocket);
                GC.KeepAlive(frame);
            }
        }

        /// <summary>
        /// Delegate for onDisconnected, which takes three object references followed by a boolean.
        /// </summary>
        static Delegate? cb_onDisconnected_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Z;
#pragma warning disable 0169
        static Delegate GetOnDisconnected_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ZHandler()
        {
            // Created once and cached, like the other handlers; the delegate type matches the
            // four-argument native signature.
            if (cb_onDisconnected_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Z is null)
                cb_onDisconnected_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Z = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLLLZ_V)n_OnDisconnected_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Z);
            return cb_onDisconnected_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Z;
        }

        /// <summary>
        /// Java-to-managed entry for a disconnect. closedByServer arrives as a plain bool and needs
        /// no conversion, while the two close frames are wrapped separately.
        /// </summary>
        static void n_OnDisconnected_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Z(IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_serverCloseFrame, IntPtr native_clientCloseFrame, bool closedByServer)
        {
            global::Com.Melnodex.Onboarding.Webrtc.Websocket.CustomWebSocket? __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Websocket.CustomWebSocket>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Com.Melnodex.Onboarding.Websocket.WebSocket? websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket>(native_websocket, JniHandleOwnership.DoNotTransfer);
            // The server close frame and the client close frame are separate Java objects, so each
            // gets its own wrapper.
            global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame? serverCloseFrame = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame>(native_serverCloseFrame, JniHandleOwnership.DoNotTransfer);
            global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame? clientCloseFrame = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame>(native_clientCloseFrame, JniHandleOwnership.DoNotTransfer);
            // The argument order must match the Java order: websocket, server frame, client frame,
            // flag.
            __this.OnDisconnected(websocket!, serverCloseFrame!, clientCloseFrame!, closedByServer);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.webrtc.websocket']/class[@name='CustomWebSocket']/method[@name='onDisconnected' and count(parameter)=4 and parameter[1][@type='com.melnodex.onboarding.websocket.WebSocket'] and parameter[2][@type='com.melnodex.onboarding.websocket.WebSocketFrame'] and parameter[3][@type='com.melnodex.onboarding.websocket.WebSocketFrame'] and parameter[4][@type='boolean']]"
        [Register("onDisconnected", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketFrame;Lcom/melnodex/onboarding/websocket/WebSocketFrame;Z)V", "GetOnDisconnected_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ZHandler")]
        public virtual unsafe void OnDisconnected(global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame serverCloseFrame, global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame clientCloseFrame, bool closedByServer)
        {
            // Key for onDisconnected. In the signature, the trailing "Z" is the boolean parameter
            // and "V" the void result.
            const string __id = "onDisconnected.(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketFrame;Lcom/melnodex/onboarding/websocket/WebSocketFrame;Z)V";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[4];
                __args[0] = new JniArgumentValue(websocket is null ? IntPtr.Zero : ((global::Java.Lang.Object)websocket).Handle);
                __args[1] = new JniArgumentValue(serverCloseFrame is null ? IntPtr.Zero : ((global::Java.Lang.Object)serverCloseFrame).Handle);
                __args[2] = new JniArgumentValue(clientCloseFrame is null ? IntPtr.Zero : ((global::Java.Lang.Object)clientCloseFrame).Handle);
                // The boolean is passed by value in the fourth slot. No reference is created for
                // it, so the finally has nothing to release for it.
                __args[3] = new JniArgumentValue(closedByServer);
                // From a managed subclass, this reaches the Java onDisconnected non-virtually.
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                // Only the three object wrappers need to be kept alive; the boolean was copied by
                // value.
                GC.KeepAlive(websocket);
                GC.KeepAlive(serverCloseFrame);
                GC.KeepAlive(clientCloseFrame);
            }
        }

        /// <summary>
        /// Delegate for onError, which carries a WebSocketException.
        /// </summary>
        static Delegate? cb_onError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_;
#pragma warning disable 0169
        static Delegate GetOnError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Handler()
        {
            if (cb_onError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_ is null)
                cb_onError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLL_V)n_OnError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_);
            return cb_onError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_;
        }

        /// <summary>
        /// Java-to-managed entry for onError. The websocket and exception are wrapped and then
        /// passed to the override.
        /// </summary>
        static void n_OnError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_(IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_cause)
        {
            global::Com.Melnodex.Onboarding.Webrtc.Websocket.CustomWebSocket? __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Websocket.CustomWebSocket>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Com.Melnodex.Onboarding.Websocket.WebSocket? websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket>(native_websocket, JniHandleOwnership.DoNotTransfer);
            // cause is wrapped as a WebSocketException, matching the declared Java parameter type.
            global::Com.Melnodex.Onboarding.Websocket.WebSocketException? cause = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketException>(native_cause, JniHandleOwnership.DoNotTransfer);
            __this.OnError(websocket!, cause!);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.webrtc.websocket']/class[@name='CustomWebSocket']/method[@name='onError' and count(parameter)=2 and parameter[1][@type='com.melnodex.onboarding.websocket.WebSocket'] and parameter[2][@type='com.melnodex.onboarding.websocket.WebSocketException']]"
        [Register("onError", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketException;)V", "GetOnError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Handler")]
        public virtual unsafe void OnError(global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.WebSocketException cause)
        {
            // Key for onError, with a WebSocket and a WebSocketException as parameters.
            const string __id = "onError.(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketException;)V";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(websocket is null ? IntPtr.Zero : ((global::Java.Lang.Object)websocket).Handle);
                // The cast to Java.Lang.Throwable reads the exception's handle; null goes to Java
                // as null.
                __args[1] = new JniArgumentValue(cause is null ? IntPtr.Zero : ((global::Java.Lang.Throwable)cause).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                // Keeps both wrappers reachable until the Java call returns.
                GC.KeepAlive(websocket);
                GC.KeepAlive(cause);
            }
        }

        /// <summary>
        /// Delegate for onFrame, the general callback for any received frame.
        /// </summary>
        static Delegate? cb_onFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
#pragma warning disable 0169
        static Delegate GetOnFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Handler()
        {
            if (cb_onFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ is null)
                cb_onFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLL_V)n_OnFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_);
            return cb_onFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
        }

        /// <summary>
        /// Java-to-managed entry for onFrame. The websocket and frame are wrapped without taking
        /// ownership.
        /// </summary>
        static void n_OnFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_(IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_frame)
        {
            global::Com.Melnodex.Onboarding.Webrtc.Websocket.CustomWebSocket? __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Websocket.CustomWebSocket>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Com.Melnodex.Onboarding.Websocket.WebSocket? websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket>(native_websocket, JniHandleOwnership.DoNotTransfer);
            global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame? frame = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame>(native_frame, JniHandleOwnership.DoNotTransfer);
            __this.OnFrame(websocket!, frame!);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.webrtc.websocket']/class[@name='CustomWebSocket']/method[@name='onFrame' and count(parameter)=2 and parameter[1][@type='com.melnodex.onboarding.websocket.WebSocket'] and parameter[2][@type='com.melnodex.onboarding.websocket.WebSocketFrame']]"
        [Register("onFrame", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V", "GetOnFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Handler")]
        public virtual unsafe void OnFrame(global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame frame)
        {
            // Key for onFrame; only the method name distinguishes it from the other frame
            // callbacks.
            const string __id = "onFrame.(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(websocket is null ? IntPtr.Zero : ((global::Java.Lang.Object)websocket).Handle);
                __args[1] = new JniArgumentValue(frame is null ? IntPtr.Zero : ((global::Java.Lang.Object)frame).Handle);
                // From a managed subclass, this reaches the Java onFrame non-virtually.
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                // Keeps both wrappers reachable while Java uses their handles.
                GC.KeepAlive(websocket);
                GC.KeepAlive(frame);
            }
        }

        /// <summary>
        /// Delegate for onFrameError, which takes a websocket, an exception and the frame involved.
        /// </summary>
        static Delegate? cb_onFrameError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
#pragma warning disable 0169
        static Delegate GetOnFrameError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Handler()
        {
            if (cb_onFrameError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ is null)
                cb_onFrameError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLLL_V)n_OnFrameError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Lcom_melnodex_onboarding_websocket_WebSocketFrame_);
            return cb_onFrameError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
        }

        /// <summary>
        /// Java-to-managed entry for onFrameError. All three references are wrapped without taking
        /// ownership.
        /// </summary>
        static void n_OnFrameError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Lcom_melnodex_onboarding_websocket_WebSocketFrame_(IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_cause, IntPtr native_frame)
        {
            global::Com.Melnodex.Onboarding.Webrtc.Websocket.CustomWebSocket? __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Websocket.CustomWebSocket>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Com.Melnodex.Onboarding.Websocket.WebSocket? websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket>(native_websocket, JniHandleOwnership.DoNotTransfer);
            // The exception is wrapped as a WebSocketException, and the frame follows as the third
            // argument.
            global::Com.Melnodex.Onboarding.Websocket.WebSocketException? cause = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketException>(native_cause, JniHandleOwnership.DoNotTransfer);
            global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame? frame = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame>(native_frame, JniHandleOwnership.DoNotTransfer);
            // The ! operators only quiet nullable analysis; a Java null in any position still
            // arrives as null.
            __this.OnFrameError(websocket!, cause!, frame!);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.webrtc.websocket']/class[@name='CustomWebSocket']/method[@name='onFrameError' and count(parameter)=3 and parameter[1][@type='com.melnodex.onboarding.websocket.WebSocket'] and parameter[2][@type='com.melnodex.onboarding.websocket.WebSocketException'] and parameter[3][@type='com.melnodex.onboarding.websocket.WebSocketFrame']]"
        [Register("onFrameError", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketException;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V", "GetOnFrameError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Handler")]
        public virtual unsafe void OnFrameError(global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.WebSocketException cause, global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame frame)
        {
            // Key for onFrameError. The argument order is websocket, exception, frame.
            const string __id = "onFrameError.(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketException;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V";
            try
            {
                // Three slots, matching the three parameters in the signature.
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                __args[0] = new JniArgumentValue(websocket is null ? IntPtr.Zero : ((global::Java.Lang.Object)websocket).Handle);
                // The exception is cast to Java.Lang.Throwable to reach its handle.
                __args[1] = new JniArgumentValue(cause is null ? IntPtr.Zero : ((global::Java.Lang.Throwable)cause).Handle);
                // The frame goes last, in the same position as in the Java signature.
                __args[2] = new JniArgumentValue(frame is null ? IntPtr.Zero : ((global::Java.Lang.Object)frame).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                // All three wrappers stay reachable until the Java call has returned.
                GC.KeepAlive(websocket);
                GC.KeepAlive(cause);
                GC.KeepAlive(frame);
            }
        }

        /// <summary>
        /// Delegate for onFrameSent, called with the websocket and the frame that was sent.
        /// </summary>
        static Delegate? cb_onFrameSent_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
#pragma warning disable 0169
        static Delegate GetOnFrameSent_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Handler()
        {
            if (cb_onFrameSent_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ is null)
                cb_onFrameSent_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLL_V)n_OnFrameSent_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_);
            return cb_onFrameSent_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
        }

        /// <summary>
        /// Java-to-managed entry for onFrameSent. Both arguments are wrapped and passed to the
        /// override.
        /// </summary>
        static void n_OnFrameSent_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_(IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_frame)
        {
            global::Com.Melnodex.Onboarding.Webrtc.Websocket.CustomWebSocket? __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Websocket.CustomWebSocket>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Com.Melnodex.Onboarding.Websocket.WebSocket? websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket>(native_websocket, JniHandleOwnership.DoNotTransfer);
            global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame? frame = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame>(native_frame, JniHandleOwnership.DoNotTransfer);
            __this.OnFrameSent(websocket!, frame!);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.webrtc.websocket']/class[@name='CustomWebSocket']/method[@name='onFrameSent' and count(parameter)=2 and parameter[1][@type='com.melnodex.onboarding.websocket.WebSocket'] and parameter[2][@type='com.melnodex.onboarding.websocket.WebSocketFrame']]"
        [Register("onFrameSent", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V", "GetOnFrameSent_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Handler")]
        public virtual unsafe void OnFrameSent(global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame frame)
        {
            // Key for onFrameSent, with the (WebSocket, WebSocketFrame) shape.
            const string __id = "onFrameSent.(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(websocket is null ? IntPtr.Zero : ((global::Java.Lang.Object)websocket).Handle);
                __args[1] = new JniArgumentValue(frame is null ? IntPtr.Zero : ((global::Java.Lang.Object)frame).Handle);
                // From a managed subclass, this call reaches the Java onFrameSent non-virtually.
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                GC.KeepAlive(websocket);
                GC.KeepAlive(frame);
            }
        }

        /// <summary>
        /// Delegate for onFrameUnsent, called with the websocket and a frame that was not sent.
        /// </summary>
        static Delegate? cb_onFrameUnsent_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
#pragma warning disable 0169
        static Delegate GetOnFrameUnsent_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Handler()
        {
            if (cb_onFrameUnsent_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ is null)
                cb_onFrameUnsent_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLL_V)n_OnFrameUnsent_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_);
            return cb_onFrameUnsent_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
        }

        /// <summary>
        /// Java-to-managed entry for onFrameUnsent. Wrapping does not take ownership of either
        /// reference.
        /// </summary>
        static void n_OnFrameUnsent_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_(IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_frame)
        {
            global::Com.Melnodex.Onboarding.Webrtc.Websocket.CustomWebSocket? __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Websocket.CustomWebSocket>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Com.Melnodex.Onboarding.Websocket.WebSocket? websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket>(native_websocket, JniHandleOwnership.DoNotTransfer);
            global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame? frame = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame>(native_frame, JniHandleOwnership.DoNotTransfer);
            __this.OnFrameUnsent(websocket!, frame!);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.webrtc.websocket']/class[@name='CustomWebSocket']/method[@name='onFrameUnsent' and count(parameter)=2 and parameter[1][@type='com.melnodex.onboarding.websocket.WebSocket'] and parameter[2][@type='com.melnodex.onboarding.websocket.WebSocketFrame']]"
        [Register("onFrameUnsent", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V", "GetOnFrameUnsent_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Handler")]
        public virtual unsafe void OnFrameUnsent(global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame frame)
        {
            // Key for onFrameUnsent, with the same shape as onFrameSent and a different name.
            const string __id = "onFrameUnsent.(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(websocket is null ? IntPtr.Zero : ((global::Java.Lang.Object)websocket).Handle);
                __args[1] = new JniArgumentValue(frame is null ? IntPtr.Zero : ((global::Java.Lang.Object)frame).Handle);
                // From a managed subclass, this call reaches the Java onFrameUnsent non-virtually.
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                GC.KeepAlive(websocket);
                GC.KeepAlive(frame);
            }
        }

        /// <summary>
        /// Delegate for onMessageDecompressionError, which passes the exception and the compressed
        /// bytes.
        /// </summary>
        static Delegate? cb_onMessageDecompressionError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_arrayB;
#pragma warning disable 0169
        static Delegate GetOnMessageDecompressionError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_arrayBHandler()
        {
            if (cb_onMessageDecompressionError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_arrayB is null)
                cb_onMessageDecompressionError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_arrayB = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLLL_V)n_OnMessageDecompressionError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_arrayB);
            return cb_onMessageDecompressionError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_arrayB;
        }

        /// <summary>
        /// Java-to-managed entry for a decompression failure. The websocket and exception are
        /// wrapped, and the compressed Java bytes are copied into a managed array.
        /// </summary>
        static void n_OnMessageDecompressionError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_arrayB(IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_cause, IntPtr native_compressed)
        {
            global::Com.Melnodex.Onboarding.Webrtc.Websocket.CustomWebSocket? __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Websocket.CustomWebSocket>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Com.Melnodex.Onboarding.Websocket.WebSocket? websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket>(native_websocket, JniHandleOwnership.DoNotTransfer);
            global::Com.Melnodex.Onboarding.Websocket.WebSocketException? cause = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketException>(native_cause, JniHandleOwnership.DoNotTransfer);
            // The managed copy is separate from the Java array, so edits by the override reach
            // Java only through the later copy-back.
            byte[]? compressed = (byte[]?)JNIEnv.GetArray(native_compressed, JniHandleOwnership.DoNotTransfer, typeof(byte));
            __this.OnMessageDecompressionError(websocket!, cause!, compressed!);
            // Writes the managed bytes back into the Java array after the override returns.
            // Skipped when the array is null.
            if (compressed is not null) JNIEnv.CopyArray(compressed, native_compressed);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.webrtc.websocket']/class[@name='CustomWebSocket']/method[@name='onMessageDecompressionError' and count(parameter)=3 and parameter[1][@type='com.melnodex.onboarding.websocket.WebSocket'] and parameter[2][@type='com.melnodex.onboarding.websocket.WebSocketException'] and parameter[3][@type='byte[]']]"
        [Register("onMessageDecompressionError", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketException;[B)V", "GetOnMessageDecompressionError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_arrayBHandler")]
        public virtual unsafe void OnMessageDecompressionError(global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.WebSocketException cause, byte[] compressed)
        {
            // Key for onMessageDecompressionError. Its last parameter, "[B", is the compressed
            // byte[].
            const string __id = "onMessageDecompressionError.(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketException;[B)V";
            // Creates the Java byte[] before the try so the finally can copy it back and free it.
            IntPtr native_compressed = JNIEnv.NewArray(compressed);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                __args[0] = new JniArgumentValue(websocket is null ? IntPtr.Zero : ((global::Java.Lang.Object)websocket).Handle);
                __args[1] = new JniArgumentValue(cause is null ? IntPtr.Zero : ((global::Java.Lang.Throwable)cause).Handle);
                // The compressed array's local reference goes in the third slot, after the
                // exception.
                __args[2] = new JniArgumentValue(native_compressed);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                // The copy-back and the deletion both depend on compressed being non-null.
                if (compressed is not null)
                {
                    // Copies any bytes the Java method changed back into the caller's array before
                    // the local reference is freed.
                    JNIEnv.CopyArray(native_compressed, compressed);
                    JNIEnv.DeleteLocalRef(native_compressed);
                }
                GC.KeepAlive(websocket);
                GC.KeepAlive(cause);
                GC.KeepAlive(compressed);
            }
        }

        /// <summary>
        /// Delegate for onMessageError, which carries the frames that made up the failed message.
        /// </summary>
        static Delegate? cb_onMessageError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Ljava_util_List_;
#pragma warning disable 0169
        static Delegate GetOnMessageError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Ljava_util_List_Handler()
        {
            if (cb_onMessageError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Ljava_util_List_ is null)
                cb_onMessageError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Ljava_util_List_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLLL_V)n_OnMessageError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Ljava_util_List_);
            return cb_onMessageError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Ljava_util_List_;
        }

        /// <summary>
        /// Java-to-managed entry for onMessageError. It wraps the websocket, the exception and the
        /// frame list.
        /// </summary>
        static void n_OnMessageError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Ljava_util_List_(IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_cause, IntPtr native_frames)
        {
            global::Com.Melnodex.Onboarding.Webrtc.Websocket.CustomWebSocket? __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Websocket.CustomWebSocket>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Com.Melnodex.Onboarding.Websocket.WebSocket? websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket>(native_websocket, JniHandleOwnership.DoNotTransfer);
            global::Com.Melnodex.Onboarding.Websocket.WebSocketException? cause = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketException>(native_cause, JniHandleOwnership.DoNotTransfer);
            // JavaList.FromJniHandle presents the Java List<WebSocketFrame> as an IList without
            // taking ownership of the incoming reference.
            global::System.Collections.Generic.IList<global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame>? frames = global::Android.Runtime.JavaList<global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame>.FromJniHandle(native_frames, JniHandleOwnership.DoNotTransfer);
            // The override receives the frames as an IList; a Java null list still arrives as
            // null.
            __this.OnMessageError(websocket!, cause!, frames!);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.webrtc.websocket']/class[@name='CustomWebSocket']/method[@name='onMessageError' and count(parameter)=3 and parameter[1][@type='com.melnodex.onboarding.websocket.WebSocket'] and parameter[2][@type='com.melnodex.onboarding.websocket.WebSocketException'] and parameter[3][@type='java.util.List&lt;com.melnodex.onboarding.websocket.WebSocketFrame&gt;']]"
        [Register("onMessageError", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketException;Ljava/util/List;)V", "GetOnMessageError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Ljava_util_List_Handler")]
        public virtual unsafe void OnMessageError(global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.WebSocketException cause, global::System.Collections.Generic.IList<global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame> frames)
        {
            // Key for onMessageError. The list parameter appears in the signature as the erased
            // "Ljava/util/List;".
            const string __id = "onMessageError.(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketException;Ljava/util/List;)V";
            // Produces a Java List local reference for frames before the try, so the finally can
            // release it.
            IntPtr native_frames = global::Android.Runtime.JavaList<global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame>.ToLocalJniHandle(frames);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                __args[0] = new JniArgumentValue(websocket is null ? IntPtr.Zero : ((global::Java.Lang.Object)websocket).Handle);
                __args[1] = new JniArgumentValue(cause is null ? IntPtr.Zero : ((global::Java.Lang.Throwable)cause).Handle);
                // The list reference goes in the third slot.
                __args[2] = new JniArgumentValue(native_frames);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                // Released on every path, because the list has no copy-back step.
                JNIEnv.DeleteLocalRef(native_frames);
                GC.KeepAlive(websocket);
                GC.KeepAlive(cause);
                // Keeps the managed frames collection reachable until Java has finished with its
                // handle.
                GC.KeepAlive(frames);
            }
        }

        /// <summary>
        /// Delegate for onPingFrame, called with the websocket and the ping frame.
        /// </summary>
        static Delegate? cb_onPingFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
#pragma warning disable 0169
        static Delegate GetOnPingFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Handler()
        {
            if (cb_onPingFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ is null)
                cb_onPingFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLL_V)n_OnPingFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_);
            return cb_onPingFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
        }

        /// <summary>
        /// Java-to-managed entry for onPingFrame. Both references are wrapped without taking
        /// ownership.
        /// </summary>
        static void n_OnPingFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_(IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_frame)
        {
            global::Com.Melnodex.Onboarding.Webrtc.Websocket.CustomWebSocket? __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Websocket.CustomWebSocket>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Com.Melnodex.Onboarding.Websocket.WebSocket? websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket>(native_websocket, JniHandleOwnership.DoNotTransfer);
            global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame? frame = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame>(native_frame, JniHandleOwnership.DoNotTransfer);
            __this.OnPingFrame(websocket!, frame!);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.webrtc.websocket']/class[@name='CustomWebSocket']/method[@name='onPingFrame' and count(parameter)=2 and parameter[1][@type='com.melnodex.onboarding.websocket.WebSocket'] and parameter[2][@type='com.melnodex.onboarding.websocket.WebSocketFrame']]"
        [Register("onPingFrame", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V", "GetOnPingFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Handler")]
        public virtual unsafe void OnPingFrame(global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame frame)
        {
            // Key for onPingFrame, with the (WebSocket, WebSocketFrame) shape.
            const string __id = "onPingFrame.(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(websocket is null ? IntPtr.Zero : ((global::Java.Lang.Object)websocket).Handle);
                __args[1] = new JniArgumentValue(frame is null ? IntPtr.Zero : ((global::Java.Lang.Object)frame).Handle);
                // From a managed subclass, this reaches the Java onPingFrame non-virtually.
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                GC.KeepAlive(websocket);
                GC.KeepAlive(frame);
            }
        }

        /// <summary>
        /// Delegate for onPongFrame, called with the websocket and the pong frame.
        /// </summary>
        static Delegate? cb_onPongFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
#pragma warning disable 0169
        static Delegate GetOnPongFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Handler()
        {
            if (cb_onPongFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ is null)
                cb_onPongFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLL_V)n_OnPongFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_);
            return cb_onPongFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
        }

        /// <summary>
        /// Java-to-managed entry for onPongFrame. The frame wrapper is reused if one is already
        /// registered for the same Java object.
        /// </summary>
        static void n_OnPongFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_(IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_frame)
        {
            global::Com.Melnodex.Onboarding.Webrtc.Websocket.CustomWebSocket? __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Websocket.CustomWebSocket>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Com.Melnodex.Onboarding.Websocket.WebSocket? websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket>(native_websocket, JniHandleOwnership.DoNotTransfer);
            global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame? frame = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame>(native_frame, JniHandleOwnership.DoNotTransfer);
            __this.OnPongFrame(websocket!, frame!);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.webrtc.websocket']/class[@name='CustomWebSocket']/method[@name='onPongFrame' and count(parameter)=2 and parameter[1][@type='com.melnodex.onboarding.websocket.WebSocket'] and parameter[2][@type='com.melnodex.onboarding.websocket.WebSocketFrame']]"
        [Register("onPongFrame", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V", "GetOnPongFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Handler")]
        public virtual unsafe void OnPongFrame(global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame frame)
        {
            // Key for onPongFrame; only the name differs from onPingFrame.
            const string __id = "onPongFrame.(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(websocket is null ? IntPtr.Zero : ((global::Java.Lang.Object)websocket).Handle);
                __args[1] = new JniArgumentValue(frame is null ? IntPtr.Zero : ((global::Java.Lang.Object)frame).Handle);
                // From a managed subclass, this reaches the Java onPongFrame non-virtually.
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                GC.KeepAlive(websocket);
                GC.KeepAlive(frame);
            }
        }

        /// <summary>
        /// Delegate for the AsyncTask progress callback, which takes a java.lang.Void array.
        /// </summary>
        static Delegate? cb_onProgressUpdate_arrayLjava_lang_Void_;
#pragma warning disable 0169
        static Delegate GetOnProgressUpdate_arrayLjava_lang_Void_Handler()
        {
            if (cb_onProgressUpdate_arrayLjava_lang_Void_ is null)
                cb_onProgressUpdate_arrayLjava_lang_Void_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_OnProgressUpdate_arrayLjava_lang_Void_);
            return cb_onProgressUpdate_arrayLjava_lang_Void_;
        }

        /// <summary>
        /// Java-to-managed entry for onProgressUpdate. It copies the Java array into a managed Void
        /// array, runs the override, and writes the elements back.
        /// </summary>
        static void n_OnProgressUpdate_arrayLjava_lang_Void_(IntPtr jnienv, IntPtr native__this, IntPtr native_progress)
        {
            global::Com.Melnodex.Onboarding.Webrtc.Websocket.CustomWebSocket? __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Websocket.CustomWebSocket>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Java Void has no instances, so any element of this array can only be null. The
            // array's length is the only information it carries.
            global::Java.Lang.Void?[]? progress = (global::Java.Lang.Void?[]?)JNIEnv.GetArray(native_progress, JniHandleOwnership.DoNotTransfer, typeof(global::Java.Lang.Void));
            __this.OnProgressUpdate(progress!);
            // Copies the managed elements back into the Java array; skipped when the array is
            // null.
            if (progress is not null) JNIEnv.CopyArray(progress, native_progress);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.webrtc.websocket']/class[@name='CustomWebSocket']/method[@name='onProgressUpdate' and count(parameter)=1 and parameter[1][@type='java.lang.Void...']]"
        [Register("onProgressUpdate", "([Ljava/lang/Void;)V", "GetOnProgressUpdate_arrayLjava_lang_Void_Handler")]
        protected virtual unsafe void OnProgressUpdate(params global::Java.Lang.Void?[]? progress)
        {
            // Key for onProgressUpdate. "[Ljava/lang/Void;" is a Void array.
            const string __id = "onProgressUpdate.([Ljava/lang/Void;)V";
            // The params modifier lets callers pass the Void values as separate arguments, which
            // are packed here into one Java array.
            IntPtr native_progress = JNIEnv.NewArray(progress);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_progress);
                // A direct synchronous call on the current thread. It does not go through
                // AsyncTask's publishProgress path.
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                // The copy-back and the deletion are skipped when progress is null.
                if (progress is not null)
                {
                    JNIEnv.CopyArray(native_progress, progress);
                    JNIEnv.DeleteLocalRef(native_progress);
                }
                GC.KeepAlive(progress);
            }
        }

        /// <summary>
        /// Delegate for onSendError, which takes a websocket, an exception and the frame that
        /// failed.
        /// </summary>
        static Delegate? cb_onSendError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
#pragma warning disable 0169
        static Delegate GetOnSendError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Handler()
        {
            if (cb_onSendError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ is null)
                cb_onSendError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLLL_V)n_OnSendError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Lcom_melnodex_onboarding_websocket_WebSocketFrame_);
            return cb_onSendError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
        }

        /// <summary>
        /// Java-to-managed entry for onSendError. All three references are wrapped without taking
        /// ownership.
        /// </summary>
        static void n_OnSendError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Lcom_melnodex_onboarding_websocket_WebSocketFrame_(IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_cause, IntPtr native_frame)
        {
            global::Com.Melnodex.Onboarding.Webrtc.Websocket.CustomWebSocket? __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Websocket.CustomWebSocket>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Com.Melnodex.Onboarding.Websocket.WebSocket? websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket>(native_websocket, JniHandleOwnership.DoNotTransfer);
            global::Com.Melnodex.Onboarding.Websocket.WebSocketException? cause = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketException>(native_cause, JniHandleOwnership.DoNotTransfer);
            global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame? frame = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame>(native_frame, JniHandleOwnership.DoNotTransfer);
            // The argument order to the override matches the Java order: websocket, cause, frame.
            __this.OnSendError(websocket!, cause!, frame!);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.webrtc.websocket']/class[@name='CustomWebSocket']/method[@name='onSendError' and count(parameter)=3 and parameter[1][@type='com.melnodex.onboarding.websocket.WebSocket'] and parameter[2][@type='com.melnodex.onboarding.websocket.WebSocketException'] and parameter[3][@type='com.melnodex.onboarding.websocket.WebSocketFrame']]"
        [Register("onSendError", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketException;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V", "GetOnSendError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Handler")]
        public virtual unsafe void OnSendError(global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.WebSocketException cause, global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame frame)
        {
            // Key for onSendError. The parameter layout is the same as onFrameError.
            const string __id = "onSendError.(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketException;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                __args[0] = new JniArgumentValue(websocket is null ? IntPtr.Zero : ((global::Java.Lang.Object)websocket).Handle);
                __args[1] = new JniArgumentValue(cause is null ? IntPtr.Zero : ((global::Java.Lang.Throwable)cause).Handle);
                __args[2] = new JniArgumentValue(frame is null ? IntPtr.Zero : ((global::Java.Lang.Object)frame).Handle);
                // From a managed subclass, this reaches the Java onSendError non-virtually.
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                GC.KeepAlive(websocket);
                GC.KeepAlive(cause);
                GC.KeepAlive(frame);
            }
        }

        /// <summary>
        /// Delegate for onSendingFrame, called with a frame before it goes out.
        /// </summary>
        static Delegate? cb_onSendingFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
#pragma warning disable 0169
        static Delegate GetOnSendingFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Handler()
        {
            if (cb_onSendingFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ is null)
                cb_onSendingFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLL_V)n_OnSendingFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_);
            return cb_onSendingFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
        }

        /// <summary>
        /// Java-to-managed entry for onSendingFrame. Both references are wrapped and passed to the
        /// override.
        /// </summary>
        static void n_OnSendingFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_(IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_frame)
        {
            global::Com.Melnodex.Onboarding.Webrtc.Websocket.CustomWebSocket? __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Websocket.CustomWebSocket>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Com.Melnodex.Onboarding.Websocket.WebSocket? websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket>(native_websocket, JniHandleOwnership.DoNotTransfer);
            global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame? frame = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame>(native_frame, JniHandleOwnership.DoNotTransfer);
            __this.OnSendingFrame(websocket!, frame!);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.webrtc.websocket']/class[@name='CustomWebSocket']/method[@name='onSendingFrame' and count(parameter)=2 and parameter[1][@type='com.melnodex.onboarding.websocket.WebSocket'] and parameter[2][@type='com.melnodex.onboarding.websocket.WebSocketFrame']]"
        [Register("onSendingFrame", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V", "GetOnSendingFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Handler")]
        public virtual unsafe void OnSendingFrame(global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame frame)
        {
            // Key for onSendingFrame, with the (WebSocket, WebSocketFrame) shape.
            const string __id = "onSendingFrame.(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(websocket is null ? IntPtr.Zero : ((global::Java.Lang.Object)websocket).Handle);
                __args[1] = new JniArgumentValue(frame is null ? IntPtr.Zero : ((global::Java.Lang.Object)frame).Handle);
                // From a managed subclass, this reaches the Java onSendingFrame non-virtually.
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                GC.KeepAlive(websocket);
                GC.KeepAlive(frame);
            }
        }

        /// <summary>
        /// Delegate for onSendingHandshake, which passes the request line and the header list.
        /// </summary>
        static Delegate? cb_onSendingHandshake_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_lang_String_Ljava_util_List_;
#pragma warning disable 0169
        static Delegate GetOnSendingHandshake_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_lang_String_Ljava_util_List_Handler()
        {
            if (cb_onSendingHandshake_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_lang_String_Ljava_util_List_ is null)
                cb_onSendingHandshake_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_lang_String_Ljava_util_List_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLLL_V)n_OnSendingHandshake_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_lang_String_Ljava_util_List_);
            return cb_onSendingHandshake_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_lang_String_Ljava_util_List_;
        }

        /// <summary>
        /// Java-to-managed entry for onSendingHandshake. It wraps the websocket, converts the
        /// request line to a managed string, and wraps the header list.
        /// </summary>
        static void n_OnSendingHandshake_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_lang_String_Ljava_util_List_(IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_requestLine, IntPtr native_headers)
        {
            global::Com.Melnodex.Onboarding.Webrtc.Websocket.CustomWebSocket? __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Websocket.CustomWebSocket>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Com.Melnodex.Onboarding.Websocket.WebSocket? websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket>(native_websocket, JniHandleOwnership.DoNotTransfer);
            // GetString builds a managed string from the Java string. Later changes to the managed
            // string cannot affect Java, because .NET strings are immutable.
            string? requestLine = JNIEnv.GetString(native_requestLine, JniHandleOwnership.DoNotTransfer);
            // The headers arrive as a Java List whose elements are String arrays, and JavaList
            // exposes them as IList<string[]>.
            global::System.Collections.Generic.IList<string[]>? headers = global::Android.Runtime.JavaList<string[]>.FromJniHandle(native_headers, JniHandleOwnership.DoNotTransfer);
            __this.OnSendingHandshake(websocket!, requestLine!, headers!);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.webrtc.websocket']/class[@name='CustomWebSocket']/method[@name='onSendingHandshake' and count(parameter)=3 and parameter[1][@type='com.melnodex.onboarding.websocket.WebSocket'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.util.List&lt;java.lang.String[]&gt;']]"
        [Register("onSendingHandshake", "(Lcom/melnodex/onboarding/websocket/WebSocket;Ljava/lang/String;Ljava/util/List;)V", "GetOnSendingHandshake_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_lang_String_Ljava_util_List_Handler")]
        public virtual unsafe void OnSendingHandshake(global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, string? requestLine, global::System.Collections.Generic.IList<string[]> headers)
        {
            // Key for onSendingHandshake, with parameters WebSocket, String and List.
            const string __id = "onSendingHandshake.(Lcom/melnodex/onboarding/websocket/WebSocket;Ljava/lang/String;Ljava/util/List;)V";
            // Converts the request line to a Java string local reference before the try, so the
            // finally can free it.
            IntPtr native_requestLine = JNIEnv.NewString(requestLine);
            // Produces a Java List local reference for headers; it is released in the finally
            // together with the string.
            IntPtr native_headers = global::Android.Runtime.JavaList<string[]>.ToLocalJniHandle(headers);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                __args[0] = new JniArgumentValue(websocket is null ? IntPtr.Zero : ((global::Java.Lang.Object)websocket).Handle);
                __args[1] = new JniArgumentValue(native_requestLine);
                // The header list reference goes in the third slot, after the request line.
                __args[2] = new JniArgumentValue(native_headers);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                // The request line's local reference is freed once the call has finished.
                JNIEnv.DeleteLocalRef(native_requestLine);
                // The header list's local reference is freed after the request line's; neither has
                // a copy-back step.
                JNIEnv.DeleteLocalRef(native_headers);
                GC.KeepAlive(websocket);
                // Only websocket and headers are kept alive. requestLine was already turned into
                // its own Java string, so the managed string is not needed during the call.
                GC.KeepAlive(headers);
            }
        }

        /// <summary>
        /// Delegate for onStateChanged, which reports the connection's new state.
        /// </summary>
        static Delegate? cb_onStateChanged_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketState_;
#pragma warning disable 0169
        static Delegate GetOnStateChanged_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketState_Handler()
        {
            if (cb_onStateChanged_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketState_ is null)
                cb_onStateChanged_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketState_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLL_V)n_OnStateChanged_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketState_);
            return cb_onStateChanged_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketState_;
        }

        /// <summary>
        /// Java-to-managed entry for a state change. It wraps the websocket and the state object,
        /// then calls the override.
        /// </summary>
        static void n_OnStateChanged_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketState_(IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_newState)
        {
            global::Com.Melnodex.Onboarding.Webrtc.Websocket.CustomWebSocket? __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Websocket.CustomWebSocket>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Com.Melnodex.Onboarding.Websocket.WebSocket? websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket>(native_websocket, JniHandleOwnership.DoNotTransfer);
            // The new state is a Java object, and GetObject returns the registered wrapper for it
            // or creates a WebSocketState wrapper.
            global::Com.Melnodex.Onboarding.Websocket.WebSocketState? newState = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketState>(native_newState, JniHandleOwnership.DoNotTransfer);
            __this.OnStateChanged(websocket!, newState!);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.webrtc.websocket']/class[@name='CustomWebSocket']/method[@name='onStateChanged' and count(parameter)=2 and parameter[1][@type='com.melnodex.onboarding.websocket.WebSocket'] and parameter[2][@type='com.melnodex.onboarding.websocket.WebSocketState']]"
        [Register("onStateChanged", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketState;)V", "GetOnStateChanged_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketState_Handler")]
        public virtual unsafe void OnStateChanged(global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.WebSocketState newState)
        {
            // Key for onStateChanged, with a WebSocket and a WebSocketState as parameters.
            const string __id = "onStateChanged.(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketState;)V";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(websocket is null ? IntPtr.Zero : ((global::Java.Lang.Object)websocket).Handle);
                // The state is sent as an object handle; a null state becomes a zero handle.
                __args[1] = new JniArgumentValue(newState is null ? IntPtr.Zero : ((global::Java.Lang.Object)newState).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                GC.KeepAlive(websocket);
                GC.KeepAlive(newState);
            }
        }

        /// <summary>
        /// Delegate for onTextFrame, called with the websocket and a text frame.
        /// </summary>
        static Delegate? cb_onTextFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
#pragma warning disable 0169
        static Delegate GetOnTextFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Handler()
        {
            if (cb_onTextFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ is null)
                cb_onTextFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLL_V)n_OnTextFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_);
            return cb_onTextFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_;
        }

        /// <summary>
        /// Java-to-managed entry for onTextFrame. Both references are wrapped without taking
        /// ownership.
        /// </summary>
        static void n_OnTextFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_(IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_frame)
        {
            global::Com.Melnodex.Onboarding.Webrtc.Websocket.CustomWebSocket? __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Websocket.CustomWebSocket>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Com.Melnodex.Onboarding.Websocket.WebSocket? websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket>(native_websocket, JniHandleOwnership.DoNotTransfer);
            global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame? frame = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame>(native_frame, JniHandleOwnership.DoNotTransfer);
            __this.OnTextFrame(websocket!, frame!);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.webrtc.websocket']/class[@name='CustomWebSocket']/method[@name='onTextFrame' and count(parameter)=2 and parameter[1][@type='com.melnodex.onboarding.websocket.WebSocket'] and parameter[2][@type='com.melnodex.onboarding.websocket.WebSocketFrame']]"
        [Register("onTextFrame", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V", "GetOnTextFrame_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketFrame_Handler")]
        public virtual unsafe void OnTextFrame(global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame frame)
        {
            // Key for onTextFrame, with the (WebSocket, WebSocketFrame) shape.
            const string __id = "onTextFrame.(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(websocket is null ? IntPtr.Zero : ((global::Java.Lang.Object)websocket).Handle);
                __args[1] = new JniArgumentValue(frame is null ? IntPtr.Zero : ((global::Java.Lang.Object)frame).Handle);
                // From a managed subclass, this reaches the Java onTextFrame non-virtually.
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                GC.KeepAlive(websocket);
                GC.KeepAlive(frame);
            }
        }

        /// <summary>
        /// Delegate for the byte-array overload of onTextMessage. Java tells it apart from the
        /// String overload only by the signature.
        /// </summary>
        static Delegate? cb_onTextMessage_Lcom_melnodex_onboarding_websocket_WebSocket_arrayB;
#pragma warning disable 0169
        static Delegate GetOnTextMessage_Lcom_melnodex_onboarding_websocket_WebSocket_arrayBHandler()
        {
            if (cb_onTextMessage_Lcom_melnodex_onboarding_websocket_WebSocket_arrayB is null)
                cb_onTextMessage_Lcom_melnodex_onboarding_websocket_WebSocket_arrayB = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLL_V)n_OnTextMessage_Lcom_melnodex_onboarding_websocket_WebSocket_arrayB);
            return cb_onTextMessage_Lcom_melnodex_onboarding_websocket_WebSocket_arrayB;
        }

        /// <summary>
        /// Java-to-managed entry for the byte-array onTextMessage. The Java bytes are copied into a
        /// managed array before the override runs.
        /// </summary>
        static void n_OnTextMessage_Lcom_melnodex_onboarding_websocket_WebSocket_arrayB(IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_data)
        {
            global::Com.Melnodex.Onboarding.Webrtc.Websocket.CustomWebSocket? __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Websocket.CustomWebSocket>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Com.Melnodex.Onboarding.Websocket.WebSocket? websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket>(native_websocket, JniHandleOwnership.DoNotTransfer);
            // The managed array is separate from the Java array, which is why changes have to be
            // copied back afterwards.
            byte[]? data = (byte[]?)JNIEnv.GetArray(native_data, JniHandleOwnership.DoNotTransfer, typeof(byte));
            __this.OnTextMessage(websocket!, data!);
            // Copies the override's edits back into the Java array; skipped when the array is
            // null.
            if (data is not null) JNIEnv.CopyArray(data, native_data);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.webrtc.websocket']/class[@name='CustomWebSocket']/method[@name='onTextMessage' and count(parameter)=2 and parameter[1][@type='com.melnodex.onboarding.websocket.WebSocket'] and parameter[2][@type='byte[]']]"
        [Register("onTextMessage", "(Lcom/melnodex/onboarding/websocket/WebSocket;[B)V", "GetOnTextMessage_Lcom_melnodex_onboarding_websocket_WebSocket_arrayBHandler")]
        public virtual unsafe void OnTextMessage(global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, byte[] data)
        {
            // Key for the byte-array overload. The "[B" in the signature tells it apart from the
            // String overload with the same name.
            const string __id = "onTextMessage.(Lcom/melnodex/onboarding/websocket/WebSocket;[B)V";
            // Creates the Java byte[] before the try so the finally can copy it back and free it.
            IntPtr native_data = JNIEnv.NewArray(data);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(websocket is null ? IntPtr.Zero : ((global::Java.Lang.Object)websocket).Handle);
                __args[1] = new JniArgumentValue(native_data);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                // The copy-back and the deletion are both skipped when data is null.
                if (data is not null)
                {
                    JNIEnv.CopyArray(native_data, data);
                    JNIEnv.DeleteLocalRef(native_data);
                }
                GC.KeepAlive(websocket);
                GC.KeepAlive(data);
            }
        }

        /// <summary>
        /// Delegate for the String overload of onTextMessage.
        /// </summary>
        static Delegate? cb_onTextMessage_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetOnTextMessage_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_lang_String_Handler()
        {
            if (cb_onTextMessage_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_lang_String_ is null)
                cb_onTextMessage_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLL_V)n_OnTextMessage_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_lang_String_);
            return cb_onTextMessage_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_lang_String_;
        }

        /// <summary>
        /// Java-to-managed entry for the String onTextMessage. The text is converted to a managed
        /// string, and nothing is copied back because strings are immutable.
        /// </summary>
        static void n_OnTextMessage_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_text)
        {
            global::Com.Melnodex.Onboarding.Webrtc.Websocket.CustomWebSocket? __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Websocket.CustomWebSocket>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Com.Melnodex.Onboarding.Websocket.WebSocket? websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket>(native_websocket, JniHandleOwnership.DoNotTransfer);
            // GetString does not take ownership of the incoming reference, which belongs to the
            // Java caller.
            string? text = JNIEnv.GetString(native_text, JniHandleOwnership.DoNotTransfer);
            __this.OnTextMessage(websocket!, text!);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.webrtc.websocket']/class[@name='CustomWebSocket']/method[@name='onTextMessage' and count(parameter)=2 and parameter[1][@type='com.melnodex.onboarding.websocket.WebSocket'] and parameter[2][@type='java.lang.String']]"
        [Register("onTextMessage", "(Lcom/melnodex/onboarding/websocket/WebSocket;Ljava/lang/String;)V", "GetOnTextMessage_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_lang_String_Handler")]
        public virtual unsafe void OnTextMessage(global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, string? text)
        {
            // Key for the String overload. The "Ljava/lang/String;" parameter separates it from
            // the byte[] overload.
            const string __id = "onTextMessage.(Lcom/melnodex/onboarding/websocket/WebSocket;Ljava/lang/String;)V";
            // Converts text to a Java string local reference before the try, so the finally can
            // release it.
            IntPtr native_text = JNIEnv.NewString(text);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(websocket is null ? IntPtr.Zero : ((global::Java.Lang.Object)websocket).Handle);
                __args[1] = new JniArgumentValue(native_text);
                // From a managed subclass, this reaches the Java String overload non-virtually.
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                // Deletes the temporary Java string; the managed text needs no cleanup.
                JNIEnv.DeleteLocalRef(native_text);
                // Only websocket needs keeping alive, because the text was passed as its own new
                // Java string.
                GC.KeepAlive(websocket);
            }
        }

        /// <summary>
        /// Delegate for onTextMessageError, which passes the exception and the raw text bytes.
        /// </summary>
        static Delegate? cb_onTextMessageError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_arrayB;
#pragma warning disable 0169
        static Delegate GetOnTextMessageError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_arrayBHandler()
        {
            if (cb_onTextMessageError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_arrayB is null)
                cb_onTextMessageError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_arrayB = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLLL_V)n_OnTextMessageError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_arrayB);
            return cb_onTextMessageError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_arrayB;
        }

        /// <summary>
        /// Java-to-managed entry for onTextMessageError. It wraps the websocket and exception, and
        /// copies the Java bytes into a managed array.
        /// </summary>
        static void n_OnTextMessageError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_arrayB(IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_cause, IntPtr native_data)
        {
            global::Com.Melnodex.Onboarding.Webrtc.Websocket.CustomWebSocket? __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Websocket.CustomWebSocket>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Com.Melnodex.Onboarding.Websocket.WebSocket? websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket>(native_websocket, JniHandleOwnership.DoNotTransfer);
            global::Com.Melnodex.Onboarding.Websocket.WebSocketException? cause = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketException>(native_cause, JniHandleOwnership.DoNotTransfer);
            // The managed byte array is separate from the Java one, so edits return to Java only
            // through the later copy-back.
            byte[]? data = (byte[]?)JNIEnv.GetArray(native_data, JniHandleOwnership.DoNotTransfer, typeof(byte));
            __this.OnTextMessageError(websocket!, cause!, data!);
            // Writes the managed bytes back into the Java array after the override; skipped when
            // the array is null.
            if (data is not null) JNIEnv.CopyArray(data, native_data);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.webrtc.websocket']/class[@name='CustomWebSocket']/method[@name='onTextMessageError' and count(parameter)=3 and parameter[1][@type='com.melnodex.onboarding.websocket.WebSocket'] and parameter[2][@type='com.melnodex.onboarding.websocket.WebSocketException'] and parameter[3][@type='byte[]']]"
        [Register("onTextMessageError", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketException;[B)V", "GetOnTextMessageError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_arrayBHandler")]
        public virtual unsafe void OnTextMessageError(global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.WebSocketException cause, byte[] data)
        {
            // Key for onTextMessageError. The last parameter is the byte[] of the text that
            // failed.
            const string __id = "onTextMessageError.(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketException;[B)V";
            IntPtr native_data = JNIEnv.NewArray(data);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                __args[0] = new JniArgumentValue(websocket is null ? IntPtr.Zero : ((global::Java.Lang.Object)websocket).Handle);
                __args[1] = new JniArgumentValue(cause is null ? IntPtr.Zero : ((global::Java.Lang.Throwable)cause).Handle);
                // The data array's local reference goes in the third slot, after the exception.
                __args[2] = new JniArgumentValue(native_data);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                // When data is non-null, Java's changes are copied back into it and the local
                // array is freed.
                if (data is not null)
                {
                    JNIEnv.CopyArray(native_data, data);
                    JNIEnv.DeleteLocalRef(native_data);
                }
                GC.KeepAlive(websocket);
                GC.KeepAlive(cause);
                GC.KeepAlive(data);
            }
        }

        /// <summary>
        /// Delegate for onThreadCreated, which passes a thread type and the Java thread object.
        /// </summary>
        static Delegate? cb_onThreadCreated_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_;
#pragma warning disable 0169
        static Delegate GetOnThreadCreated_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_Handler()
        {
            if (cb_onThreadCreated_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_ is null)
                cb_onThreadCreated_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLLL_V)n_OnThreadCreated_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_);
            return cb_onThreadCreated_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_;
        }

        /// <summary>
        /// Java-to-managed entry for onThreadCreated. The websocket, thread type and thread are
        /// each wrapped without taking ownership.
        /// </summary>
        static void n_OnThreadCreated_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_(IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_threadType, IntPtr native_thread)
        {
            global::Com.Melnodex.Onboarding.Webrtc.Websocket.CustomWebSocket? __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Websocket.CustomWebSocket>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Com.Melnodex.Onboarding.Websocket.WebSocket? websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket>(native_websocket, JniHandleOwnership.DoNotTransfer);
            // The thread type is a Java object, wrapped as ThreadType through the same registry
            // lookup as the other arguments.
            global::Com.Melnodex.Onboarding.Websocket.ThreadType? threadType = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.ThreadType>(native_threadType, JniHandleOwnership.DoNotTransfer);
            // The thread arrives as a Java.Lang.Thread wrapper around the Java thread object, not
            // as a managed System.Threading thread.
            global::Java.Lang.Thread? thread = global::Java.Lang.Object.GetObject<global::Java.Lang.Thread>(native_thread, JniHandleOwnership.DoNotTransfer);
            __this.OnThreadCreated(websocket!, threadType!, thread!);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.webrtc.websocket']/class[@name='CustomWebSocket']/method[@name='onThreadCreated' and count(parameter)=3 and parameter[1][@type='com.melnodex.onboarding.websocket.WebSocket'] and parameter[2][@type='com.melnodex.onboarding.websocket.ThreadType'] and parameter[3][@type='java.lang.Thread']]"
        [Register("onThreadCreated", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/ThreadType;Ljava/lang/Thread;)V", "GetOnThreadCreated_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_Handler")]
        public virtual unsafe void OnThreadCreated(global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.ThreadType threadType, global::Java.Lang.Thread thread)
        {
            // Key for onThreadCreated, with parameters WebSocket, ThreadType and Thread.
            const string __id = "onThreadCreated.(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/ThreadType;Ljava/lang/Thread;)V";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                __args[0] = new JniArgumentValue(websocket is null ? IntPtr.Zero : ((global::Java.Lang.Object)websocket).Handle);
                // The thread type is sent as an object handle; null becomes a zero handle.
                __args[1] = new JniArgumentValue(threadType is null ? IntPtr.Zero : ((global::Java.Lang.Object)threadType).Handle);
                // The thread wrapper's handle goes in the third slot.
                __args[2] = new JniArgumentValue(thread is null ? IntPtr.Zero : ((global::Java.Lang.Object)thread).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                // All three wrappers are kept reachable until the Java call returns.
                GC.KeepAlive(websocket);
                GC.KeepAlive(threadType);
                GC.KeepAlive(thread);
            }
        }

        /// <summary>
        /// Delegate for onThreadStarted, with the same argument shape as onThreadCreated.
        /// </summary>
        static Delegate? cb_onThreadStarted_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_;
#pragma warning disable 0169
        static Delegate GetOnThreadStarted_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_Handler()
        {
            if (cb_onThreadStarted_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_ is null)
                cb_onThreadStarted_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLLL_V)n_OnThreadStarted_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_);
            return cb_onThreadStarted_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_;
        }

        /// <summary>
        /// Java-to-managed entry for onThreadStarted. All three references are wrapped without
        /// taking ownership.
        /// </summary>
        static void n_OnThreadStarted_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_(IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_threadType, IntPtr native_thread)
        {
            global::Com.Melnodex.Onboarding.Webrtc.Websocket.CustomWebSocket? __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Websocket.CustomWebSocket>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Com.Melnodex.Onboarding.Websocket.WebSocket? websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket>(native_websocket, JniHandleOwnership.DoNotTransfer);
            global::Com.Melnodex.Onboarding.Websocket.ThreadType? threadType = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.ThreadType>(native_threadType, JniHandleOwnership.DoNotTransfer);
            global::Java.Lang.Thread? thread = global::Java.Lang.Object.GetObject<global::Java.Lang.Thread>(native_thread, JniHandleOwnership.DoNotTransfer);
            __this.OnThreadStarted(websocket!, threadType!, thread!);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.webrtc.websocket']/class[@name='CustomWebSocket']/method[@name='onThreadStarted' and count(parameter)=3 and parameter[1][@type='com.melnodex.onboarding.websocket.WebSocket'] and parameter[2][@type='com.melnodex.onboarding.websocket.ThreadType'] and parameter[3][@type='java.lang.Thread']]"
        [Register("onThreadStarted", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/ThreadType;Ljava/lang/Thread;)V", "GetOnThreadStarted_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_Handler")]
        public virtual unsafe void OnThreadStarted(global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.ThreadType threadType, global::Java.Lang.Thread thread)
        {
            // Key for onThreadStarted; only the name differs from onThreadCreated.
            const string __id = "onThreadStarted.(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/ThreadType;Ljava/lang/Thread;)V";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                __args[0] = new JniArgumentValue(websocket is null ? IntPtr.Zero : ((global::Java.Lang.Object)websocket).Handle);
                __args[1] = new JniArgumentValue(threadType is null ? IntPtr.Zero : ((global::Java.Lang.Object)threadType).Handle);
                __args[2] = new JniArgumentValue(thread is null ? IntPtr.Zero : ((global::Java.Lang.Object)thread).Handle);
                // From a managed subclass, this reaches the Java onThreadStarted non-virtually.
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                GC.KeepAlive(websocket);
                GC.KeepAlive(threadType);
                GC.KeepAlive(thread);
            }
        }

        /// <summary>
        /// Delegate for onThreadStopping, with the same argument shape as the other thread
        /// callbacks.
        /// </summary>
        static Delegate? cb_onThreadStopping_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_;
#pragma warning disable 0169
        static Delegate GetOnThreadStopping_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_Handler()
        {
            if (cb_onThreadStopping_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_ is null)
                cb_onThreadStopping_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLLL_V)n_OnThreadStopping_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_);
            return cb_onThreadStopping_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_;
        }

        /// <summary>
        /// Java-to-managed entry for onThreadStopping. All three references are wrapped before the
        /// override runs.
        /// </summary>
        static void n_OnThreadStopping_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_(IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_threadType, IntPtr native_thread)
        {
            global::Com.Melnodex.Onboarding.Webrtc.Websocket.CustomWebSocket? __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Websocket.CustomWebSocket>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Com.Melnodex.Onboarding.Websocket.WebSocket? websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket>(native_websocket, JniHandleOwnership.DoNotTransfer);
            global::Com.Melnodex.Onboarding.Websocket.ThreadType? threadType = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.ThreadType>(native_threadType, JniHandleOwnership.DoNotTransfer);
            global::Java.Lang.Thread? thread = global::Java.Lang.Object.GetObject<global::Java.Lang.Thread>(native_thread, JniHandleOwnership.DoNotTransfer);
            __this.OnThreadStopping(websocket!, threadType!, thread!);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.webrtc.websocket']/class[@name='CustomWebSocket']/method[@name='onThreadStopping' and count(parameter)=3 and parameter[1][@type='com.melnodex.onboarding.websocket.WebSocket'] and parameter[2][@type='com.melnodex.onboarding.websocket.ThreadType'] and parameter[3][@type='java.lang.Thread']]"
        [Register("onThreadStopping", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/ThreadType;Ljava/lang/Thread;)V", "GetOnThreadStopping_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_ThreadType_Ljava_lang_Thread_Handler")]
        public virtual unsafe void OnThreadStopping(global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.ThreadType threadType, global::Java.Lang.Thread thread)
        {
            // Key for onThreadStopping, with parameters WebSocket, ThreadType and Thread.
            const string __id = "onThreadStopping.(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/ThreadType;Ljava/lang/Thread;)V";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                __args[0] = new JniArgumentValue(websocket is null ? IntPtr.Zero : ((global::Java.Lang.Object)websocket).Handle);
                __args[1] = new JniArgumentValue(threadType is null ? IntPtr.Zero : ((global::Java.Lang.Object)threadType).Handle);
                __args[2] = new JniArgumentValue(thread is null ? IntPtr.Zero : ((global::Java.Lang.Object)thread).Handle);
                // From a managed subclass, this reaches the Java onThreadStopping non-virtually.
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                GC.KeepAlive(websocket);
                GC.KeepAlive(threadType);
                GC.KeepAlive(thread);
            }
        }

        /// <summary>
        /// Delegate for onUnexpectedError, which carries a WebSocketException.
        /// </summary>
        static Delegate? cb_onUnexpectedError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_;
#pragma warning disable 0169
        static Delegate GetOnUnexpectedError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Handler()
        {
            if (cb_onUnexpectedError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_ is null)
                cb_onUnexpectedError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLL_V)n_OnUnexpectedError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_);
            return cb_onUnexpectedError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_;
        }

        /// <summary>
        /// Java-to-managed entry for onUnexpectedError. The websocket and the exception are wrapped
        /// and passed to the override.
        /// </summary>
        static void n_OnUnexpectedError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_(IntPtr jnienv, IntPtr native__this, IntPtr native_websocket, IntPtr native_cause)
        {
            global::Com.Melnodex.Onboarding.Webrtc.Websocket.CustomWebSocket? __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Websocket.CustomWebSocket>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Com.Melnodex.Onboarding.Websocket.WebSocket? websocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket>(native_websocket, JniHandleOwnership.DoNotTransfer);
            global::Com.Melnodex.Onboarding.Websocket.WebSocketException? cause = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketException>(native_cause, JniHandleOwnership.DoNotTransfer);
            __this.OnUnexpectedError(websocket!, cause!);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.webrtc.websocket']/class[@name='CustomWebSocket']/method[@name='onUnexpectedError' and count(parameter)=2 and parameter[1][@type='com.melnodex.onboarding.websocket.WebSocket'] and parameter[2][@type='com.melnodex.onboarding.websocket.WebSocketException']]"
        [Register("onUnexpectedError", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketException;)V", "GetOnUnexpectedError_Lcom_melnodex_onboarding_websocket_WebSocket_Lcom_melnodex_onboarding_websocket_WebSocketException_Handler")]
        public virtual unsafe void OnUnexpectedError(global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.WebSocketException cause)
        {
            // Key for onUnexpectedError, with a WebSocket and a WebSocketException as parameters.
            const string __id = "onUnexpectedError.(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketException;)V";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(websocket is null ? IntPtr.Zero : ((global::Java.Lang.Object)websocket).Handle);
                // The exception is cast to Java.Lang.Throwable to read its handle; null is sent as
                // a zero handle.
                __args[1] = new JniArgumentValue(cause is null ? IntPtr.Zero : ((global::Java.Lang.Throwable)cause).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                GC.KeepAlive(websocket);
                GC.KeepAlive(cause);
            }
        }

        /// <summary>
        /// Delegate for the single-argument sendJson, which returns an int.
        /// </summary>
        static Delegate? cb_sendJson_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetSendJson_Ljava_lang_String_Handler()
        {
            if (cb_sendJson_Ljava_lang_String_ is null)
                cb_sendJson_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_I)n_SendJson_Ljava_lang_String_);
            return cb_sendJson_Ljava_lang_String_;
        }

        /// <summary>
        /// Java-to-managed entry for sendJson(String). It converts the method name to a managed
        /// string and returns the override's int straight to Java.
        /// </summary>
        static int n_SendJson_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_method)
        {
            global::Com.Melnodex.Onboarding.Webrtc.Websocket.CustomWebSocket? __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Websocket.CustomWebSocket>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string? method = JNIEnv.GetString(native_method, JniHandleOwnership.DoNotTransfer);
            // The int is a value type, so no reference has to be created for the return value.
            int __ret = __this.SendJson(method!);
            return __ret;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.webrtc.websocket']/class[@name='CustomWebSocket']/method[@name='sendJson' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register("sendJson", "(Ljava/lang/String;)I", "GetSendJson_Ljava_lang_String_Handler")]
        public virtual unsafe int SendJson(string? method)
        {
            // Key for sendJson(String). In "(Ljava/lang/String;)I", the single String parameter is
            // followed by "I" for an int result.
            const string __id = "sendJson.(Ljava/lang/String;)I";
            // Converts the method name to a Java string local reference before the try, so the
            // finally can free it.
            IntPtr native_method = JNIEnv.NewString(method);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_method);
                // InvokeVirtualInt32Method returns the Java int as a C# int; nothing here
                // interprets its value.
                var __rm = _members.InstanceMethods.InvokeVirtualInt32Method(__id, this, __args);
                return __rm;
            }
            finally
            {
                // Frees the temporary string even if the Java call threw. No KeepAlive is needed,
                // because no wrapper handle was borrowed.
                JNIEnv.DeleteLocalRef(native_method);
            }
        }

        /// <summary>
        /// Delegate for the sendJson overload that also takes a String-to-String map of parameters.
        /// </summary>
        static Delegate? cb_sendJson_Ljava_lang_String_Ljava_util_Map_;
#pragma warning disable 0169
        static Delegate GetSendJson_Ljava_lang_String_Ljava_util_Map_Handler()
        {
            if (cb_sendJson_Ljava_lang_String_Ljava_util_Map_ is null)
                cb_sendJson_Ljava_lang_String_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLL_I)n_SendJson_Ljava_lang_String_Ljava_util_Map_);
            return cb_sendJson_Ljava_lang_String_Ljava_util_Map_;
        }

        /// <summary>
        /// Java-to-managed entry for sendJson with parameters. The name is converted to a managed
        /// string and the Java map is wrapped as an IDictionary.
        /// </summary>
        static int n_SendJson_Ljava_lang_String_Ljava_util_Map_(IntPtr jnienv, IntPtr native__this, IntPtr native_method, IntPtr native__params)
        {
            global::Com.Melnodex.Onboarding.Webrtc.Websocket.CustomWebSocket? __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Websocket.CustomWebSocket>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string? method = JNIEnv.GetString(native_method, JniHandleOwnership.DoNotTransfer);
            // The map is exposed through JavaDictionary without taking ownership of the incoming
            // reference.
            IDictionary<string, string>? @params = global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle(native__params, JniHandleOwnership.DoNotTransfer);
            // Unlike most callbacks here, the dictionary is passed without !, because the override
            // declares it as nullable.
            int __ret = __this.SendJson(method!, @params);
            return __ret;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.webrtc.websocket']/class[@name='CustomWebSocket']/method[@name='sendJson' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.Map&lt;java.lang.String, java.lang.String&gt;']]"
        [Register("sendJson", "(Ljava/lang/String;Ljava/util/Map;)I", "GetSendJson_Ljava_lang_String_Ljava_util_Map_Handler")]
        public virtual unsafe int SendJson(string? method, global::System.Collections.Generic.IDictionary<string, string>? @params)
        {
            // Key for sendJson(String, Map). "Ljava/util/Map;" is the erased map type in the
            // signature.
            const string __id = "sendJson.(Ljava/lang/String;Ljava/util/Map;)I";
            IntPtr native_method = JNIEnv.NewString(method);
            // Produces a Java Map local reference for the parameters before the try, so the
            // finally can release it.
            IntPtr native__params = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle(@params);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(native_method);
                __args[1] = new JniArgumentValue(native__params);
                // Returns the Java int result unchanged.
                var __rm = _members.InstanceMethods.InvokeVirtualInt32Method(__id, this, __args);
                return __rm;
            }
            finally
            {
                // The string and map local references are both freed on every path, including when
                // the call throws.
                JNIEnv.DeleteLocalRef(native_method);
                JNIEnv.DeleteLocalRef(native__params);
                // Keeps the managed dictionary reachable until Java has finished with its map
                // handle.
                GC.KeepAlive(@params);
            }
        }

        /// <summary>
        /// Delegate for setWebsocketCancelled, which takes a single boolean.
        /// </summary>
        static Delegate? cb_setWebsocketCancelled_Z;
#pragma warning disable 0169
        static Delegate GetSetWebsocketCancelled_ZHandler()
        {
            if (cb_setWebsocketCancelled_Z is null)
                cb_setWebsocketCancelled_Z = JNINativeWrapper.CreateDelegate((_JniMarshal_PPZ_V)n_SetWebsocketCancelled_Z);
            return cb_setWebsocketCancelled_Z;
        }

        /// <summary>
        /// Java-to-managed entry for setWebsocketCancelled. The bool arrives by value and is passed
        /// straight to the override.
        /// </summary>
        static void n_SetWebsocketCancelled_Z(IntPtr jnienv, IntPtr native__this, bool websocketCancelled)
        {
            global::Com.Melnodex.Onboarding.Webrtc.Websocket.CustomWebSocket? __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Websocket.CustomWebSocket>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.SetWebsocketCancelled(websocketCancelled);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.webrtc.websocket']/class[@name='CustomWebSocket']/method[@name='setWebsocketCancelled' and count(parameter)=1 and parameter[1][@type='boolean']]"
        [Register("setWebsocketCancelled", "(Z)V", "GetSetWebsocketCancelled_ZHandler")]
        public virtual unsafe void SetWebsocketCancelled(bool websocketCancelled)
        {
            // Key for setWebsocketCancelled. "(Z)V" means one boolean parameter and a void result.
            const string __id = "setWebsocketCancelled.(Z)V";
            // One slot holds the flag. A value type needs no reference, so there is no try/finally
            // to release anything.
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(websocketCancelled);
            // The flag is stored only on the Java side; this class keeps no managed copy of it.
            _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
        }

        /// <summary>
        /// Delegate for the Object[] doInBackground that AsyncTask declares, as opposed to the
        /// typed VideoSelfieActivity[] overload registered above.
        /// </summary>
        static Delegate? cb_doInBackground_arrayLjava_lang_Object_;
#pragma warning disable 0169
        static Delegate GetDoInBackground_arrayLjava_lang_Object_Handler()
        {
            if (cb_doInBackground_arrayLjava_lang_Object_ is null)
                cb_doInBackground_arrayLjava_lang_Object_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_L)n_DoInBackground_arrayLjava_lang_Object_);
            return cb_doInBackground_arrayLjava_lang_Object_;
        }

        /// <summary>
        /// Java-to-managed entry for the AsyncTask form. It copies the Java Object[] into a managed
        /// array, runs the override, and writes the elements back.
        /// </summary>
        static IntPtr n_DoInBackground_arrayLjava_lang_Object_(IntPtr jnienv, IntPtr native__this, IntPtr native__params)
        {
            global::Com.Melnodex.Onboarding.Webrtc.Websocket.CustomWebSocket? __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Websocket.CustomWebSocket>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Elements are wrapped as plain Java.Lang.Object, so an override must cast them to use
            // their specific types.
            global::Java.Lang.Object?[]? @params = (global::Java.Lang.Object?[]?)JNIEnv.GetArray(native__params, JniHandleOwnership.DoNotTransfer, typeof(global::Java.Lang.Object));
            // The returned object becomes a new local reference for Java, and a null result stays
            // null.
            var __ret = JNIEnv.ToLocalJniHandle(__this.DoInBackground(@params!));
            if (@params is not null) JNIEnv.CopyArray(@params, native__params);
            return __ret;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.webrtc.websocket']/class[@name='CustomWebSocket']/method[@name='doInBackground' and count(parameter)=1 and parameter[1][@type='java.lang.Object...']]"
        [Register("doInBackground", "([Ljava/lang/Object;)Ljava/lang/Object;", "GetDoInBackground_arrayLjava_lang_Object_Handler")]
        protected override unsafe global::Java.Lang.Object? DoInBackground(params global::Java.Lang.Object?[]? @params)
        {
            // Key for the AsyncTask signature. It takes Object[] and returns Object, so it
            // resolves to a different Java method than the typed overload.
            const string __id = "doInBackground.([Ljava/lang/Object;)Ljava/lang/Object;";
            // Builds the Java Object[] before the try, so the finally can copy elements back and
            // free it.
            IntPtr native__params = JNIEnv.NewArray(@params);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native__params);
                // A direct synchronous JNI call on the current thread; calling it from managed
                // code does not schedule any background work.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
                // Takes over the returned local reference and gives back the managed wrapper for
                // the result object.
                return global::Java.Lang.Object.GetObject<global::Java.Lang.Object>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // The copy-back and the deletion of the Java array are skipped when @params is
                // null.
                if (@params is not null)
                {
                    JNIEnv.CopyArray(native__params, @params);
                    JNIEnv.DeleteLocalRef(native__params);
                }
                GC.KeepAlive(@params);
            }
        }

        /// <summary>
        /// Delegate for onTextMessageBytes, whose parameters are named p0 and p1.
        /// </summary>
        static Delegate? cb_onTextMessageBytes_Lcom_melnodex_onboarding_websocket_WebSocket_arrayB;
#pragma warning disable 0169
        static Delegate GetOnTextMessageBytes_Lcom_melnodex_onboarding_websocket_WebSocket_arrayBHandler()
        {
            if (cb_onTextMessageBytes_Lcom_melnodex_onboarding_websocket_WebSocket_arrayB is null)
                cb_onTextMessageBytes_Lcom_melnodex_onboarding_websocket_WebSocket_arrayB = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLL_V)n_OnTextMessageBytes_Lcom_melnodex_onboarding_websocket_WebSocket_arrayB);
            return cb_onTextMessageBytes_Lcom_melnodex_onboarding_websocket_WebSocket_arrayB;
        }

        /// <summary>
        /// Java-to-managed entry for onTextMessageBytes. p0 is wrapped as the websocket and p1 is
        /// copied into a managed byte array.
        /// </summary>
        static void n_OnTextMessageBytes_Lcom_melnodex_onboarding_websocket_WebSocket_arrayB(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            global::Com.Melnodex.Onboarding.Webrtc.Websocket.CustomWebSocket? __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Websocket.CustomWebSocket>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Com.Melnodex.Onboarding.Websocket.WebSocket? p0 = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket>(native_p0, JniHandleOwnership.DoNotTransfer);
            byte[]? p1 = (byte[]?)JNIEnv.GetArray(native_p1, JniHandleOwnership.DoNotTransfer, typeof(byte));
            // After the override returns, any edits to p1 are written back into the Java array.
            __this.OnTextMessageBytes(p0!, p1!);
            if (p1 is not null) JNIEnv.CopyArray(p1, native_p1);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.webrtc.websocket']/class[@name='CustomWebSocket']/method[@name='onTextMessageBytes' and count(parameter)=2 and parameter[1][@type='com.melnodex.onboarding.websocket.WebSocket'] and parameter[2][@type='byte[]']]"
        [Register("onTextMessageBytes", "(Lcom/melnodex/onboarding/websocket/WebSocket;[B)V", "GetOnTextMessageBytes_Lcom_melnodex_onboarding_websocket_WebSocket_arrayBHandler")]
        public virtual unsafe void OnTextMessageBytes(global::Com.Melnodex.Onboarding.Websocket.WebSocket p0, byte[] p1)
        {
            // Key for onTextMessageBytes. It is a separate Java method from the byte[]
            // onTextMessage overload even though the parameter types are the same.
            const string __id = "onTextMessageBytes.(Lcom/melnodex/onboarding/websocket/WebSocket;[B)V";
            IntPtr native_p1 = JNIEnv.NewArray(p1);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(p0 is null ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
                __args[1] = new JniArgumentValue(native_p1);
                // From a managed subclass, this reaches the Java onTextMessageBytes non-virtually.
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                // The copy-back and the freeing of the local array happen only when p1 is
                // non-null.
                if (p1 is not null)
                {
                    JNIEnv.CopyArray(native_p1, p1);
                    JNIEnv.DeleteLocalRef(native_p1);
                }
                GC.KeepAlive(p0);
                GC.KeepAlive(p1);
            }
        }

        /// <summary>
        /// Delegate for onTextMessageString, whose parameters are named p0 and p1.
        /// </summary>
        static Delegate? cb_onTextMessageString_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetOnTextMessageString_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_lang_String_Handler()
        {
            if (cb_onTextMessageString_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_lang_String_ is null)
                cb_onTextMessageString_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLL_V)n_OnTextMessageString_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_lang_String_);
            return cb_onTextMessageString_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_lang_String_;
        }

        /// <summary>
        /// Java-to-managed entry for onTextMessageString. p0 is wrapped as the websocket and p1 is
        /// converted to a managed string.
        /// </summary>
        static void n_OnTextMessageString_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            global::Com.Melnodex.Onboarding.Webrtc.Websocket.CustomWebSocket? __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Websocket.CustomWebSocket>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Com.Melnodex.Onboarding.Websocket.WebSocket? p0 = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket>(native_p0, JniHandleOwnership.DoNotTransfer);
            string? p1 = JNIEnv.GetString(native_p1, JniHandleOwnership.DoNotTransfer);
            // Nothing is copied back, because the managed string cannot change the Java one.
            __this.OnTextMessageString(p0!, p1!);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.webrtc.websocket']/class[@name='CustomWebSocket']/method[@name='onTextMessageString' and count(parameter)=2 and parameter[1][@type='com.melnodex.onboarding.websocket.WebSocket'] and parameter[2][@type='java.lang.String']]"
        [Register("onTextMessageString", "(Lcom/melnodex/onboarding/websocket/WebSocket;Ljava/lang/String;)V", "GetOnTextMessageString_Lcom_melnodex_onboarding_websocket_WebSocket_Ljava_lang_String_Handler")]
        public virtual unsafe void OnTextMessageString(global::Com.Melnodex.Onboarding.Websocket.WebSocket p0, string? p1)
        {
            // Key for onTextMessageString, with the same parameter types as the String
            // onTextMessage but a different method name.
            const string __id = "onTextMessageString.(Lcom/melnodex/onboarding/websocket/WebSocket;Ljava/lang/String;)V";
            IntPtr native_p1 = JNIEnv.NewString(p1);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(p0 is null ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
                __args[1] = new JniArgumentValue(native_p1);
                // From a managed subclass, this reaches the Java onTextMessageString
                // non-virtually.
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                // Frees the temporary Java string; only p0 needs keeping alive, because the text
                // was sent as its own new reference.
                JNIEnv.DeleteLocalRef(native_p1);
                GC.KeepAlive(p0);
            }
        }
    }
}
