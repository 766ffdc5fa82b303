/*
 * Lets .NET code both call and override a Java callback class that reports in-app message events
 * such as success, clicks, closing, dismissal, form errors and load failures. Each event is built
 * from three parts that work together: a static delegate cache, a connector method named in the
 * Register attribute, and a public virtual or abstract method. The connector builds and caches a
 * delegate for a static n_ marshal method. When Java calls a method that a managed subclass
 * overrides, the n_ method turns the raw JNI handles into managed objects and calls the override.
 * When managed code calls a virtual method, the method packs handles into JNI arguments and
 * invokes the Java method. All lookups go through the single static _members table, and OnFail,
 * OnLoad and OnShowTimeFinished are abstract, so every concrete subclass must implement them.
 */
using Android.Runtime;
using Android.Webkit;
using Com.Eltevan.Android.Inapp.Models;
using Java.Interop;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;

namespace Com.Eltevan.Android.Inapp.Callbacks
{
    /// <summary>
    /// interface that allows you to listen to the SDK events in order to launch certain functions.
    /// Method( <code>onSucess</code>, <code>didClickOut</code>, <code>didClicked</code>, <code>didClosed</code>,
    /// <code>didDismissed</code>, <code>didDismissForever</code>, <code>didExpired</code>, <code>didShowManyTimes</code>,
    /// <code>didFormError</code>, <code>didFormSubmit</code>)
    /// </summary>
    [global::Android.Runtime.Register("com/eltevan/android/inapp/callbacks/ShowInAppCallback", DoNotGenerateAcw = true)]
    public abstract class ShowInAppCallback : Java.Lang.Object
    {
        /// <summary>
        /// JNI class handle of the Java class, looked up through _members; it is the same handle
        /// ThresholdClass returns, and `new` hides the base member of the same name.
        /// </summary>
        internal static new IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Gives the Java.Lang.Object base the shared member table that every method below uses for
        /// its JNI lookups.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get
            {
                return _members;
            }
        }

        /// <summary>
        /// Reports this class's Java class to the Java.Lang.Object base; together with
        /// ThresholdType it marks where this bound class ends and managed subclasses begin.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Managed type recorded in _members, i.e. typeof(ShowInAppCallback); comparing an
        /// instance's runtime type with it tells whether the instance is this class itself or a
        /// managed subclass.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected override global::System.Type ThresholdType
        {
            get
            {
                return _members.ManagedPeerType;
            }
        }

        /// <summary>
        /// Wraps a Java object that already exists; transfer tells the base whether this wrapper
        /// takes over the given JNI reference. The runtime uses it when a managed object must be
        /// made for such a Java object.
        /// </summary>
        protected ShowInAppCallback(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Creates a new Java object through its no-argument Java constructor. The base is called
        /// with IntPtr.Zero and DoNotTransfer, so no handle is set yet; the body supplies it.
        /// </summary>
        [Register(".ctor", "()V", "")]
        public unsafe ShowInAppCallback() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A nonzero handle means this managed object is being built for a Java instance that
            // already exists, so returning here keeps that pairing instead of creating a second,
            // unrelated Java object.
            if (Handle != IntPtr.Zero)
                return;

            // Passing this.GetType() lets a managed subclass be created with its own Java
            // counterpart class rather than the base Java class. StartCreateInstance and
            // FinishCreateInstance are used as a pair around SetHandle.
            JniObjectReference __o = _members.InstanceMethods.StartCreateInstance("()V", this.GetType(), null);
            // TransferLocalRef hands ownership of the reference returned by StartCreateInstance to
            // this object, which from here on exposes it through Handle.
            SetHandle(__o.Handle, JniHandleOwnership.TransferLocalRef);
            // Must follow SetHandle, because it receives this object and relies on its handle to
            // identify the Java instance; it uses the same "()V" signature as the start call.
            _members.InstanceMethods.FinishCreateInstance("()V", this, null);
        }

