/*
 * Exposes a Java video-selfie onboarding activity to managed code: each property and method
 * forwards through JNI to the Java member named in its Register attribute, looked up through the
 * shared peer-member table in _members. Calls pass through a few private helpers. Ref turns
 * wrappers into raw handles, InvokeAbstract dispatches virtually, InvokeNonvirtual calls this
 * class's own Java implementation, and the Get/Set helpers read and write Java-side state.
 * Arguments that need a temporary Java object, such as strings, byte arrays and lists, are created
 * as local references before the call and released in a finally block afterwards. GC.KeepAlive
 * holds the managed wrappers until each call returns. Apart from the static member tables, the
 * wrappers keep no state of their own, so every property read goes back to the Java instance, and
 * two nested wrappers bind the Java Companion and WhenMappings classes in the same way.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Android.OS;
using Android.Widget;
using Java.Interop;
using Com.Melnodex.Onboarding.Commons.Presenter;
using Com.Melnodex.Onboarding.Commons.View;
using Com.Melnodex.Onboarding.Commons.View.Fragments;
using Com.Melnodex.Onboarding.Websocket;

namespace Com.Melnodex.Onboarding.Facial.View
{
    /// <summary>
    /// Binds to an existing Java class at this JNI path. DoNotGenerateAcw tells the Xamarin.Android
    /// build not to produce a Java wrapper for this type, so the Java class itself must be present
    /// in the app. The listed interfaces let this object be passed wherever those listener types
    /// are expected, and each interface method forwards to the Java implementation.
    /// </summary>
    [Register("com/melnodex/onboarding/facial/view/VideoSelfieActivity", DoNotGenerateAcw = true)]
    public sealed class VideoSelfieActivity : ObBaseActivity, Android.Views.View.IOnClickListener, ObTimerTask.ITimerTaskListener, HelpFragment.IOnVisibleListener, Com.Melnodex.Onboarding.Webrtc.Websocket.ICustomListenerActions, Com.Melnodex.Onboarding.Webrtc.Websocket.IEventManager
    {
        /// <summary>
        /// Exposed under the Java field name FACIAL_DATA_OBJECT. Because it is a C# const, its
        /// value is copied into every call site, so callers must be rebuilt if it changes.
        /// </summary>
        [Register("FACIAL_DATA_OBJECT")]
        public const string FacialDataObject = "facial_data_object";

        /// <summary>
        /// Resolves the Java class once and caches method IDs keyed by "name.signature" strings
        /// such as "isFinish.()Z". Every helper below goes through this table, so a typo in a key
        /// string is only caught at run time, when that member is first looked up.
        /// </summary>
        private static readonly JniPeerMembers _members = new XAPeerMembers("com/melnodex/onboarding/facial/view/VideoSelfieActivity", typeof(VideoSelfieActivity));

        /// <summary>
        /// Raw JNI class handle for other binding code in this assembly that needs the Java class
        /// reference.
        /// </summary>
        internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

        /// <summary>
        /// Points the runtime base class at this type's member table rather than the base
        /// activity's table, so method lookups search this Java class.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers => _members;

        /// <summary>
        /// Tells the Java.Lang.Object runtime which Java class this binding starts at, for deciding
        /// how base-class calls are dispatched.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        /// <summary>
        /// Because the class is sealed, the runtime type of any instance is always this managed
        /// peer type.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override Type ThresholdType => _members.ManagedPeerType;

        /// <summary>
        /// Used by the runtime to wrap a Java instance that already exists. transfer says whether
        /// the wrapper takes over the passed reference or leaves it with the caller.
        /// </summary>
        internal VideoSelfieActivity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Creates a new Java instance from managed code through the Java no-argument constructor.
        /// </summary>
        [Register(".ctor", "()V", "")]
        public unsafe VideoSelfieActivity() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // The base call may already have bound a handle, for example when Java created the
            // object and the runtime is activating its managed peer. In that case a second Java
            // object must not be created.
            if (Handle != IntPtr.Zero)
                return;
            // Creation runs in two phases. StartCreateInstance allocates the object, SetHandle
            // binds this wrapper to it and takes ownership of the local reference, and
            // FinishCreateInstance then runs the Java ()V constructor, so the wrapper is already
            // bound when the constructor runs.
            JniObjectReference reference = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
            SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("()V", this, null);
        }

        /// <summary>
        /// Turns a managed wrapper into a JNI argument, with null mapped to a zero handle that Java
        /// sees as null. It does not keep value alive; callers invoke GC.KeepAlive after the JNI
        /// call for that.
        /// </summary>
        private static JniArgumentValue Ref(IJavaObject value)
        {
            return new JniArgumentValue(value == null ? IntPtr.Zero : value.Handle);
        }

        /// <summary>
        /// Resolves the method on the Java object's runtime class, so any override runs. The
        /// argument array is pinned for the call. For a no-argument call such as
        /// InvokeAbstract("onShow.()V"), the params array is empty, fixed yields a null pointer,
        /// and no arguments are read.
        /// </summary>
        private unsafe void InvokeAbstract(string id, params JniArgumentValue[] args)
        {
            fixed (JniArgumentValue* ptr = args)
                _members.InstanceMethods.InvokeAbstractVoidMethod(id, this, ptr);
        }

        /// <summary>
        /// Calls exactly the implementation declared on this Java class and skips any override in a
        /// Java subclass. It backs the property accessors and the activity's own action methods.
        /// Pinning works as in InvokeAbstract.
        /// </summary>
        private unsafe void InvokeNonvirtual(string id, params JniArgumentValue[] args)
        {
            fixed (JniArgumentValue* ptr = args)
                _members.InstanceMethods.InvokeNonvirtualVoidMethod(id, this, ptr);
        }

        /// <summary>
        /// Calls a Java method whose last parameter is a byte array. leading holds the earlier
        /// arguments in signature order, and the array handle is appended at the end, so the order
        /// must match the signature. Example: OnTextMessageError passes websocket and cause as
        /// leading (length 2), which gives a three-slot array with the byte array handle in slot 2.
        /// </summary>
        private void InvokeAbstractWithBytes(string id, byte[] data, params JniArgumentValue[] leading)
        {
            // Copies the managed bytes into a new Java byte array, held as a local reference.
            IntPtr array = JNIEnv.NewArray(data);
            try
            {
                var args = new JniArgumentValue[leading.Length + 1];
                leading.CopyTo(args, 0);
                args[leading.Length] = new JniArgumentValue(array);
                InvokeAbstract(id, args);
            }
            finally
            {
                // Runs even if the call throws. Java's possibly changed bytes are copied back into
                // data, then the local reference is released. When data is null, neither step
                // happens.
                if (data != null)
                {
                    JNIEnv.CopyArray(array, data);
                    JNIEnv.DeleteLocalRef(array);
                }
            }
        }

        /// <summary>
        /// Calls a no-argument boolean getter on this class's own implementation. null is passed
        /// because there are no parameters to pin.
        /// </summary>
        private unsafe bool GetBoolean(string id)
        {
            return _members.InstanceMethods.InvokeNonvirtualBooleanMethod(id, this, null);
        }

        /// <summary>
        /// Same pattern as GetBoolean, for getters whose signature ends in ()I.
        /// </summary>
        private unsafe int GetInt32(string id)
        {
            return _members.InstanceMethods.InvokeNonvirtualInt32Method(id, this, null);
        }

        /// <summary>
        /// Calls an object-returning getter and wraps the result. TransferLocalRef hands the
        /// returned local reference to GetObject so it is released and not leaked. If a managed
        /// wrapper for that Java object already exists, GetObject returns that wrapper.
        /// </summary>
        private unsafe T GetJavaObject<T>(string id) where T : class, IJavaObject
        {
            return Java.Lang.Object.GetObject<T>(_members.InstanceMethods.InvokeNonvirtualObjectMethod(id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Passes value's handle to a one-argument setter. KeepAlive after the call stops the
        /// wrapper from being collected, and its handle released, while Java is still using the raw
        /// handle.
        /// </summary>
        private void SetJavaObject(string id, IJavaObject value)
        {
            InvokeNonvirtual(id, Ref(value));
            GC.KeepAlive(value);
        }

        /// <summary>
        /// Hides the inherited member named Finish, so on a reference typed as VideoSelfieActivity,
        /// Finish means this Java-side boolean. The inherited member is reached only through a
        /// base-typed reference or through base inside the class.
        /// </summary>
        public new bool Finish
        {
            [Register("isFinish", "()Z", "")]
            get => GetBoolean("isFinish.()Z");
            [Register("setFinish", "(Z)V", "")]
            set => InvokeNonvirtual("setFinish.(Z)V", new JniArgumentValue(value));
        }

        /// <summary>
        /// Each access reads or writes the Java-side flag directly; nothing is cached here, so two
        /// reads can differ if Java changes the flag in between.
        /// </summary>
        public bool PermissionCameraEnable
        {
            [Register("isPermissionCameraEnable", "()Z", "")]
            get => GetBoolean("isPermissionCameraEnable.()Z");
            [Register("setPermissionCameraEnable", "(Z)V", "")]
            set => InvokeNonvirtual("setPermissionCameraEnable.(Z)V", new JniArgumentValue(value));
        }

        /// <summary>
        /// Same pattern as PermissionCameraEnable, backed by its own Java getter and setter.
        /// </summary>
        public bool PermissionAudioEnable
        {
            [Register("isPermissionAudioEnable", "()Z", "")]
            get => GetBoolean("isPermissionAudioEnable.()Z");
            [Register("setPermissionAudioEnable", "(Z)V", "")]
            set => InvokeNonvirtual("setPermissionAudioEnable.(Z)V", new JniArgumentValue(value));
        }

        /// <summary>
        /// Views are held on the Java object. Reading returns a wrapper for the Java view, and
        /// assigning null clears it, because Ref maps null to a zero handle.
        /// </summary>
        public ImageView ImCard
        {
            [Register("getImCard", "()Landroid/widget/ImageView;", "")]
            get => GetJavaObject<ImageView>("getImCard.()Landroid/widget/ImageView;");
            [Register("setImCard", "(Landroid/widget/ImageView;)V", "")]
            set => SetJavaObject("setImCard.(Landroid/widget/ImageView;)V", value);
        }

        public ImageView ImBorderColor
        {
            [Register("getImBorderColor", "()Landroid/widget/ImageView;", "")]
            get => GetJavaObject<ImageView>("getImBorderColor.()Landroid/widget/ImageView;");
            [Register("setImBorderColor", "(Landroid/widget/ImageView;)V", "")]
            set => SetJavaObject("setImBorderColor.(Landroid/widget/ImageView;)V", value);
        }

        /// <summary>
        /// The getter's return type in the key string (RelativeLayout) must match the Java
        /// signature exactly, or the method lookup fails.
        /// </summary>
        public RelativeLayout RvImage
        {
            [Register("getRvImage", "()Landroid/widget/RelativeLayout;", "")]
            get => GetJavaObject<RelativeLayout>("getRvImage.()Landroid/widget/RelativeLayout;");
            [Register("setRvImage", "(Landroid/widget/RelativeLayout;)V", "")]
            set => SetJavaObject("setRvImage.(Landroid/widget/RelativeLayout;)V", value);
        }

        public int CountStartRec
        {
            [Register("getCountStartRec", "()I", "")]
            get => GetInt32("getCountStartRec.()I");
            [Register("setCountStartRec", "(I)V", "")]
            set => InvokeNonvirtual("setCountStartRec.(I)V", new JniArgumentValue(value));
        }

        /// <summary>
        /// Marshalled by value. Each read builds a new .NET string from the Java string, so the
        /// returned string is a copy that cannot change the Java value.
        /// </summary>
        public unsafe string PicPath
        {
            // GetString takes over the returned local reference and converts it. A Java null comes
            // back as null.
            [Register("getPicPath", "()Ljava/lang/String;", "")]
            get => JNIEnv.GetString(_members.InstanceMethods.InvokeNonvirtualObjectMethod("getPicPath.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            [Register("setPicPath", "(Ljava/lang/String;)V", "")]
            set
            {
                // Creates a Java copy of value as a local reference. The finally block releases
                // it, so repeated sets do not fill the JNI local reference table.
                IntPtr text = JNIEnv.NewString(value);
                try
                {
                    InvokeNonvirtual("setPicPath.(Ljava/lang/String;)V", new JniArgumentValue(text));
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(text);
                }
            }
        }

        /// <summary>
        /// The timer lives on the Java object. The getter returns a wrapper for whatever timer is
        /// currently stored there.
        /// </summary>
        public CountDownTimer CTimer
        {
            [Register("getCTimer", "()Landroid/os/CountDownTimer;", "")]
            get => GetJavaObject<CountDownTimer>("getCTimer.()Landroid/os/CountDownTimer;");
            [Register("setCTimer", "(Landroid/os/CountDownTimer;)V", "")]
            set => SetJavaObject("setCTimer.(Landroid/os/CountDownTimer;)V", value);
        }

        /// <summary>
        /// This flag uses a get-prefixed Java getter, unlike the is-prefixed flags around it. The
        /// key string must use the exact Java name.
        /// </summary>
        public bool InitVideoPermissions
        {
            [Register("getInitVideoPermissions", "()Z", "")]
            get => GetBoolean("getInitVideoPermissions.()Z");
            [Register("setInitVideoPermissions", "(Z)V", "")]
            set => InvokeNonvirtual("setInitVideoPermissions.(Z)V", new JniArgumentValue(value));
        }

        /// <summary>
        /// Same boolean pattern as the other flags; reads and writes go straight to the Java field
        /// accessors.
        /// </summary>
        public bool ErrorJoin
        {
            [Register("isErrorJoin", "()Z", "")]
            get => GetBoolean("isErrorJoin.()Z");
            [Register("setErrorJoin", "(Z)V", "")]
            set => InvokeNonvirtual("setErrorJoin.(Z)V", new JniArgumentValue(value));
        }

        /// <summary>
        /// The runnable is held on the Java side. The getter exposes it through the IRunnable
        /// interface wrapper, not as a concrete class.
        /// </summary>
        public Java.Lang.IRunnable MyRunnableStopService
        {
            [Register("getMyRunnableStopService", "()Ljava/lang/Runnable;", "")]
            get => GetJavaObject<Java.Lang.IRunnable>("getMyRunnableStopService.()Ljava/lang/Runnable;");
            [Register("setMyRunnableStopService", "(Ljava/lang/Runnable;)V", "")]
            set => SetJavaObject("setMyRunnableStopService.(Ljava/lang/Runnable;)V", value);
        }

        /// <summary>
        /// Same boolean pattern as the other flags.
        /// </summary>
        public bool ServiceStart
        {
            [Register("isServiceStart", "()Z", "")]
            get => GetBoolean("isServiceStart.()Z");
            [Register("setServiceStart", "(Z)V", "")]
            set => InvokeNonvirtual("setServiceStart.(Z)V", new JniArgumentValue(value));
        }

        /// <summary>
        /// Forwards the countdown value as a Java int to this class's own implementation.
        /// </summary>
        [Register("countDownTimerFace", "(I)V", "")]
        public void CountDownTimerFace(int countdown)
        {
            InvokeNonvirtual("countDownTimerFace.(I)V", new JniArgumentValue(countdown));
        }

        /// <summary>
        /// Sent through InvokeAbstract like the other JSON event handlers, so the Java object's
        /// runtime implementation handles it. params travels as a handle and is kept alive until
        /// the call returns.
        /// </summary>
        [Register("filterEventDispatched", "(Lorg/json/JSONObject;)V", "")]
        public void FilterEventDispatched(Org.Json.JSONObject @params)
        {
            InvokeAbstract("filterEventDispatched.(Lorg/json/JSONObject;)V", Ref(@params));
            GC.KeepAlive(@params);
        }

        /// <summary>
        /// No-argument action on this class's own implementation. The empty params array becomes a
        /// null argument pointer.
        /// </summary>
        [Register("finishService", "()V", "")]
        public void FinishService()
        {
            InvokeNonvirtual("finishService.()V");
        }

        [Register("forceLeave", "(I)V", "")]
        public void ForceLeave(int num)
        {
            InvokeNonvirtual("forceLeave.(I)V", new JniArgumentValue(num));
        }

        /// <summary>
        /// Two reference arguments, passed in signature order: the WebSocket first, then the
        /// Throwable.
        /// </summary>
        [Register("handleCallbackError", "(Lcom/melnodex/onboarding/websocket/WebSocket;Ljava/lang/Throwable;)V", "")]
        public void HandleCallbackError(WebSocket websocket, Java.Lang.Throwable cause)
        {
            InvokeAbstract("handleCallbackError.(Lcom/melnodex/onboarding/websocket/WebSocket;Ljava/lang/Throwable;)V", Ref(websocket), Ref(cause));
            GC.KeepAlive(websocket);
            GC.KeepAlive(cause);
        }

        [Register("iceCandidateEvent", "(Lorg/json/JSONObject;)V", "")]
        public void IceCandidateEvent(Org.Json.JSONObject @params)
        {
            InvokeAbstract("iceCandidateEvent.(Lorg/json/JSONObject;)V", Ref(@params));
            GC.KeepAlive(@params);
        }

        /// <summary>
        /// num is passed as a Java int. This method does no range checking, so any check happens on
        /// the Java side, if at all.
        /// </summary>
        [Register("initView", "(I)V", "")]
        public void InitView(int num)
        {
            InvokeNonvirtual("initView.(I)V", new JniArgumentValue(num));
        }

        [Register("joinButtonPressed", "()V", "")]
        public void JoinButtonPressed()
        {
            InvokeNonvirtual("joinButtonPressed.()V");
        }

        [Register("leaveButtonPressed", "(I)V", "")]
        public void LeaveButtonPressed(int num)
        {
            InvokeNonvirtual("leaveButtonPressed.(I)V", new JniArgumentValue(num));
        }

        [Register("mediaError", "(Lorg/json/JSONObject;)V", "")]
        public void MediaError(Org.Json.JSONObject @params)
        {
            InvokeAbstract("mediaError.(Lorg/json/JSONObject;)V", Ref(@params));
            GC.KeepAlive(@params);
        }

        /// <summary>
        /// Frame callbacks like this one pass the socket and the frame as two handles in signature
        /// order, and keep both wrappers alive until Java returns.
        /// </summary>
        [Register("onBinaryFrame", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V", "")]
        public void OnBinaryFrame(WebSocket websocket, WebSocketFrame frame)
        {
            InvokeAbstract("onBinaryFrame.(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V", Ref(websocket), Ref(frame));
            GC.KeepAlive(websocket);
            GC.KeepAlive(frame);
        }

        [Register("onBinaryMessage", "(Lcom/melnodex/onboarding/websocket/WebSocket;[B)V", "")]
        public void OnBinaryMessage(WebSocket websocket, byte[] binary)
        {
            // Uses websocket as the only leading argument, giving the signature's (WebSocket,
            // byte[]) order. Any change Java makes to the bytes is visible in binary afterwards.
            InvokeAbstractWithBytes("onBinaryMessage.(Lcom/melnodex/onboarding/websocket/WebSocket;[B)V", binary, Ref(websocket));
            GC.KeepAlive(websocket);
            GC.KeepAlive(binary);
        }

        /// <summary>
        /// Implements View.IOnClickListener. The clicked view is passed as a handle, so any Java
        /// override of onClick runs.
        /// </summary>
        [Register("onClick", "(Landroid/view/View;)V", "")]
        public void OnClick(Android.Views.View v)
        {
            InvokeAbstract("onClick.(Landroid/view/View;)V", Ref(v));
            GC.KeepAlive(v);
        }

        [Register("onCloseFrame", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V", "")]
        public void OnCloseFrame(WebSocket websocket, WebSocketFrame frame)
        {
            InvokeAbstract("onCloseFrame.(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V", Ref(websocket), Ref(frame));
            GC.KeepAlive(websocket);
            GC.KeepAlive(frame);
        }

        [Register("onConnectError", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketException;)V", "")]
        public void OnConnectError(WebSocket websocket, WebSocketException cause)
        {
            InvokeAbstract("onConnectError.(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketException;)V", Ref(websocket), Ref(cause));
            GC.KeepAlive(websocket);
            GC.KeepAlive(cause);
        }

        [Register("onContinuationFrame", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V", "")]
        public void OnContinuationFrame(WebSocket websocket, WebSocketFrame frame)
        {
            InvokeAbstract("onContinuationFrame.(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V", Ref(websocket), Ref(frame));
            GC.KeepAlive(websocket);
            GC.KeepAlive(frame);
        }

        /// <summary>
        /// Forwards to the Java onCreate with the saved-state bundle. A null icicle reaches Java as
        /// null.
        /// </summary>
        [Register("onCreate", "(Landroid/os/Bundle;)V", "")]
        public void OnCreate(Bundle icicle)
        {
            InvokeAbstract("onCreate.(Landroid/os/Bundle;)V", Ref(icicle));
            GC.KeepAlive(icicle);
        }

        /// <summary>
        /// Takes no arguments and uses non-virtual dispatch. It is a different Java method from
        /// onDisconnected below, which carries socket details.
        /// </summary>
        [Register("onDisconnect", "()V", "")]
        public void OnDisconnect()
        {
            InvokeNonvirtual("onDisconnect.()V");
        }

        [Register("onDisconnected", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketFrame;Lcom/melnodex/onboarding/websocket/WebSocketFrame;Z)V", "")]
        public void OnDisconnected(WebSocket websocket, WebSocketFrame serverCloseFrame, WebSocketFrame clientCloseFrame, bool closedByServer)
        {
            // Four arguments in signature order: the socket, the server and client close frames
            // (either may be null), and closedByServer as a Java boolean matching the final Z.
            InvokeAbstract("onDisconnected.(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketFrame;Lcom/melnodex/onboarding/websocket/WebSocketFrame;Z)V", Ref(websocket), Ref(serverCloseFrame), Ref(clientCloseFrame), new JniArgumentValue(closedByServer));
            GC.KeepAlive(websocket);
            GC.KeepAlive(serverCloseFrame);
            GC.KeepAlive(clientCloseFrame);
        }

        [Register("onDismiss", "()V", "")]
        public void OnDismiss()
        {
            // No-argument callback dispatched virtually with an empty argument list.
            InvokeAbstract("onDismiss.()V");
        }

        [Register("onError", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketException;)V", "")]
        public void OnError(WebSocket websocket, WebSocketException cause)
        {
            InvokeAbstract("onError.(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketException;)V", Ref(websocket), Ref(cause));
            GC.KeepAlive(websocket);
            GC.KeepAlive(cause);
        }

        /// <summary>
        /// No-argument callback, dispatched virtually like onShow and onDismiss.
        /// </summary>
        [Register("onExpired", "()V", "")]
        public void OnExpired()
        {
            InvokeAbstract("onExpired.()V");
        }

        [Register("onFrame", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V", "")]
        public void OnFrame(WebSocket websocket, WebSocketFrame frame)
        {
            InvokeAbstract("onFrame.(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V", Ref(websocket), Ref(frame));
            GC.KeepAlive(websocket);
            GC.KeepAlive(frame);
        }

        [Register("onFrameError", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketException;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V", "")]
        public void OnFrameError(WebSocket websocket, WebSocketException cause, WebSocketFrame frame)
        {
            // Three handles in signature order: socket, exception, then the frame that failed.
            InvokeAbstract("onFrameError.(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketException;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V", Ref(websocket), Ref(cause), Ref(frame));
            GC.KeepAlive(websocket);
            GC.KeepAlive(cause);
            GC.KeepAlive(frame);
        }

        [Register("onFrameSent", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V", "")]
        public void OnFrameSent(WebSocket websocket, WebSocketFrame frame)
        {
            InvokeAbstract("onFrameSent.(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V", Ref(websocket), Ref(frame));
            GC.KeepAlive(websocket);
            GC.KeepAlive(frame);
        }

        [Register("onFrameUnsent", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V", "")]
        public void OnFrameUnsent(WebSocket websocket, WebSocketFrame frame)
        {
            InvokeAbstract("onFrameUnsent.(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V", Ref(websocket), Ref(frame));
            GC.KeepAlive(websocket);
            GC.KeepAlive(frame);
        }

        [Register("onMessageDecompressionError", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketException;[B)V", "")]
        public void OnMessageDecompressionError(WebSocket websocket, WebSocketException cause, byte[] compressed)
        {
            // websocket and cause are the two leading arguments, and the compressed bytes are
            // appended as the third argument, matching the signature's [B at the end.
            InvokeAbstractWithBytes("onMessageDecompressionError.(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketException;[B)V", compressed, Ref(websocket), Ref(cause));
            GC.KeepAlive(websocket);
            GC.KeepAlive(cause);
            GC.KeepAlive(compressed);
        }

        [Register("onMessageError", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketException;Ljava/util/List;)V", "")]
        public void OnMessageError(WebSocket websocket, WebSocketException cause, IList<WebSocketFrame> frames)
        {
            // Builds a Java List from the managed frames as a local reference. The finally block
            // deletes it after the call.
            IntPtr list = Android.Runtime.JavaList<WebSocketFrame>.ToLocalJniHandle(frames);
            try
            {
                InvokeAbstract("onMessageError.(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketException;Ljava/util/List;)V", Ref(websocket), Ref(cause), new JniArgumentValue(list));
            }
            finally
            {
                JNIEnv.DeleteLocalRef(list);
                // The KeepAlive calls sit in finally, so the wrappers stay valid until the call
                // has ended, including when it throws.
                GC.KeepAlive(websocket);
                GC.KeepAlive(cause);
                GC.KeepAlive(frames);
            }
        }

        [Register("onPingFrame", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V", "")]
        public void OnPingFrame(WebSocket websocket, WebSocketFrame frame)
        {
            InvokeAbstract("onPingFrame.(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V", Ref(websocket), Ref(frame));
            GC.KeepAlive(websocket);
            GC.KeepAlive(frame);
        }

        [Register("onPongFrame", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V", "")]
        public void OnPongFrame(WebSocket websocket, WebSocketFrame frame)
        {
            InvokeAbstract("onPongFrame.(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V", Ref(websocket), Ref(frame));
            GC.KeepAlive(websocket);
            GC.KeepAlive(frame);
        }

        [Register("onProgressUpdate", "([Ljava/lang/Void;)V", "")]
        public void OnProgressUpdate(params Java.Lang.Void[] progress)
        {
            // The Java method takes varargs (Void...), exposed here as params. The elements are
            // placed into a new Java Void array local reference.
            IntPtr array = JNIEnv.NewArray<Java.Lang.Void>(progress);
            try
            {
                InvokeAbstract("onProgressUpdate.([Ljava/lang/Void;)V", new JniArgumentValue(array));
            }
            finally
            {
                // Copy-back and release happen only for a non-null progress array. KeepAlive runs
                // in either case.
                if (progress != null)
                {
                    JNIEnv.CopyArray<Java.Lang.Void>(array, progress);
                    JNIEnv.DeleteLocalRef(array);
                }
                GC.KeepAlive(progress);
            }
        }

        [Register("onSendError", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketException;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V", "")]
        public void OnSendError(WebSocket websocket, WebSocketException cause, WebSocketFrame frame)
        {
            InvokeAbstract("onSendError.(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketException;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V", Ref(websocket), Ref(cause), Ref(frame));
            GC.KeepAlive(websocket);
            GC.KeepAlive(cause);
            GC.KeepAlive(frame);
        }

        [Register("onSendingFrame", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V", "")]
        public void OnSendingFrame(WebSocket websocket, WebSocketFrame frame)
        {
            InvokeAbstract("onSendingFrame.(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V", Ref(websocket), Ref(frame));
            GC.KeepAlive(websocket);
            GC.KeepAlive(frame);
        }

        [Register("onSendingHandshake", "(Lcom/melnodex/onboarding/websocket/WebSocket;Ljava/lang/String;Ljava/util/List;)V", "")]
        public void OnSendingHandshake(WebSocket websocket, string requestLine, IList<string[]> headers)
        {
            // The request line string and the header list, a Java List of String arrays, are both
            // created as local references before the call and both deleted in finally.
            IntPtr line = JNIEnv.NewString(requestLine);
            IntPtr list = Android.Runtime.JavaList<string[]>.ToLocalJniHandle(headers);
            try
            {
                InvokeAbstract("onSendingHandshake.(Lcom/melnodex/onboarding/websocket/WebSocket;Ljava/lang/String;Ljava/util/List;)V", Ref(websocket), new JniArgumentValue(line), new JniArgumentValue(list));
            }
            finally
            {
                JNIEnv.DeleteLocalRef(line);
                JNIEnv.DeleteLocalRef(list);
                GC.KeepAlive(websocket);
                GC.KeepAlive(headers);
            }
        }

        [Register("onShow", "()V", "")]
        public void OnShow()
        {
            InvokeAbstract("onShow.()V");
        }

        [Register("onStartRec", "()V", "")]
        public void OnStartRec()
        {
            // No-argument action on this class's own implementation.
            InvokeNonvirtual("onStartRec.()V");
        }

        [Register("onStateChanged", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketState;)V", "")]
        public void OnStateChanged(WebSocket websocket, WebSocketState newState)
        {
            // newState is a Java enum object, passed by handle like any other reference.
            InvokeAbstract("onStateChanged.(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketState;)V", Ref(websocket), Ref(newState));
            GC.KeepAlive(websocket);
            GC.KeepAlive(newState);
        }

        [Register("onTextFrame", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V", "")]
        public void OnTextFrame(WebSocket websocket, WebSocketFrame frame)
        {
            InvokeAbstract("onTextFrame.(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V", Ref(websocket), Ref(frame));
            GC.KeepAlive(websocket);
            GC.KeepAlive(frame);
        }

        [Register("onTextMessage", "(Lcom/melnodex/onboarding/websocket/WebSocket;[B)V", "")]
        public void OnTextMessage(WebSocket websocket, byte[] data)
        {
            // Same byte-array path as OnBinaryMessage, with websocket as the single leading
            // argument.
            InvokeAbstractWithBytes("onTextMessage.(Lcom/melnodex/onboarding/websocket/WebSocket;[B)V", data, Ref(websocket));
            GC.KeepAlive(websocket);
            GC.KeepAlive(data);
        }

        [Register("onTextMessageError", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketException;[B)V", "")]
        public void OnTextMessageError(WebSocket websocket, WebSocketException cause, byte[] data)
        {
            // websocket and cause are leading, so the data bytes become the third argument, after
            // the exception, as the signature requires.
            InvokeAbstractWithBytes("onTextMessageError.(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketException;[B)V", data, Ref(websocket), Ref(cause));
            GC.KeepAlive(websocket);
            GC.KeepAlive(cause);
            GC.KeepAlive(data);
        }

        [Register("onThreadCreated", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/ThreadType;Ljava/lang/Thread;)V", "")]
        public void OnThreadCreated(WebSocket websocket, ThreadType threadType, Java.Lang.Thread thread)
        {
            // threadType is a Java enum wrapper and thread a Java Thread. Both are passed by
            // handle after the socket.
            InvokeAbstract("onThreadCreated.(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/ThreadType;Ljava/lang/Thread;)V", Ref(websocket), Ref(threadType), Ref(thread));
            GC.KeepAlive(websocket);
            GC.KeepAlive(threadType);
            GC.KeepAlive(thread);
        }

        [Register("onThreadStarted", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/ThreadType;Ljava/lang/Thread;)V", "")]
        public void OnThreadStarted(WebSocket websocket, ThreadType threadType, Java.Lang.Thread thread)
        {
            InvokeAbstract("onThreadStarted.(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/ThreadType;Ljava/lang/Thread;)V", Ref(websocket), Ref(threadType), Ref(thread));
            GC.KeepAlive(websocket);
            GC.KeepAlive(threadType);
            GC.KeepAlive(thread);
        }

        [Register("onThreadStopping", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/ThreadType;Ljava/lang/Thread;)V", "")]
        public void OnThreadStopping(WebSocket websocket, ThreadType threadType, Java.Lang.Thread thread)
        {
            InvokeAbstract("onThreadStopping.(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/ThreadType;Ljava/lang/Thread;)V", Ref(websocket), Ref(threadType), Ref(thread));
            GC.KeepAlive(websocket);
            GC.KeepAlive(threadType);
            GC.KeepAlive(thread);
        }

        [Register("onTick", "(J)V", "")]
        public void OnTick(long tick)
        {
            // tick is passed as a Java long, matching J in the signature.
            InvokeAbstract("onTick.(J)V", new JniArgumentValue(tick));
        }

        [Register("onUnexpectedError", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketException;)V", "")]
        public void OnUnexpectedError(WebSocket websocket, WebSocketException cause)
        {
            InvokeAbstract("onUnexpectedError.(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketException;)V", Ref(websocket), Ref(cause));
            GC.KeepAlive(websocket);
            GC.KeepAlive(cause);
        }

        [Register("participantJoinedEvent", "(Lorg/json/JSONObject;)V", "")]
        public void ParticipantJoinedEvent(Org.Json.JSONObject @params)
        {
            // Participant, recording and message events all follow this same JSON-handle pattern.
            InvokeAbstract("participantJoinedEvent.(Lorg/json/JSONObject;)V", Ref(@params));
            GC.KeepAlive(@params);
        }

        [Register("participantLeftEvent", "(Lorg/json/JSONObject;)V", "")]
        public void ParticipantLeftEvent(Org.Json.JSONObject @params)
        {
            InvokeAbstract("participantLeftEvent.(Lorg/json/JSONObject;)V", Ref(@params));
            GC.KeepAlive(@params);
        }

        [Register("participantPublishedEvent", "(Lorg/json/JSONObject;)V", "")]
        public void ParticipantPublishedEvent(Org.Json.JSONObject @params)
        {
            InvokeAbstract("participantPublishedEvent.(Lorg/json/JSONObject;)V", Ref(@params));
            GC.KeepAlive(@params);
        }

        [Register("recordingStartedEvent", "(Lorg/json/JSONObject;)V", "")]
        public void RecordingStartedEvent(Org.Json.JSONObject @params)
        {
            InvokeAbstract("recordingStartedEvent.(Lorg/json/JSONObject;)V", Ref(@params));
            GC.KeepAlive(@params);
        }

        [Register("recordingStoppedEvent", "(Lorg/json/JSONObject;)V", "")]
        public void RecordingStoppedEvent(Org.Json.JSONObject @params)
        {
            InvokeAbstract("recordingStoppedEvent.(Lorg/json/JSONObject;)V", Ref(@params));
            GC.KeepAlive(@params);
        }

        [Register("sendMessageEvent", "(Lorg/json/JSONObject;)V", "")]
        public void SendMessageEvent(Org.Json.JSONObject @params)
        {
            InvokeAbstract("sendMessageEvent.(Lorg/json/JSONObject;)V", Ref(@params));
            GC.KeepAlive(@params);
        }

        [Register("setModeCheck", "()V", "")]
        public void SetModeCheck()
        {
            // No-argument mode switch called on this class's own implementation, not virtually.
            InvokeNonvirtual("setModeCheck.()V");
        }

        [Register("setModePercent", "()V", "")]
        public void SetModePercent()
        {
            // The counterpart mode switch to SetModeCheck, also a no-argument, non-virtual call.
            InvokeNonvirtual("setModePercent.()V");
        }

        [Register("showToastLowBps", "()V", "")]
        public void ShowToastLowBps()
        {
            InvokeNonvirtual("showToastLowBps.()V");
        }

        [Register("startRecButtonPressed", "()V", "")]
        public void StartRecButtonPressed()
        {
            InvokeNonvirtual("startRecButtonPressed.()V");
        }

        [Register("startSuccess", "()V", "")]
        public void StartSuccess()
        {
            InvokeNonvirtual("startSuccess.()V");
        }

        [Register("stopProcess", "(ZI)V", "")]
        public void StopProcess(bool isServiceForceLeave, int num)
        {
            // Argument order matters: the boolean first and the int second, matching (ZI) in the
            // signature.
            InvokeNonvirtual("stopProcess.(ZI)V", new JniArgumentValue(isServiceForceLeave), new JniArgumentValue(num));
        }

        [Register("stopRecButtonPressed", "()V", "")]
        public void StopRecButtonPressed()
        {
            InvokeNonvirtual("stopRecButtonPressed.()V");
        }

        [Register("streamPropertyChanged", "(Lorg/json/JSONObject;)V", "")]
        public void StreamPropertyChanged(Org.Json.JSONObject @params)
        {
            InvokeAbstract("streamPropertyChanged.(Lorg/json/JSONObject;)V", Ref(@params));
            GC.KeepAlive(@params);
        }

        [Register("successFaceDetection", "()V", "")]
        public void SuccessFaceDetection()
        {
            InvokeNonvirtual("successFaceDetection.()V");
        }

        [Register("undefined", "(Ljava/lang/String;Lorg/json/JSONObject;)V", "")]
        public void Undefined(string method, Org.Json.JSONObject @params)
        {
            // The method name is converted into a Java string local reference. The finally block
            // releases it and keeps params alive, even if the call throws.
            IntPtr name = JNIEnv.NewString(method);
            try
            {
                InvokeAbstract("undefined.(Ljava/lang/String;Lorg/json/JSONObject;)V", new JniArgumentValue(name), Ref(@params));
            }
            finally
            {
                JNIEnv.DeleteLocalRef(name);
                GC.KeepAlive(@params);
            }
        }

        [Register("unregisterListener", "()V", "")]
        public void UnregisterListener()
        {
            InvokeNonvirtual("unregisterListener.()V");
        }

        [Register("updatePercent", "(I)V", "")]
        public void UpdatePercent(int percentage)
        {
            // percentage is forwarded as an int without any range check here.
            InvokeNonvirtual("updatePercent.(I)V", new JniArgumentValue(percentage));
        }

        [Register("verificationSuccess", "()V", "")]
        public void VerificationSuccess()
        {
            InvokeNonvirtual("verificationSuccess.()V");
        }

        [Register("setWebSocket", "(Lcom/melnodex/onboarding/webrtc/websocket/CustomWebSocket;)V", "")]
        public void SetWebSocket(Com.Melnodex.Onboarding.Webrtc.Websocket.CustomWebSocket webSocket)
        {
            // Takes the CustomWebSocket from the webrtc websocket package, which is a different
            // type from the WebSocket used by the callbacks above.
            InvokeAbstract("setWebSocket.(Lcom/melnodex/onboarding/webrtc/websocket/CustomWebSocket;)V", Ref(webSocket));
            GC.KeepAlive(webSocket);
        }

        /// <summary>
        /// Wraps the activity's Kotlin companion object, so the values below are read and written
        /// on that one companion instance rather than on an activity instance.
        /// </summary>
        [Register("com/melnodex/onboarding/facial/view/VideoSelfieActivity$Companion", DoNotGenerateAcw = true)]
        public sealed class Companion : Java.Lang.Object
        {
            /// <summary>
            /// This nested class has its own member table, keyed by the $Companion class path,
            /// separate from the activity's table.
            /// </summary>
            private static readonly JniPeerMembers _members = new XAPeerMembers("com/melnodex/onboarding/facial/view/VideoSelfieActivity$Companion", typeof(Companion));

            internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            public override JniPeerMembers JniPeerMembers => _members;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            protected override Type ThresholdType => _members.ManagedPeerType;

            internal Companion(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            /// <summary>
            /// The constructor takes a DefaultConstructorMarker argument from kotlin.jvm.internal,
            /// and a null marker is passed as a zero handle.
            /// </summary>
            [Register(".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
            public unsafe Companion(Kotlin.Jvm.Internal.DefaultConstructorMarker _constructor_marker) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                // As in the activity constructor, an already bound handle means the Java object
                // exists and must not be created again.
                if (Handle != IntPtr.Zero)
                    return;
                try
                {
                    // A one-slot argument buffer on the stack. It stays valid for both
                    // StartCreateInstance and FinishCreateInstance, because both run in this
                    // method's frame.
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    args[0] = new JniArgumentValue(_constructor_marker == null ? IntPtr.Zero : _constructor_marker.Handle);
                    JniObjectReference reference = _members.InstanceMethods.StartCreateInstance("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", GetType(), args);
                    SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
                    _members.InstanceMethods.FinishCreateInstance("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this, args);
                }
                finally
                {
                    // In finally, so the marker wrapper stays alive through both creation steps,
                    // even if one of them throws.
                    GC.KeepAlive(_constructor_marker);
                }
            }

            public unsafe Handler HandlerStopService
            {
                // Like GetJavaObject in the outer class: the returned local reference is
                // transferred to GetObject, which wraps or reuses a peer.
                [Register("getHandlerStopService", "()Landroid/os/Handler;", "")]
                get => GetObject<Handler>(_members.InstanceMethods.InvokeNonvirtualObjectMethod("getHandlerStopService.()Landroid/os/Handler;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
                [Register("setHandlerStopService", "(Landroid/os/Handler;)V", "")]
                set
                {
                    try
                    {
                        JniArgumentValue* args = stackalloc JniArgumentValue[1];
                        // Builds the single argument inline. A null handler is sent as a zero
                        // handle, and value is kept alive in finally until the call completes.
                        args[0] = new JniArgumentValue(value == null ? IntPtr.Zero : value.Handle);
                        _members.InstanceMethods.InvokeNonvirtualVoidMethod("setHandlerStopService.(Landroid/os/Handler;)V", this, args);
                    }
                    finally
                    {
                        GC.KeepAlive(value);
                    }
                }
            }

            /// <summary>
            /// Integer read and written through the companion's own accessors. Any unit or range is
            /// defined on the Java side.
            /// </summary>
            public unsafe int ShowDniBackStepDuration
            {
                [Register("getShowDniBackStepDuration", "()I", "")]
                get => _members.InstanceMethods.InvokeNonvirtualInt32Method("getShowDniBackStepDuration.()I", this, null);
                [Register("setShowDniBackStepDuration", "(I)V", "")]
                set
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    args[0] = new JniArgumentValue(value);
                    _members.InstanceMethods.InvokeNonvirtualVoidMethod("setShowDniBackStepDuration.(I)V", this, args);
                }
            }

            /// <summary>
            /// Same pattern as ShowDniBackStepDuration, backed by its own Java getter and setter.
            /// </summary>
            public unsafe int ShowDniFrontStepDuration
            {
                [Register("getShowDniFrontStepDuration", "()I", "")]
                get => _members.InstanceMethods.InvokeNonvirtualInt32Method("getShowDniFrontStepDuration.()I", this, null);
                [Register("setShowDniFrontStepDuration", "(I)V", "")]
                set
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    args[0] = new JniArgumentValue(value);
                    _members.InstanceMethods.InvokeNonvirtualVoidMethod("setShowDniFrontStepDuration.(I)V", this, args);
                }
            }

            /// <summary>
            /// Read-only: only a getter is bound, so managed code can read this string but cannot
            /// set it.
            /// </summary>
            public unsafe string TransactionData
            {
                [Register("getTransactionData", "()Ljava/lang/String;", "")]
                get => JNIEnv.GetString(_members.InstanceMethods.InvokeNonvirtualObjectMethod("getTransactionData.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Binds the Java WhenMappings nested class. It exposes no members, and instances can only
        /// come from the handle-wrapping constructor.
        /// </summary>
        [Register("com/melnodex/onboarding/facial/view/VideoSelfieActivity$WhenMappings", DoNotGenerateAcw = true)]
        public sealed class WhenMappings : Java.Lang.Object
        {
            private static readonly JniPeerMembers _members = new XAPeerMembers("com/melnodex/onboarding/facial/view/VideoSelfieActivity$WhenMappings", typeof(WhenMappings));

            internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            public override JniPeerMembers JniPeerMembers => _members;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            protected override Type ThresholdType => _members.ManagedPeerType;

            /// <summary>
            /// The only constructor, used by the runtime to wrap an existing Java instance.
            /// </summary>
            internal WhenMappings(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }
        }
    }
}
