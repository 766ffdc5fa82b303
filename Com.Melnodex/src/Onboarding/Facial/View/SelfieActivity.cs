/*
 * Exposes the Java activity class com/melnodex/onboarding/facial/view/SelfieActivity and two of
 * its nested Java classes to managed code. Every member forwards through JNI to the Java
 * implementation and runs no logic of its own. Each type holds one static JniPeerMembers table,
 * _members, keyed by its Java class name; properties and methods pass a "name.signature" key to
 * that table, which resolves the matching Java method and invokes it on this instance's handle.
 * Object arguments travel as raw handles, with IntPtr.Zero for null, and GC.KeepAlive holds them
 * until the call returns. String arguments are copied into JNI local references that are freed
 * afterwards. Constructors either wrap an existing Java object or create a new one in three steps:
 * allocate, bind the handle, then run the Java constructor.
 */
using System;
namespace Com.Melnodex.Onboarding.Facial.View
{
    /// <summary>
    /// DoNotGenerateAcw = true ties this managed type to an existing Java class of that exact name
    /// and emits no Java wrapper for it, so the Java class must be present in the app or lookups
    /// through _members fail.
    /// </summary>
    [global::Android.Runtime.Register("com/melnodex/onboarding/facial/view/SelfieActivity", DoNotGenerateAcw = true)]
    public sealed class SelfieActivity : global::Com.Melnodex.Onboarding.ObBaseActivity, global::Android.Views.View.IOnClickListener, global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable, global::Com.Melnodex.Onboarding.Commons.Presenter.ObTimerTask.ITimerTaskListener, global::Com.Melnodex.Onboarding.Commons.View.Fragments.BottomBarFragment.IOnCameraButtonClickListener, global::Com.Melnodex.Onboarding.Commons.View.Fragments.HelpFragment.IOnVisibleListener
    {
        /// <summary>
        /// No managed field backs this property: each read calls Java getPicPath and returns a new
        /// managed string, and each write calls setPicPath, so the Java object is the only store of
        /// the path.
        /// </summary>
        public unsafe string PicPath
        {
            [global::Android.Runtime.Register("getPicPath", "()Ljava/lang/String;", "")]
            get
            {
                // TransferLocalRef tells GetString to convert the returned Java string and then
                // release its local reference, so no JNI handle outlives the getter.
                return Android.Runtime.JNIEnv.GetString(_members.InstanceMethods.InvokeNonvirtualObjectMethod("getPicPath.()Ljava/lang/String;", this, null).Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
            [global::Android.Runtime.Register("setPicPath", "(Ljava/lang/String;)V", "")]
            set
            {
                // NewString makes a JNI local reference to a Java copy of value; the finally block
                // deletes it even when the Java call throws, because local references are a finite
                // per-frame resource.
                IntPtr native_value = Android.Runtime.JNIEnv.NewString(value);
                try {
                    // stackalloc keeps the single argument on the stack, so a call makes no heap
                    // allocation; this is why the members are declared unsafe.
                    var __args = stackalloc Java.Interop.JniArgumentValue [1];
                    __args [0] = new Java.Interop.JniArgumentValue (native_value);
                    _members.InstanceMethods.InvokeNonvirtualVoidMethod ("setPicPath.(Ljava/lang/String;)V", this, __args);
                } finally {
                    Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <summary>
        /// Register maps this constant to the Java field of that name, but C# inlines const values
        /// at each use, so the Java field is never read at runtime and editing only one side makes
        /// the two disagree.
        /// </summary>
        [global::Android.Runtime.Register("FACIAL_DATA_OBJECT")]
        public const string FacialDataObject = "facial_data_object";

        /// <summary>
        /// The new modifier hides the base class member of the same name, so code using
        /// SelfieActivity.class_ref gets the JNI handle of this Java class rather than the base
        /// activity's.
        /// </summary>
        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        [global::Android.Runtime.Register("IS_PREVIEW_SELFIE")]
        public const string IsPreviewSelfie = "is_preview_selfie";

        /// <summary>
        /// ThresholdClass and ThresholdType give the inherited binding code the Java class and the
        /// managed type that belong to SelfieActivity instead of those of ObBaseActivity.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// The runtime uses this constructor to wrap a Java object that already exists; transfer
        /// states whether the wrapper takes over javaReference or leaves it to the caller.
        /// </summary>
        internal SelfieActivity (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

        /// <summary>
        /// A single table per type, built once when the type initialises and shared by all
        /// instances; method lookups by key are cached here, so later calls with the same key skip
        /// resolution.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/melnodex/onboarding/facial/view/SelfieActivity", typeof (SelfieActivity));

        [global::Android.Runtime.Register (".ctor", "()V", "")]
        public unsafe SelfieActivity () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero Handle means a Java instance is already bound to this wrapper, and
            // creating another would leave two Java objects for one managed peer, so the
            // constructor returns early.
            if (Handle != IntPtr.Zero)
                return;

            try {
                // The order matters: StartCreateInstance allocates the Java object for the runtime
                // type, SetHandle binds it to this wrapper, and only then can FinishCreateInstance
                // run the Java "()V" constructor on this.
                var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
                SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
            } finally {
            }
        }

        /// <summary>
        /// Nonvirtual invocation runs exactly SelfieActivity's Java body and skips any override in
        /// a Java subclass; the key must match the Java name and descriptor character for
        /// character.
        /// </summary>
        [global::Android.Runtime.Register ("bottomModeCheck", "()V", "")]
        public unsafe void BottomModeCheck ()
        {
            try {
                _members.InstanceMethods.InvokeNonvirtualVoidMethod ("bottomModeCheck.()V", this, null);
            } finally {
            }
        }

        /// <summary>
        /// The "(I)V" descriptor passes countdown as a 32-bit Java int with no conversion or range
        /// check on the managed side.
        /// </summary>
        [global::Android.Runtime.Register ("countDownTimerFace", "(I)V", "")]
        public unsafe void CountDownTimerFace (int countdown)
        {
            try {
                var __args = stackalloc Java.Interop.JniArgumentValue [1];
                __args [0] = new Java.Interop.JniArgumentValue (countdown);
                _members.InstanceMethods.InvokeNonvirtualVoidMethod ("countDownTimerFace.(I)V", this, __args);
            } finally {
            }
        }

        [global::Android.Runtime.Register ("finishView", "()V", "")]
        public unsafe void FinishView ()
        {
            try {
                _members.InstanceMethods.InvokeNonvirtualVoidMethod ("finishView.()V", this, null);
            } finally {
            }
        }

        /// <summary>
        /// InvokeAbstractVoidMethod dispatches virtually through the Java object, so the runtime
        /// class's override runs; in this class that path serves onCameraButtonClick, onClick,
        /// onCreate, onDismiss, onExpired, onShow, onTick and setWebSocket, and the rest use the
        /// nonvirtual path.
        /// </summary>
        [global::Android.Runtime.Register ("onCameraButtonClick", "()V", "")]
        public unsafe void OnCameraButtonClick ()
        {
            try {
                _members.InstanceMethods.InvokeAbstractVoidMethod ("onCameraButtonClick.()V", this, null);
            } finally {
            }
        }

        [global::Android.Runtime.Register ("onClick", "(Landroid/view/View;)V", "")]
        public unsafe void OnClick (global::Android.Views.View? v)
        {
            try {
                var __args = stackalloc Java.Interop.JniArgumentValue [1];
                // A null view becomes IntPtr.Zero, so Java receives null; otherwise its handle is
                // passed, and KeepAlive in the finally block stops the wrapper from being
                // collected and its handle released while Java is still using it.
                __args [0] = new Java.Interop.JniArgumentValue ((v == null) ? IntPtr.Zero : ((global::Java.Lang.Object) v).Handle);
                _members.InstanceMethods.InvokeAbstractVoidMethod ("onClick.(Landroid/view/View;)V", this, __args);
            } finally {
                global::System.GC.KeepAlive (v);
            }
        }

        [global::Android.Runtime.Register ("onCreate", "(Landroid/os/Bundle;)V", "")]
        public unsafe void OnCreate (global::Android.OS.Bundle? icicle)
        {
            try {
                var __args = stackalloc Java.Interop.JniArgumentValue [1];
                // The saved-state bundle is passed by handle in the same way, with null allowed
                // and forwarded as a Java null.
                __args [0] = new Java.Interop.JniArgumentValue ((icicle == null) ? IntPtr.Zero : ((global::Java.Lang.Object) icicle).Handle);
                _members.InstanceMethods.InvokeAbstractVoidMethod ("onCreate.(Landroid/os/Bundle;)V", this, __args);
            } finally {
                global::System.GC.KeepAlive (icicle);
            }
        }

        [global::Android.Runtime.Register ("onDetection", "(Lcom/melnodex/onboarding/facial/entity/FaceState;)V", "")]
        public unsafe void OnDetection (global::Com.Melnodex.Onboarding.Facial.Entity.FaceState? state)
        {
            try {
                var __args = stackalloc Java.Interop.JniArgumentValue [1];
                // A null state reaches Java as null, and any null handling is left to the Java
                // method.
                __args [0] = new Java.Interop.JniArgumentValue ((state == null) ? IntPtr.Zero : ((global::Java.Lang.Object) state).Handle);
                _members.InstanceMethods.InvokeNonvirtualVoidMethod ("onDetection.(Lcom/melnodex/onboarding/facial/entity/FaceState;)V", this, __args);
            } finally {
                global::System.GC.KeepAlive (state);
            }
        }

        [global::Android.Runtime.Register ("onDismiss", "()V", "")]
        public unsafe void OnDismiss ()
        {
            try {
                _members.InstanceMethods.InvokeAbstractVoidMethod ("onDismiss.()V", this, null);
            } finally {
            }
        }

        [global::Android.Runtime.Register ("onExpired", "()V", "")]
        public unsafe void OnExpired ()
        {
            try {
                _members.InstanceMethods.InvokeAbstractVoidMethod ("onExpired.()V", this, null);
            } finally {
            }
        }

        [global::Android.Runtime.Register ("onShow", "()V", "")]
        public unsafe void OnShow ()
        {
            try {
                _members.InstanceMethods.InvokeAbstractVoidMethod ("onShow.()V", this, null);
            } finally {
            }
        }

        [global::Android.Runtime.Register ("onSuccessFaceDetection", "(Landroid/graphics/Bitmap;)V", "")]
        public unsafe void OnSuccessFaceDetection (global::Android.Graphics.Bitmap? image)
        {
            try {
                var __args = stackalloc Java.Interop.JniArgumentValue [1];
                // Only the bitmap's handle crosses JNI; the wrapper is kept alive in the finally
                // block until onSuccessFaceDetection returns.
                __args [0] = new Java.Interop.JniArgumentValue ((image == null) ? IntPtr.Zero : ((global::Java.Lang.Object) image).Handle);
                _members.InstanceMethods.InvokeNonvirtualVoidMethod ("onSuccessFaceDetection.(Landroid/graphics/Bitmap;)V", this, __args);
            } finally {
                global::System.GC.KeepAlive (image);
            }
        }

        [global::Android.Runtime.Register ("onTick", "(J)V", "")]
        public unsafe void OnTick (long ticks)
        {
            try {
                var __args = stackalloc Java.Interop.JniArgumentValue [1];
                // The "(J)V" descriptor passes ticks as a 64-bit Java long, which matches C# long
                // exactly.
                __args [0] = new Java.Interop.JniArgumentValue (ticks);
                _members.InstanceMethods.InvokeAbstractVoidMethod ("onTick.(J)V", this, __args);
            } finally {
            }
        }

        [global::Android.Runtime.Register ("resetProgressUploadFile", "()V", "")]
        public unsafe void ResetProgressUploadFile ()
        {
            try {
                _members.InstanceMethods.InvokeNonvirtualVoidMethod ("resetProgressUploadFile.()V", this, null);
            } finally {
            }
        }

        [global::Android.Runtime.Register ("showCancelProcess", "()V", "")]
        public unsafe void ShowCancelProcess ()
        {
            try {
                _members.InstanceMethods.InvokeNonvirtualVoidMethod ("showCancelProcess.()V", this, null);
            } finally {
            }
        }

        [global::Android.Runtime.Register ("updateProgressUploadFile", "(I)V", "")]
        public unsafe void UpdateProgressUploadFile (int percentage)
        {
            try {
                var __args = stackalloc Java.Interop.JniArgumentValue [1];
                // percentage is forwarded unchanged, and no clamping happens here.
                __args [0] = new Java.Interop.JniArgumentValue (percentage);
                _members.InstanceMethods.InvokeNonvirtualVoidMethod ("updateProgressUploadFile.(I)V", this, __args);
            } finally {
            }
        }

        [global::Android.Runtime.Register ("setWebSocket", "(Lcom/melnodex/onboarding/webrtc/websocket/CustomWebSocket;)V", "")]
        public unsafe void SetWebSocket (global::Com.Melnodex.Onboarding.Webrtc.Websocket.CustomWebSocket? webSocket)
        {
            try {
                var __args = stackalloc Java.Interop.JniArgumentValue [1];
                // The socket is passed by handle, or IntPtr.Zero for null, and is dispatched
                // virtually like the other listener-style members.
                __args [0] = new Java.Interop.JniArgumentValue ((webSocket == null) ? IntPtr.Zero : ((global::Java.Lang.Object) webSocket).Handle);
                _members.InstanceMethods.InvokeAbstractVoidMethod ("setWebSocket.(Lcom/melnodex/onboarding/webrtc/websocket/CustomWebSocket;)V", this, __args);
            } finally {
                global::System.GC.KeepAlive (webSocket);
            }
        }

        /// <summary>
        /// Binds the nested Java class SelfieActivity$Companion through its own _members table, so
        /// its keys resolve against the nested class and never against the outer activity.
        /// </summary>
        [global::Android.Runtime.Register ("com/melnodex/onboarding/facial/view/SelfieActivity$Companion", DoNotGenerateAcw = true)]
        public sealed class Companion : global::Java.Lang.Object
        {
            /// <summary>
            /// Get and set both forward to the Java companion object, and no managed copy of the
            /// Handler is kept.
            /// </summary>
            public unsafe global::Android.OS.Handler? HandlerStopService {
                [global::Android.Runtime.Register ("getHandlerStopService", "()Landroid/os/Handler;", "")]
                get {
                    // GetObject wraps the returned handle in a managed Handler peer and, through
                    // TransferLocalRef, releases the local reference afterwards.
                    return global::Java.Lang.Object.GetObject<global::Android.OS.Handler> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getHandlerStopService.()Landroid/os/Handler;", this, null).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                }
                [global::Android.Runtime.Register ("setHandlerStopService", "(Landroid/os/Handler;)V", "")]
                set {
                    try {
                        var __args = stackalloc Java.Interop.JniArgumentValue [1];
                        __args [0] = new Java.Interop.JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                        _members.InstanceMethods.InvokeNonvirtualVoidMethod ("setHandlerStopService.(Landroid/os/Handler;)V", this, __args);
                    } finally {
                        global::System.GC.KeepAlive (value);
                    }
                }
            }

            internal new static nint class_ref {
                get {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get { return _members; }
            }

            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
            protected override nint ThresholdClass {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
            protected override global::System.Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            internal Companion (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

            static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/melnodex/onboarding/facial/view/SelfieActivity$Companion", typeof (Companion));

            [global::Android.Runtime.Register (".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
            public unsafe Companion (global::Kotlin.Jvm.Internal.DefaultConstructorMarker? _constructor_marker) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
            {
                if (Handle != IntPtr.Zero)
                    return;

                try {
                    var __args = stackalloc Java.Interop.JniArgumentValue [1];
                    // The marker argument goes across as its handle, or IntPtr.Zero when it is
                    // null, to match the Kotlin constructor descriptor.
                    __args [0] = new Java.Interop.JniArgumentValue ((_constructor_marker == null) ? IntPtr.Zero : ((global::Java.Lang.Object) _constructor_marker).Handle);
                    // This follows the same early-return and three-step creation as the outer
                    // constructor, except that the argument array is passed to StartCreateInstance
                    // and FinishCreateInstance alike.
                    var __r = _members.InstanceMethods.StartCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", GetType (), __args);
                    SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                    _members.InstanceMethods.FinishCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this, __args);
                } finally {
                    global::System.GC.KeepAlive (_constructor_marker);
                }
            }
        }

        /// <summary>
        /// Binds the nested Java class SelfieActivity$WhenMappings with only class mapping and a
        /// wrapping constructor, so managed code can hold a reference but cannot call into it.
        /// </summary>
        [global::Android.Runtime.Register ("com/melnodex/onboarding/facial/view/SelfieActivity$WhenMappings", DoNotGenerateAcw = true)]
        public sealed class WhenMappings : global::Java.Lang.Object
        {
            internal new static nint class_ref {
                get {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get { return _members; }
            }

            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
            protected override nint ThresholdClass {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
            protected override global::System.Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// This internal constructor is the only one, so code outside the assembly cannot
            /// create a WhenMappings and gets one only when the runtime wraps a Java object.
            /// </summary>
            internal WhenMappings (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

            static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/melnodex/onboarding/facial/view/SelfieActivity$WhenMappings", typeof (WhenMappings));
        }
    }
}