        /// <summary>
        /// Cache for the delegate that implements Java didClickOut(InApp, InAppErrorModel) for
        /// overriding subclasses; it is null until the connector below first runs and is reused
        /// after that.
        /// </summary>
        static Delegate? cb_didClickOut_Lcom_eltevan_android_inapp_models_InApp_Lcom_eltevan_android_inapp_models_InAppErrorModel_;
#pragma warning disable 0169
        /// <summary>
        /// Connector named as a string in the Register attribute on DidClickOut; the runtime finds
        /// it by that name when a subclass overrides the method, so renaming it without updating
        /// the attribute breaks registration.
        /// </summary>
        static Delegate GetDidClickOut_Lcom_eltevan_android_inapp_models_InApp_Lcom_eltevan_android_inapp_models_InAppErrorModel_Handler()
        {
            // Wraps the n_ marshal method in a _JniMarshal_PPLL_V delegate: the env and this
            // pointers, two object references and a void return, matching the marshal method's
            // parameters.
            if (cb_didClickOut_Lcom_eltevan_android_inapp_models_InApp_Lcom_eltevan_android_inapp_models_InAppErrorModel_ == null)
                cb_didClickOut_Lcom_eltevan_android_inapp_models_InApp_Lcom_eltevan_android_inapp_models_InAppErrorModel_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLL_V)n_DidClickOut_Lcom_eltevan_android_inapp_models_InApp_Lcom_eltevan_android_inapp_models_InAppErrorModel_);
            return cb_didClickOut_Lcom_eltevan_android_inapp_models_InApp_Lcom_eltevan_android_inapp_models_InAppErrorModel_;
        }

        /// <summary>
        /// Entry point when Java calls didClickOut on an object whose managed subclass overrides
        /// DidClickOut; every argument arrives as a raw JNI handle and is turned into its managed
        /// object before dispatch.
        /// </summary>
        static void n_DidClickOut_Lcom_eltevan_android_inapp_models_InApp_Lcom_eltevan_android_inapp_models_InAppErrorModel_(IntPtr jnienv, IntPtr native__this, IntPtr native_inApp, IntPtr native_errorModel)
        {
            // DoNotTransfer means no wrapper made here takes over or deletes the caller's JNI
            // references. The `!` assumes the Java this always maps to a managed instance.
            ShowInAppCallback __this = global::Java.Lang.Object.GetObject<ShowInAppCallback>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // A null Java argument arrives as IntPtr.Zero and becomes a null inApp, which is why
            // both parameters of DidClickOut are nullable.
            global::Com.Eltevan.Android.Inapp.Models.InApp? inApp = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InApp>(native_inApp, JniHandleOwnership.DoNotTransfer);
            global::Com.Eltevan.Android.Inapp.Models.InAppErrorModel? errorModel = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InAppErrorModel>(native_errorModel, JniHandleOwnership.DoNotTransfer);
            // Virtual dispatch reaches the subclass override; if that override calls
            // base.DidClickOut, control goes back to Java through the method below.
            __this.DidClickOut(inApp, errorModel);
        }
#pragma warning restore 0169

        /// <summary>
        /// The JNI signature string must match the Java method exactly, because it selects which
        /// Java didClickOut is bound and which connector supplies the override delegate.
        /// </summary>
        [Register("didClickOut", "(Lcom/eltevan/android/inapp/models/InApp;Lcom/eltevan/android/inapp/models/InAppErrorModel;)V", "GetDidClickOut_Lcom_eltevan_android_inapp_models_InApp_Lcom_eltevan_android_inapp_models_InAppErrorModel_Handler")]
        public virtual unsafe void DidClickOut(global::Com.Eltevan.Android.Inapp.Models.InApp? inApp, global::Com.Eltevan.Android.Inapp.Models.InAppErrorModel? errorModel)
        {
            try
            {
                // Two JNI argument slots on the stack, in Java parameter order; the pointer is
                // valid only during this call, which is why the method is unsafe.
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                // A null argument is sent as a null Java reference (IntPtr.Zero) instead of
                // throwing; the cast to Java.Lang.Object gives access to Handle.
                __args[0] = new JniArgumentValue((inApp == null) ? IntPtr.Zero : ((global::Java.Lang.Object)inApp).Handle);
                __args[1] = new JniArgumentValue((errorModel == null) ? IntPtr.Zero : ((global::Java.Lang.Object)errorModel).Handle);
                // The name-plus-signature key selects the Java method. The call is virtual when
                // the instance is exactly this class and nonvirtual when it is a managed subclass,
                // so an override that calls base does not loop back into itself.
                _members.InstanceMethods.InvokeVirtualVoidMethod("didClickOut.(Lcom/eltevan/android/inapp/models/InApp;Lcom/eltevan/android/inapp/models/InAppErrorModel;)V", this, __args);
            }
            finally
            {
                // Keeps the managed wrappers reachable until the Java call returns, so garbage
                // collection cannot release their Java references while the raw handles are still
                // in use; because it runs in finally, it also covers a call that throws.
                GC.KeepAlive(inApp);
                GC.KeepAlive(errorModel);
            }
        }

        /// <summary>
        /// Cache for the parameterless didClicked. This overload and the two-argument DidClicked
        /// keep separate caches and connectors because Java tells them apart only by signature.
        /// </summary>
        static Delegate? cb_didClicked;
#pragma warning disable 0169
        /// <summary>
        /// Connector for the parameterless didClicked, referenced by name from its Register
        /// attribute.
        /// </summary>
        static Delegate GetDidClickedHandler()
        {
            // _JniMarshal_PP_V carries just the env and this pointers, since n_DidClicked receives
            // no Java arguments.
            if (cb_didClicked == null)
                cb_didClicked = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_V)n_DidClicked);
            return cb_didClicked;
        }

        /// <summary>
        /// Finds the managed object for the Java this and calls the parameterless DidClicked
        /// override; there are no arguments to convert.
        /// </summary>
        static void n_DidClicked(IntPtr jnienv, IntPtr native__this)
        {
            ShowInAppCallback __this = global::Java.Lang.Object.GetObject<ShowInAppCallback>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.DidClicked();
        }
#pragma warning restore 0169

        /// <summary>
        /// "()V" selects the no-argument Java didClicked, separate from the (InApp, InAppAction)
        /// overload further down.
        /// </summary>
        [Register("didClicked", "()V", "GetDidClickedHandler")]
        public virtual unsafe void DidClicked()
        {
            // With no arguments, null is passed instead of an argument buffer; the same
            // virtual-or-nonvirtual choice applies as in the other calls.
            _members.InstanceMethods.InvokeVirtualVoidMethod("didClicked.()V", this, null);
        }

        /// <summary>
        /// Cache for the (InApp, InAppAction) overload of didClicked.
        /// </summary>
        static Delegate? cb_didClicked_Lcom_eltevan_android_inapp_models_InApp_Lcom_eltevan_android_inapp_models_InAppAction_;
#pragma warning disable 0169
        static Delegate GetDidClicked_Lcom_eltevan_android_inapp_models_InApp_Lcom_eltevan_android_inapp_models_InAppAction_Handler()
        {
            if (cb_didClicked_Lcom_eltevan_android_inapp_models_InApp_Lcom_eltevan_android_inapp_models_InAppAction_ == null)
                cb_didClicked_Lcom_eltevan_android_inapp_models_InApp_Lcom_eltevan_android_inapp_models_InAppAction_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLL_V)n_DidClicked_Lcom_eltevan_android_inapp_models_InApp_Lcom_eltevan_android_inapp_models_InAppAction_);
            return cb_didClicked_Lcom_eltevan_android_inapp_models_InApp_Lcom_eltevan_android_inapp_models_InAppAction_;
        }

        /// <summary>
        /// Marshal method for the two-argument didClicked; it converts the InApp and InAppAction
        /// handles, either of which may be null.
        /// </summary>
        static void n_DidClicked_Lcom_eltevan_android_inapp_models_InApp_Lcom_eltevan_android_inapp_models_InAppAction_(IntPtr jnienv, IntPtr native__this, IntPtr native_inApp, IntPtr native_action)
        {
            ShowInAppCallback __this = global::Java.Lang.Object.GetObject<ShowInAppCallback>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Com.Eltevan.Android.Inapp.Models.InApp? inApp = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InApp>(native_inApp, JniHandleOwnership.DoNotTransfer);
            global::Com.Eltevan.Android.Inapp.Models.InAppAction? action = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InAppAction>(native_action, JniHandleOwnership.DoNotTransfer);
            // C# overload resolution on the argument types sends this call to the two-argument
            // DidClicked, never to the parameterless one.
            __this.DidClicked(inApp, action);
        }
#pragma warning restore 0169

        /// <summary>
        /// The second parameter is an InAppAction rather than an InAppErrorModel, and that
        /// difference is what separates this JNI signature from the other two-argument callbacks.
        /// </summary>
        [Register("didClicked", "(Lcom/eltevan/android/inapp/models/InApp;Lcom/eltevan/android/inapp/models/InAppAction;)V", "GetDidClicked_Lcom_eltevan_android_inapp_models_InApp_Lcom_eltevan_android_inapp_models_InAppAction_Handler")]
        public virtual unsafe void DidClicked(global::Com.Eltevan.Android.Inapp.Models.InApp? inApp, global::Com.Eltevan.Android.Inapp.Models.InAppAction? action)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue((inApp == null) ? IntPtr.Zero : ((global::Java.Lang.Object)inApp).Handle);
                __args[1] = new JniArgumentValue((action == null) ? IntPtr.Zero : ((global::Java.Lang.Object)action).Handle);
                // Because the key combines name and signature, the Java overload invoked here is
                // the two-argument one, not didClicked().
                _members.InstanceMethods.InvokeVirtualVoidMethod("didClicked.(Lcom/eltevan/android/inapp/models/InApp;Lcom/eltevan/android/inapp/models/InAppAction;)V", this, __args);
            }
            finally
            {
                GC.KeepAlive(inApp);
                GC.KeepAlive(action);
            }
        }

        /// <summary>
        /// Cache for didClosed, which takes no arguments, like didClicked() and didDismissed.
        /// </summary>
        static Delegate? cb_didClosed;
#pragma warning disable 0169
        static Delegate GetDidClosedHandler()
        {
            if (cb_didClosed == null)
                cb_didClosed = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_V)n_DidClosed);
            return cb_didClosed;
        }

        /// <summary>
        /// Bridges a Java didClosed call to the DidClosed override.
        /// </summary>
        static void n_DidClosed(IntPtr jnienv, IntPtr native__this)
        {
            ShowInAppCallback __this = global::Java.Lang.Object.GetObject<ShowInAppCallback>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.DidClosed();
        }
#pragma warning restore 0169

        [Register("didClosed", "()V", "GetDidClosedHandler")]
        public virtual unsafe void DidClosed()
        {
            // Calls the Java didClosed; called from a subclass override, it reaches the Java
            // implementation rather than the override.
            _members.InstanceMethods.InvokeVirtualVoidMethod("didClosed.()V", this, null);
        }

        /// <summary>
        /// Cache for didDismissForever, which shares the (InApp, InAppErrorModel) signature with
        /// didClickOut, didExpired and didShowManyTimes.
        /// </summary>
        static Delegate? cb_didDismissForever_Lcom_eltevan_android_inapp_models_InApp_Lcom_eltevan_android_inapp_models_InAppErrorModel_;
#pragma warning disable 0169
        static Delegate GetDidDismissForever_Lcom_eltevan_android_inapp_models_InApp_Lcom_eltevan_android_inapp_models_InAppErrorModel_Handler()
        {
            if (cb_didDismissForever_Lcom_eltevan_android_inapp_models_InApp_Lcom_eltevan_android_inapp_models_InAppErrorModel_ == null)
                cb_didDismissForever_Lcom_eltevan_android_inapp_models_InApp_Lcom_eltevan_android_inapp_models_InAppErrorModel_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLL_V)n_DidDismissForever_Lcom_eltevan_android_inapp_models_InApp_Lcom_eltevan_android_inapp_models_InAppErrorModel_);
            return cb_didDismissForever_Lcom_eltevan_android_inapp_models_InApp_Lcom_eltevan_android_inapp_models_InAppErrorModel_;
        }

        /// <summary>
        /// Same conversion as the other error-model callbacks; each parameter becomes null if Java
        /// passed null.
        /// </summary>
        static void n_DidDismissForever_Lcom_eltevan_android_inapp_models_InApp_Lcom_eltevan_android_inapp_models_InAppErrorModel_(IntPtr jnienv, IntPtr native__this, IntPtr native_inApp, IntPtr native_errorModel)
        {
            ShowInAppCallback __this = global::Java.Lang.Object.GetObject<ShowInAppCallback>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Com.Eltevan.Android.Inapp.Models.InApp? inApp = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InApp>(native_inApp, JniHandleOwnership.DoNotTransfer);
            global::Com.Eltevan.Android.Inapp.Models.InAppErrorModel? errorModel = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InAppErrorModel>(native_errorModel, JniHandleOwnership.DoNotTransfer);
            __this.DidDismissForever(inApp, errorModel);
        }
#pragma warning restore 0169

        /// <summary>
        /// Only a subclass that overrides this method gets its connector registered; otherwise
        /// Java's own didDismissForever runs.
        /// </summary>
        [Register("didDismissForever", "(Lcom/eltevan/android/inapp/models/InApp;Lcom/eltevan/android/inapp/models/InAppErrorModel;)V", "GetDidDismissForever_Lcom_eltevan_android_inapp_models_InApp_Lcom_eltevan_android_inapp_models_InAppErrorModel_Handler")]
        public virtual unsafe void DidDismissForever(global::Com.Eltevan.Android.Inapp.Models.InApp? inApp, global::Com.Eltevan.Android.Inapp.Models.InAppErrorModel? errorModel)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue((inApp == null) ? IntPtr.Zero : ((global::Java.Lang.Object)inApp).Handle);
                __args[1] = new JniArgumentValue((errorModel == null) ? IntPtr.Zero : ((global::Java.Lang.Object)errorModel).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod("didDismissForever.(Lcom/eltevan/android/inapp/models/InApp;Lcom/eltevan/android/inapp/models/InAppErrorModel;)V", this, __args);
            }
            finally
            {
                GC.KeepAlive(inApp);
                GC.KeepAlive(errorModel);
            }
        }

        /// <summary>
        /// Cache for the parameterless didDismissed.
        /// </summary>
        static Delegate? cb_didDismissed;
#pragma warning disable 0169
        static Delegate GetDidDismissedHandler()
        {
            if (cb_didDismissed == null)
                cb_didDismissed = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_V)n_DidDismissed);
            return cb_didDismissed;
        }

        /// <summary>
        /// Bridges a Java didDismissed call to the DidDismissed override.
        /// </summary>
        static void n_DidDismissed(IntPtr jnienv, IntPtr native__this)
        {
            ShowInAppCallback __this = global::Java.Lang.Object.GetObject<ShowInAppCallback>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.DidDismissed();
        }
#pragma warning restore 0169

        [Register("didDismissed", "()V", "GetDidDismissedHandler")]
        public virtual unsafe void DidDismissed()
        {
            // Forwards to the Java didDismissed with no arguments.
            _members.InstanceMethods.InvokeVirtualVoidMethod("didDismissed.()V", this, null);
        }

        static Delegate? cb_didExpired_Lcom_eltevan_android_inapp_models_InApp_Lcom_eltevan_android_inapp_models_InAppErrorModel_;
#pragma warning disable 0169
        /// <summary>
        /// Marked obsolete because it refers to the obsolete marshal method below; C# does not warn
        /// about obsolete use inside a member that is itself obsolete.
        /// </summary>
        [Obsolete]
        static Delegate GetDidExpired_Lcom_eltevan_android_inapp_models_InApp_Lcom_eltevan_android_inapp_models_InAppErrorModel_Handler()
        {
            if (cb_didExpired_Lcom_eltevan_android_inapp_models_InApp_Lcom_eltevan_android_inapp_models_InAppErrorModel_ == null)
                cb_didExpired_Lcom_eltevan_android_inapp_models_InApp_Lcom_eltevan_android_inapp_models_InAppErrorModel_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLL_V)n_DidExpired_Lcom_eltevan_android_inapp_models_InApp_Lcom_eltevan_android_inapp_models_InAppErrorModel_);
            return cb_didExpired_Lcom_eltevan_android_inapp_models_InApp_Lcom_eltevan_android_inapp_models_InAppErrorModel_;
        }

        /// <summary>
        /// Obsolete for the same reason: it calls the obsolete DidExpired without raising a
        /// warning.
        /// </summary>
        [Obsolete]
        static void n_DidExpired_Lcom_eltevan_android_inapp_models_InApp_Lcom_eltevan_android_inapp_models_InAppErrorModel_(IntPtr jnienv, IntPtr native__this, IntPtr native_inApp, IntPtr native_errorModel)
        {
            ShowInAppCallback __this = global::Java.Lang.Object.GetObject<ShowInAppCallback>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Com.Eltevan.Android.Inapp.Models.InApp? inApp = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InApp>(native_inApp, JniHandleOwnership.DoNotTransfer);
            global::Com.Eltevan.Android.Inapp.Models.InAppErrorModel? errorModel = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InAppErrorModel>(native_errorModel, JniHandleOwnership.DoNotTransfer);
            __this.DidExpired(inApp, errorModel);
        }
#pragma warning restore 0169

        /// <summary>
        /// Deprecated, but still bound and callable like the other error-model callbacks; callers
        /// and overriders only get an obsolete warning.
        /// </summary>
        [System.Obsolete("deprecated")]
        [Register("didExpired", "(Lcom/eltevan/android/inapp/models/InApp;Lcom/eltevan/android/inapp/models/InAppErrorModel;)V", "GetDidExpired_Lcom_eltevan_android_inapp_models_InApp_Lcom_eltevan_android_inapp_models_InAppErrorModel_Handler")]
        public virtual unsafe void DidExpired(global::Com.Eltevan.Android.Inapp.Models.InApp? inApp, global::Com.Eltevan.Android.Inapp.Models.InAppErrorModel? errorModel)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue((inApp == null) ? IntPtr.Zero : ((global::Java.Lang.Object)inApp).Handle);
                __args[1] = new JniArgumentValue((errorModel == null) ? IntPtr.Zero : ((global::Java.Lang.Object)errorModel).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod("didExpired.(Lcom/eltevan/android/inapp/models/InApp;Lcom/eltevan/android/inapp/models/InAppErrorModel;)V", this, __args);
            }
            finally
            {
                GC.KeepAlive(inApp);
                GC.KeepAlive(errorModel);
            }
        }

        /// <summary>
        /// Cache for didFormError, the only callback here whose second argument is a Java
        /// ArrayList.
        /// </summary>
        static Delegate? cb_didFormError_Lcom_eltevan_android_inapp_models_InApp_Ljava_util_ArrayList_;
#pragma warning disable 0169
        static Delegate GetDidFormError_Lcom_eltevan_android_inapp_models_InApp_Ljava_util_ArrayList_Handler()
        {
            if (cb_didFormError_Lcom_eltevan_android_inapp_models_InApp_Ljava_util_ArrayList_ == null)
                cb_didFormError_Lcom_eltevan_android_inapp_models_InApp_Ljava_util_ArrayList_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLL_V)n_DidFormError_Lcom_eltevan_android_inapp_models_InApp_Ljava_util_ArrayList_);
            return cb_didFormError_Lcom_eltevan_android_inapp_models_InApp_Ljava_util_ArrayList_;
        }

        /// <summary>
        /// Marshal method for didFormError; the InApp is converted as usual, while the list needs a
        /// list wrapper instead of GetObject.
        /// </summary>
        static void n_DidFormError_Lcom_eltevan_android_inapp_models_InApp_Ljava_util_ArrayList_(IntPtr jnienv, IntPtr native__this, IntPtr native_inApp, IntPtr native_errorList)
        {
            ShowInAppCallback __this = global::Java.Lang.Object.GetObject<ShowInAppCallback>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Com.Eltevan.Android.Inapp.Models.InApp? inApp = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InApp>(native_inApp, JniHandleOwnership.DoNotTransfer);
            // JavaList.FromJniHandle presents the Java ArrayList as an IList of InAppErrorModel;
            // DoNotTransfer leaves the caller's reference untouched.
            global::System.Collections.Generic.IList<global::Com.Eltevan.Android.Inapp.Models.InAppErrorModel?>? errorList = global::Android.Runtime.JavaList<global::Com.Eltevan.Android.Inapp.Models.InAppErrorModel>.FromJniHandle(native_errorList, JniHandleOwnership.DoNotTransfer);
            __this.DidFormError(inApp, errorList);
        }
#pragma warning restore 0169

        /// <summary>
        /// The Java parameter type is ArrayList, so the managed IList must be turned into a Java
        /// list handle before the call.
        /// </summary>
        [Register("didFormError", "(Lcom/eltevan/android/inapp/models/InApp;Ljava/util/ArrayList;)V", "GetDidFormError_Lcom_eltevan_android_inapp_models_InApp_Ljava_util_ArrayList_Handler")]
        public virtual unsafe void DidFormError(global::Com.Eltevan.Android.Inapp.Models.InApp? inApp, global::System.Collections.Generic.IList<global::Com.Eltevan.Android.Inapp.Models.InAppErrorModel?>? errorList)
        {
            // ToLocalJniHandle yields a local JNI reference for errorList. Unlike inApp's handle,
            // this reference is owned by this method and is released in finally.
            IntPtr native_errorList = global::Android.Runtime.JavaList<global::Com.Eltevan.Android.Inapp.Models.InAppErrorModel>.ToLocalJniHandle(errorList);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue((inApp == null) ? IntPtr.Zero : ((global::Java.Lang.Object)inApp).Handle);
                // The list handle goes into the second slot as is, with no null check, unlike the
                // inApp argument.
                __args[1] = new JniArgumentValue(native_errorList);
                _members.InstanceMethods.InvokeVirtualVoidMethod("didFormError.(Lcom/eltevan/android/inapp/models/InApp;Ljava/util/ArrayList;)V", this, __args);
            }
            finally
            {
                // Deletes the local reference from ToLocalJniHandle, so repeated calls do not pile
                // up local references; it runs even if the Java call throws.
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_errorList);
                GC.KeepAlive(inApp);
                GC.KeepAlive(errorList);
            }
        }

        /// <summary>
        /// Cache for didFormSubmit, which passes only the InApp.
        /// </summary>
        static Delegate? cb_didFormSubmit_Lcom_eltevan_android_inapp_models_InApp_;
#pragma warning disable 0169
        static Delegate GetDidFormSubmit_Lcom_eltevan_android_inapp_models_InApp_Handler()
        {
            // _JniMarshal_PPL_V means env, this and one object reference.
            if (cb_didFormSubmit_Lcom_eltevan_android_inapp_models_InApp_ == null)
                cb_didFormSubmit_Lcom_eltevan_android_inapp_models_InApp_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_DidFormSubmit_Lcom_eltevan_android_inapp_models_InApp_);
            return cb_didFormSubmit_Lcom_eltevan_android_inapp_models_InApp_;
        }

        /// <summary>
        /// Converts the single InApp handle and dispatches to the DidFormSubmit override.
        /// </summary>
        static void n_DidFormSubmit_Lcom_eltevan_android_inapp_models_InApp_(IntPtr jnienv, IntPtr native__this, IntPtr native_inApp)
        {
            ShowInAppCallback __this = global::Java.Lang.Object.GetObject<ShowInAppCallback>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Com.Eltevan.Android.Inapp.Models.InApp? inApp = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InApp>(native_inApp, JniHandleOwnership.DoNotTransfer);
            __this.DidFormSubmit(inApp);
        }
#pragma warning restore 0169

        [Register("didFormSubmit", "(Lcom/eltevan/android/inapp/models/InApp;)V", "GetDidFormSubmit_Lcom_eltevan_android_inapp_models_InApp_Handler")]
        public virtual unsafe void DidFormSubmit(global::Com.Eltevan.Android.Inapp.Models.InApp? inApp)
        {
            try
            {
                // One argument slot, matching the single InApp parameter of the Java signature.
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue((inApp == null) ? IntPtr.Zero : ((global::Java.Lang.Object)inApp).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod("didFormSubmit.(Lcom/eltevan/android/inapp/models/InApp;)V", this, __args);
            }
            finally
            {
                GC.KeepAlive(inApp);
            }
        }

        /// <summary>
        /// Cache for didShowManyTimes, another (InApp, InAppErrorModel) callback.
        /// </summary>
        static Delegate? cb_didShowManyTimes_Lcom_eltevan_android_inapp_models_InApp_Lcom_eltevan_android_inapp_models_InAppErrorModel_;
#pragma warning disable 0169
        static Delegate GetDidShowManyTimes_Lcom_eltevan_android_inapp_models_InApp_Lcom_eltevan_android_inapp_models_InAppErrorModel_Handler()
        {
            if (cb_didShowManyTimes_Lcom_eltevan_android_inapp_models_InApp_Lcom_eltevan_android_inapp_models_InAppErrorModel_ == null)
                cb_didShowManyTimes_Lcom_eltevan_android_inapp_models_InApp_Lcom_eltevan_android_inapp_models_InAppErrorModel_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLL_V)n_DidShowManyTimes_Lcom_eltevan_android_inapp_models_InApp_Lcom_eltevan_android_inapp_models_InAppErrorModel_);
            return cb_didShowManyTimes_Lcom_eltevan_android_inapp_models_InApp_Lcom_eltevan_android_inapp_models_InAppErrorModel_;
        }

        /// <summary>
        /// Same two-argument conversion as didClickOut, dispatching to DidShowManyTimes.
        /// </summary>
        static void n_DidShowManyTimes_Lcom_eltevan_android_inapp_models_InApp_Lcom_eltevan_android_inapp_models_InAppErrorModel_(IntPtr jnienv, IntPtr native__this, IntPtr native_inApp, IntPtr native_errorModel)
        {
            ShowInAppCallback __this = global::Java.Lang.Object.GetObject<ShowInAppCallback>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Com.Eltevan.Android.Inapp.Models.InApp? inApp = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InApp>(native_inApp, JniHandleOwnership.DoNotTransfer);
            global::Com.Eltevan.Android.Inapp.Models.InAppErrorModel? errorModel = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InAppErrorModel>(native_errorModel, JniHandleOwnership.DoNotTransfer);
            __this.DidShowManyTimes(inApp, errorModel);
        }
#pragma warning restore 0169

        [Register("didShowManyTimes", "(Lcom/eltevan/android/inapp/models/InApp;Lcom/eltevan/android/inapp/models/InAppErrorModel;)V", "GetDidShowManyTimes_Lcom_eltevan_android_inapp_models_InApp_Lcom_eltevan_android_inapp_models_InAppErrorModel_Handler")]
        public virtual unsafe void DidShowManyTimes(global::Com.Eltevan.Android.Inapp.Models.InApp? inApp, global::Com.Eltevan.Android.Inapp.Models.InAppErrorModel? errorModel)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue((inApp == null) ? IntPtr.Zero : ((global::Java.Lang.Object)inApp).Handle);
                __args[1] = new JniArgumentValue((errorModel == null) ? IntPtr.Zero : ((global::Java.Lang.Object)errorModel).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod("didShowManyTimes.(Lcom/eltevan/android/inapp/models/InApp;Lcom/eltevan/android/inapp/models/InAppErrorModel;)V", this, __args);
            }
            finally
            {
                GC.KeepAlive(inApp);
                GC.KeepAlive(errorModel);
            }
        }

        /// <summary>
        /// Cache for onFail. The Java method takes String, WebView, String, and p0 to p2 keep that
        /// order.
        /// </summary>
        static Delegate? cb_onFail_Ljava_lang_String_Landroid_webkit_WebView_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetOnFail_Ljava_lang_String_Landroid_webkit_WebView_Ljava_lang_String_Handler()
        {
            if (cb_onFail_Ljava_lang_String_Landroid_webkit_WebView_Ljava_lang_String_ == null)
                cb_onFail_Ljava_lang_String_Landroid_webkit_WebView_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLLL_V)n_OnFail_Ljava_lang_String_Landroid_webkit_WebView_Ljava_lang_String_);
            return cb_onFail_Ljava_lang_String_Landroid_webkit_WebView_Ljava_lang_String_;
        }

        /// <summary>
        /// Marshal method for onFail. The strings arrive as Java string references and are read
        /// into .NET strings, while the WebView becomes its managed object.
        /// </summary>
        static void n_OnFail_Ljava_lang_String_Landroid_webkit_WebView_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
        {
            ShowInAppCallback __this = global::Java.Lang.Object.GetObject<ShowInAppCallback>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // JNIEnv.GetString reads the Java string into a .NET string; DoNotTransfer leaves the
            // reference with the caller.
            string? p0 = global::Android.Runtime.JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            global::Android.Webkit.WebView? p1 = global::Java.Lang.Object.GetObject<global::Android.Webkit.WebView>(native_p1, JniHandleOwnership.DoNotTransfer);
            string? p2 = global::Android.Runtime.JNIEnv.GetString(native_p2, JniHandleOwnership.DoNotTransfer);
            __this.OnFail(p0, p1, p2);
        }
#pragma warning restore 0169

        /// <summary>
        /// Abstract, so there is no managed body that calls into Java; each concrete subclass has
        /// to implement it and receives Java onFail calls through the marshal method above.
        /// </summary>
        [Register("onFail", "(Ljava/lang/String;Landroid/webkit/WebView;Ljava/lang/String;)V", "GetOnFail_Ljava_lang_String_Landroid_webkit_WebView_Ljava_lang_String_Handler")]
        public abstract void OnFail(string? p0, global::Android.Webkit.WebView? p1, string? p2);

        /// <summary>
        /// Cache for onLoad, which takes a String and a WebView.
        /// </summary>
        static Delegate? cb_onLoad_Ljava_lang_String_Landroid_webkit_WebView_;
#pragma warning disable 0169
        static Delegate GetOnLoad_Ljava_lang_String_Landroid_webkit_WebView_Handler()
        {
            if (cb_onLoad_Ljava_lang_String_Landroid_webkit_WebView_ == null)
                cb_onLoad_Ljava_lang_String_Landroid_webkit_WebView_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLL_V)n_OnLoad_Ljava_lang_String_Landroid_webkit_WebView_);
            return cb_onLoad_Ljava_lang_String_Landroid_webkit_WebView_;
        }

        /// <summary>
        /// Converts the string and the WebView, then calls the subclass's OnLoad.
        /// </summary>
        static void n_OnLoad_Ljava_lang_String_Landroid_webkit_WebView_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            ShowInAppCallback __this = global::Java.Lang.Object.GetObject<ShowInAppCallback>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            string? p0 = global::Android.Runtime.JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            global::Android.Webkit.WebView? p1 = global::Java.Lang.Object.GetObject<global::Android.Webkit.WebView>(native_p1, JniHandleOwnership.DoNotTransfer);
            __this.OnLoad(p0, p1);
        }
#pragma warning restore 0169

        /// <summary>
        /// Abstract like OnFail; implementers receive the Java string as p0 and the WebView as p1.
        /// </summary>
        [Register("onLoad", "(Ljava/lang/String;Landroid/webkit/WebView;)V", "GetOnLoad_Ljava_lang_String_Landroid_webkit_WebView_Handler")]
        public abstract void OnLoad(string? p0, global::Android.Webkit.WebView? p1);

        /// <summary>
        /// Cache for onShowTimeFinished, the only callback here with a primitive parameter.
        /// </summary>
        static Delegate? cb_onShowTimeFinished_Ljava_lang_String_Landroid_webkit_WebView_I;
#pragma warning disable 0169
        static Delegate GetOnShowTimeFinished_Ljava_lang_String_Landroid_webkit_WebView_IHandler()
        {
            if (cb_onShowTimeFinished_Ljava_lang_String_Landroid_webkit_WebView_I == null)
                cb_onShowTimeFinished_Ljava_lang_String_Landroid_webkit_WebView_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLLI_V)n_OnShowTimeFinished_Ljava_lang_String_Landroid_webkit_WebView_I);
            return cb_onShowTimeFinished_Ljava_lang_String_Landroid_webkit_WebView_I;
        }

        /// <summary>
        /// p2 arrives as a plain Java int and goes to the override unchanged; only the string and
        /// the WebView need converting.
        /// </summary>
        static void n_OnShowTimeFinished_Ljava_lang_String_Landroid_webkit_WebView_I(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, int p2)
        {
            ShowInAppCallback __this = global::Java.Lang.Object.GetObject<ShowInAppCallback>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            string? p0 = global::Android.Runtime.JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            global::Android.Webkit.WebView? p1 = global::Java.Lang.Object.GetObject<global::Android.Webkit.WebView>(native_p1, JniHandleOwnership.DoNotTransfer);
            __this.OnShowTimeFinished(p0, p1, p2);
        }
#pragma warning restore 0169

        /// <summary>
        /// Abstract; implementers get the int exactly as Java sent it, alongside the converted
        /// string and WebView.
        /// </summary>
        [Register("onShowTimeFinished", "(Ljava/lang/String;Landroid/webkit/WebView;I)V", "GetOnShowTimeFinished_Ljava_lang_String_Landroid_webkit_WebView_IHandler")]
        public abstract void OnShowTimeFinished(string? p0, global::Android.Webkit.WebView? p1, int p2);

        /// <summary>
        /// Cache for onSuccess.
        /// </summary>
        static Delegate? cb_onSuccess_Lcom_eltevan_android_inapp_models_InApp_;
#pragma warning disable 0169
        static Delegate GetOnSuccess_Lcom_eltevan_android_inapp_models_InApp_Handler()
        {
            if (cb_onSuccess_Lcom_eltevan_android_inapp_models_InApp_ == null)
                cb_onSuccess_Lcom_eltevan_android_inapp_models_InApp_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_OnSuccess_Lcom_eltevan_android_inapp_models_InApp_);
            return cb_onSuccess_Lcom_eltevan_android_inapp_models_InApp_;
        }

        /// <summary>
        /// Converts the InApp handle and dispatches to the OnSuccess override.
        /// </summary>
        static void n_OnSuccess_Lcom_eltevan_android_inapp_models_InApp_(IntPtr jnienv, IntPtr native__this, IntPtr native_inapp)
        {
            ShowInAppCallback __this = global::Java.Lang.Object.GetObject<ShowInAppCallback>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Com.Eltevan.Android.Inapp.Models.InApp? inapp = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InApp>(native_inapp, JniHandleOwnership.DoNotTransfer);
            __this.OnSuccess(inapp);
        }
#pragma warning restore 0169

        /// <summary>
        /// Unlike OnFail, OnLoad and OnShowTimeFinished, this method is virtual, so a subclass may
        /// leave it alone and the Java onSuccess runs instead.
        /// </summary>
        [Register("onSuccess", "(Lcom/eltevan/android/inapp/models/InApp;)V", "GetOnSuccess_Lcom_eltevan_android_inapp_models_InApp_Handler")]
        public virtual unsafe void OnSuccess(global::Com.Eltevan.Android.Inapp.Models.InApp? inapp)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue((inapp == null) ? IntPtr.Zero : ((global::Java.Lang.Object)inapp).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod("onSuccess.(Lcom/eltevan/android/inapp/models/InApp;)V", this, __args);
            }
            finally
            {
                GC.KeepAlive(inapp);
            }
        }

        /// <summary>
        /// Shared JNI member table for every call above. It ties the Java class name to this
        /// managed type, and that name must match the Register attribute on the class. Because it
        /// is static readonly, it is set once and reused by all instances and all marshal methods.
        /// </summary>
        private static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers("com/eltevan/android/inapp/callbacks/ShowInAppCallback", typeof(ShowInAppCallback));
    }
}
