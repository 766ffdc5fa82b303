/*
 * Presents a Java interface with a single `startOperation` call, and its nested listener with
 * three callbacks: progress ticks, an `ErrorCode` on failure, and a JSON string on finish. Invoker
 * classes wrap Java objects that implement these interfaces. Managed calls go out through method
 * IDs cached per instance and `CallVoidMethod`. Java calls come back in through static `n_`
 * methods, whose delegates are found through the handler names in the `Register` attributes. Those
 * methods find the managed peer and call the interface member. `IListenerImplementor` is a Java
 * object that turns each callback into a .NET event raised with a stored sender, and the EventArgs
 * classes carry each callback's single value.
 */
using Android.Runtime;
using System;
using System.Text;
using Java.Interop;

namespace Com.Melnodex.Dobbackend.Library.Interactors.Operations.Uploadandcheckoperation {
    /// <summary>
    /// The third `Register` argument names the invoker type used to wrap a Java object of this
    /// interface that has no managed peer.
    /// </summary>
    [Register("com/melnodex/dobbackend/library/interactors/operations/uploadandcheckoperation/UploadAndCheckOperationThread", "", "Com.Melnodex.Dobbackend.Library.Interactors.Operations.Uploadandcheckoperation.IUploadAndCheckOperationThreadInvoker")]
    public interface IUploadAndCheckOperationThread : IJavaObject, IDisposable, IJavaPeerable {

        /// <summary>
        /// The part before the colon names the static method in the invoker that returns the
        /// delegate Java calls for `startOperation`.
        /// </summary>
        [Register ("startOperation", "()V", "GetStartOperationHandler:Com.Melnodex.Dobbackend.Library.Interactors.Operations.Uploadandcheckoperation.IUploadAndCheckOperationThreadInvoker, OnBoardingSDK")]
        void StartOperation ();

        /// <summary>
        /// Wraps any Java object that implements the listener interface, so managed code can call
        /// its three callbacks.
        /// </summary>
        [Register("com/melnodex/dobbackend/library/interactors/operations/uploadandcheckoperation/UploadAndCheckOperationThread$listener", DoNotGenerateAcw=true)]
        internal class IListenerInvoker : global::Java.Lang.Object, global::Com.Melnodex.Dobbackend.Library.Interactors.Operations.Uploadandcheckoperation.IUploadAndCheckOperationThread.IListener {
            /// <summary>
            /// Handle of the listener interface class itself, used only by `Validate`. The instance
            /// field `class_ref` instead holds the object's actual class.
            /// </summary>
            static IntPtr java_class_ref {
                get => _members.JniPeerType.PeerReference.Handle;
            }

            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get => _members;
            }

            /// <summary>
            /// Uses the instance's own class, so method lookups go to the concrete Java class.
            /// </summary>
            protected override IntPtr ThresholdClass {
                get => class_ref;
            }

            protected override global::System.Type ThresholdType {
                get => _members.ManagedPeerType;
            }

            /// <summary>
            /// Global reference to the wrapped object's class, set in the constructor and released
            /// in `Dispose`.
            /// </summary>
            IntPtr class_ref;

            public static Com.Melnodex.Dobbackend.Library.Interactors.Operations.Uploadandcheckoperation.IUploadAndCheckOperationThread.IListener? GetObject(IntPtr handle, JniHandleOwnership transfer)
            {
                return Java.Lang.Object.GetObject<Com.Melnodex.Dobbackend.Library.Interactors.Operations.Uploadandcheckoperation.IUploadAndCheckOperationThread.IListener>(handle, transfer);
            }

            /// <summary>
            /// Runs before the base constructor stores the handle. A handle whose object does not
            /// implement the interface is rejected with an `InvalidCastException` that names both
            /// Java types.
            /// </summary>
            static IntPtr Validate(IntPtr handle)
            {
                if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                    throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                            JNIEnv.GetClassNameFromInstance (handle), "com.melnodex.dobbackend.library.interactors.operations.uploadandcheckoperation.UploadAndCheckOperationThread.listener"));
                return handle;
            }

            /// <summary>
            /// Deletes the global class reference once. Zeroing it afterwards means a repeated
            /// `Dispose` does not delete it again.
            /// </summary>
            protected override void Dispose (bool disposing)
            {
                if (this.class_ref != IntPtr.Zero)
                    JNIEnv.DeleteGlobalRef (this.class_ref);
                this.class_ref = IntPtr.Zero;
                base.Dispose (disposing);
            }

            /// <summary>
            /// The class reference comes back as a local reference, which is only valid in the
            /// current JNI frame. It is promoted to a global reference so it lasts as long as this
            /// peer, and the local one is dropped.
            /// </summary>
            public IListenerInvoker(IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
            {
                IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
                this.class_ref = JNIEnv.NewGlobalRef (local_ref);
                JNIEnv.DeleteLocalRef (local_ref);
            }

            /// <summary>
            /// Built lazily on first request and then reused. The static field keeps the delegate
            /// reachable while Java holds a pointer to it.
            /// </summary>
            static Delegate? cb_onUpdateProgressUploadAndCheckFile_I;
            static Delegate GetOnUpdateProgressUploadAndCheckFile_IHandler ()
            {
                if (cb_onUpdateProgressUploadAndCheckFile_I == null)
                    cb_onUpdateProgressUploadAndCheckFile_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_OnUpdateProgressUploadAndCheckFile_I);
                return cb_onUpdateProgressUploadAndCheckFile_I;
            }

            /// <summary>
            /// Entry point Java calls for the progress callback. `DoNotTransfer` is used because
            /// Java still owns `native__this`. The managed peer then receives `ticks` unchanged.
            /// </summary>
            static void n_OnUpdateProgressUploadAndCheckFile_I (IntPtr jnienv, IntPtr native__this, int ticks)
            {
                Com.Melnodex.Dobbackend.Library.Interactors.Operations.Uploadandcheckoperation.IUploadAndCheckOperationThread.IListener __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Dobbackend.Library.Interactors.Operations.Uploadandcheckoperation.IUploadAndCheckOperationThread.IListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                __this.OnUpdateProgressUploadAndCheckFile (ticks);
            }

            /// <summary>
            /// Method ID cached per instance. It is looked up on `class_ref` the first time the
            /// callback is called and reused afterwards.
            /// </summary>
            IntPtr id_onUpdateProgressUploadAndCheckFile_I;
            public unsafe void OnUpdateProgressUploadAndCheckFile (int ticks)
            {
                if (id_onUpdateProgressUploadAndCheckFile_I == IntPtr.Zero)
                    id_onUpdateProgressUploadAndCheckFile_I = JNIEnv.GetMethodID (class_ref, "onUpdateProgressUploadAndCheckFile", "(I)V");
                // A single int argument. A call such as `ticks = 42` passes 42 straight to the
                // Java method.
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (ticks);
                JNIEnv.CallVoidMethod (Handle, id_onUpdateProgressUploadAndCheckFile_I, __args);
            }

            static Delegate? cb_onUploadAndCheckFileError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_;
            static Delegate GetOnUploadAndCheckFileError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_Handler ()
            {
                if (cb_onUploadAndCheckFileError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_ == null)
                    cb_onUploadAndCheckFileError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnUploadAndCheckFileError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_);
                return cb_onUploadAndCheckFileError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_;
            }

            static void n_OnUploadAndCheckFileError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_errorCode)
            {
                Com.Melnodex.Dobbackend.Library.Interactors.Operations.Uploadandcheckoperation.IUploadAndCheckOperationThread.IListener __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Dobbackend.Library.Interactors.Operations.Uploadandcheckoperation.IUploadAndCheckOperationThread.IListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                // Wraps the incoming error object without taking ownership of the reference, which
                // still belongs to the Java caller.
                Com.Melnodex.Dobbackend.Library.Entities.ErrorCode? errorCode = global::Java.Lang.Object.GetObject<Com.Melnodex.Dobbackend.Library.Entities.ErrorCode> (native_errorCode, JniHandleOwnership.DoNotTransfer);
                __this.OnUploadAndCheckFileError (errorCode!);
            }

            IntPtr id_onUploadAndCheckFileError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_;
            public unsafe void OnUploadAndCheckFileError (Com.Melnodex.Dobbackend.Library.Entities.ErrorCode errorCode)
            {
                if (id_onUploadAndCheckFileError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_ == IntPtr.Zero)
                    id_onUploadAndCheckFileError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_ = JNIEnv.GetMethodID (class_ref, "onUploadAndCheckFileError", "(Lcom/melnodex/dobbackend/library/entities/ErrorCode;)V");
                JValue* __args = stackalloc JValue [1];
                // A null `errorCode` is passed as Java null.
                __args [0] = new JValue (errorCode == null ? IntPtr.Zero : ((global::Java.Lang.Object) errorCode).Handle);
                JNIEnv.CallVoidMethod (Handle, id_onUploadAndCheckFileError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_, __args);
            }

            static Delegate? cb_onUploadAndCheckFileFinish_Ljava_lang_String_;
            static Delegate GetOnUploadAndCheckFileFinish_Ljava_lang_String_Handler ()
            {
                if (cb_onUploadAndCheckFileFinish_Ljava_lang_String_ == null)
                    cb_onUploadAndCheckFileFinish_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnUploadAndCheckFileFinish_Ljava_lang_String_);
                return cb_onUploadAndCheckFileFinish_Ljava_lang_String_;
            }

            static void n_OnUploadAndCheckFileFinish_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_jsonResponse)
            {
                Com.Melnodex.Dobbackend.Library.Interactors.Operations.Uploadandcheckoperation.IUploadAndCheckOperationThread.IListener __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Dobbackend.Library.Interactors.Operations.Uploadandcheckoperation.IUploadAndCheckOperationThread.IListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                // Copies the Java string into a managed string, leaving the caller's reference
                // untouched.
                string? jsonResponse = JNIEnv.GetString (native_jsonResponse, JniHandleOwnership.DoNotTransfer);
                __this.OnUploadAndCheckFileFinish (jsonResponse!);
            }

            IntPtr id_onUploadAndCheckFileFinish_Ljava_lang_String_;
            public unsafe void OnUploadAndCheckFileFinish (string jsonResponse)
            {
                if (id_onUploadAndCheckFileFinish_Ljava_lang_String_ == IntPtr.Zero)
                    id_onUploadAndCheckFileFinish_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onUploadAndCheckFileFinish", "(Ljava/lang/String;)V");
                // Creates a local Java string for the argument and deletes it after the call.
                IntPtr native_jsonResponse = JNIEnv.NewString (jsonResponse);
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (native_jsonResponse);
                JNIEnv.CallVoidMethod (Handle, id_onUploadAndCheckFileFinish_Ljava_lang_String_, __args);
                JNIEnv.DeleteLocalRef (native_jsonResponse);
            }
            /// <summary>
            /// Member table for the listener interface class. It supplies `java_class_ref` and the
            /// managed peer type.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/dobbackend/library/interactors/operations/uploadandcheckoperation/UploadAndCheckOperationThread$listener", typeof (IListenerInvoker));
        }

        /// <summary>
        /// The third argument names `IListenerInvoker` as the wrapper for Java listener objects
        /// that have no managed peer.
        /// </summary>
        [Register("com/melnodex/dobbackend/library/interactors/operations/uploadandcheckoperation/UploadAndCheckOperationThread$listener", "", "Com.Melnodex.Dobbackend.Library.Interactors.Operations.Uploadandcheckoperation.IUploadAndCheckOperationThread/IListenerInvoker")]
        public interface IListener : IJavaObject, IDisposable, IJavaPeerable {
            /// <summary>
            /// Each callback's `Register` entry pairs the Java method name and signature with the
            /// invoker's handler method for that callback.
            /// </summary>
            [Register ("onUpdateProgressUploadAndCheckFile", "(I)V", "GetOnUpdateProgressUploadAndCheckFile_IHandler:Com.Melnodex.Dobbackend.Library.Interactors.Operations.Uploadandcheckoperation.IUploadAndCheckOperationThread/IListenerInvoker, OnBoardingSDK")]
            void OnUpdateProgressUploadAndCheckFile (int ticks);

            [Register ("onUploadAndCheckFileError", "(Lcom/melnodex/dobbackend/library/entities/ErrorCode;)V", "GetOnUploadAndCheckFileError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_Handler:Com.Melnodex.Dobbackend.Library.Interactors.Operations.Uploadandcheckoperation.IUploadAndCheckOperationThread/IListenerInvoker, OnBoardingSDK")]
            void OnUploadAndCheckFileError (Com.Melnodex.Dobbackend.Library.Entities.ErrorCode errorCode);

            [Register ("onUploadAndCheckFileFinish", "(Ljava/lang/String;)V", "GetOnUploadAndCheckFileFinish_Ljava_lang_String_Handler:Com.Melnodex.Dobbackend.Library.Interactors.Operations.Uploadandcheckoperation.IUploadAndCheckOperationThread/IListenerInvoker, OnBoardingSDK")]
            void OnUploadAndCheckFileFinish (string jsonResponse);
        }

        /// <summary>
        /// Managed listener backed by the Java class registered here. Java calls to the listener
        /// reach the three methods below.
        /// </summary>
        [global::Android.Runtime.Register ("mono/com/melnodex/dobbackend/library/interactors/operations/uploadandcheckoperation/UploadAndCheckOperationThread_listenerImplementor")]
        internal sealed class IListenerImplementor : global::Java.Lang.Object, IUploadAndCheckOperationThread.IListener {
            /// <summary>
            /// Passed as the sender of every event this object raises.
            /// </summary>
            object? sender;

            /// <summary>
            /// The base constructor creates the Java instance through its no-argument constructor.
            /// `FinishCreateInstance` runs that constructor only after this peer holds the handle.
            /// </summary>
            public IListenerImplementor (object sender) : base (
                Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/melnodex/dobbackend/library/interactors/operations/uploadandcheckoperation/UploadAndCheckOperationThread_listenerImplementor", "()V"),
                JniHandleOwnership.TransferLocalRef)
            {
                Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
                this.sender = sender;
            }

            #pragma warning disable 0649
            public EventHandler<UpdateProgressUploadAndCheckFileEventArgs>? OnUpdateProgressUploadAndCheckFileHandler;
            #pragma warning restore 0649

            public void OnUpdateProgressUploadAndCheckFile (int ticks)
            {
                // The handler is copied to a local first, so a handler removed between the null
                // check and the call cannot cause a null invocation.
                var __h = OnUpdateProgressUploadAndCheckFileHandler;
                if (__h != null)
                    __h (sender, new UpdateProgressUploadAndCheckFileEventArgs (ticks));
            }

            #pragma warning disable 0649
            /// <summary>
            /// Subscribers for error callbacks. They receive the `ErrorCode` inside
            /// `UploadAndCheckFileErrorEventArgs`.
            /// </summary>
            public EventHandler<UploadAndCheckFileErrorEventArgs>? OnUploadAndCheckFileErrorHandler;
            #pragma warning restore 0649

            public void OnUploadAndCheckFileError (Com.Melnodex.Dobbackend.Library.Entities.ErrorCode errorCode)
            {
                var __h = OnUploadAndCheckFileErrorHandler;
                if (__h != null)
                    __h (sender, new UploadAndCheckFileErrorEventArgs (errorCode));
            }

            #pragma warning disable 0649
            /// <summary>
            /// Subscribers for finish callbacks. They receive the JSON string inside
            /// `UploadAndCheckFileFinishEventArgs`.
            /// </summary>
            public EventHandler<UploadAndCheckFileFinishEventArgs>? OnUploadAndCheckFileFinishHandler;
            #pragma warning restore 0649

            public void OnUploadAndCheckFileFinish (string jsonResponse)
            {
                var __h = OnUploadAndCheckFileFinishHandler;
                if (__h != null)
                    __h (sender, new UploadAndCheckFileFinishEventArgs (jsonResponse));
            }

            /// <summary>
            /// True only when none of the three handler fields has a subscriber.
            /// </summary>
            internal static bool __IsEmpty (IListenerImplementor value)
            {
                return value.OnUpdateProgressUploadAndCheckFileHandler == null && value.OnUploadAndCheckFileErrorHandler == null && value.OnUploadAndCheckFileFinishHandler == null;
            }
        }

        /// <summary>
        /// Carries the progress value exactly as Java passed it.
        /// </summary>
        public class UpdateProgressUploadAndCheckFileEventArgs : EventArgs {
            public UpdateProgressUploadAndCheckFileEventArgs (int ticks)
            {
                this.ticks = ticks;
            }

            int ticks;
            public int Ticks {
                get { return ticks; }
            }
        }

        /// <summary>
        /// Carries the `ErrorCode` from the error callback, which may be null when Java passed
        /// null.
        /// </summary>
        public class UploadAndCheckFileErrorEventArgs : EventArgs {
            public UploadAndCheckFileErrorEventArgs (Com.Melnodex.Dobbackend.Library.Entities.ErrorCode errorCode)
            {
                this.errorCode = errorCode;
            }

            Com.Melnodex.Dobbackend.Library.Entities.ErrorCode errorCode;
            public Com.Melnodex.Dobbackend.Library.Entities.ErrorCode ErrorCode {
                get { return errorCode; }
            }
        }

        /// <summary>
        /// Carries the JSON string from the finish callback.
        /// </summary>
        public class UploadAndCheckFileFinishEventArgs : EventArgs {
            public UploadAndCheckFileFinishEventArgs (string jsonResponse)
            {
                this.jsonResponse = jsonResponse;
            }

            string jsonResponse;
            public string JsonResponse {
                get { return jsonResponse; }
            }
        }
    }

    /// <summary>
    /// Wraps any Java object that implements the operation-thread interface, so managed code can
    /// call `startOperation` on it.
    /// </summary>
    [Register("com/melnodex/dobbackend/library/interactors/operations/uploadandcheckoperation/UploadAndCheckOperationThread", DoNotGenerateAcw=true)]
    internal class IUploadAndCheckOperationThreadInvoker : global::Java.Lang.Object, IUploadAndCheckOperationThread {

        /// <summary>
        /// Handle of the interface class itself, checked in `Validate`. The instance field
        /// `class_ref` holds the concrete class and is used for method IDs.
        /// </summary>
        static IntPtr java_class_ref {
            get => _members.JniPeerType.PeerReference.Handle;
        }

        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get => _members;
        }

        protected override IntPtr ThresholdClass {
            get => class_ref;
        }

        protected override global::System.Type ThresholdType {
            get => _members.ManagedPeerType;
        }

        IntPtr class_ref;

        public static IUploadAndCheckOperationThread? GetObject(IntPtr handle, JniHandleOwnership transfer)
        {
            return global::Java.Lang.Object.GetObject<IUploadAndCheckOperationThread>(handle, transfer);
        }

        /// <summary>
        /// Refuses to wrap a handle whose object does not implement the interface. It runs before
        /// the base constructor stores the handle.
        /// </summary>
        static IntPtr Validate(IntPtr handle)
        {
            if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                        JNIEnv.GetClassNameFromInstance (handle), "com.melnodex.dobbackend.library.interactors.operations.uploadandcheckoperation.UploadAndCheckOperationThread"));
            return handle;
        }

        /// <summary>
        /// Releases the global class reference at most once, then passes disposal to the base.
        /// </summary>
        protected override void Dispose (bool disposing)
        {
            if (this.class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef (this.class_ref);
            this.class_ref = IntPtr.Zero;
            base.Dispose (disposing);
        }

        /// <summary>
        /// Promotes the object's class from a local reference to a global one that lives as long as
        /// this peer.
        /// </summary>
        public IUploadAndCheckOperationThreadInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
        {
            IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
            class_ref = JNIEnv.NewGlobalRef (local_ref);
            JNIEnv.DeleteLocalRef (local_ref);
        }

        /// <summary>
        /// Delegate created once on first request and held in a static field, so it stays reachable
        /// while Java can call it.
        /// </summary>
        static Delegate? cb_startOperation;
        static Delegate GetStartOperationHandler ()
        {
            if (cb_startOperation == null)
                cb_startOperation = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_StartOperation);
            return cb_startOperation;
        }

        /// <summary>
        /// Called from Java. It finds the managed peer without taking ownership of `native__this`
        /// and runs its `StartOperation`.
        /// </summary>
        static void n_StartOperation (IntPtr jnienv, IntPtr native__this)
        {
            IUploadAndCheckOperationThread? __this = global::Java.Lang.Object.GetObject<IUploadAndCheckOperationThread> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.StartOperation ();
        }

        /// <summary>
        /// Zero until the first `StartOperation` call, which looks up and caches the method ID.
        /// </summary>
        IntPtr id_startOperation;
        public unsafe void StartOperation ()
        {
            if (id_startOperation == IntPtr.Zero)
                id_startOperation = JNIEnv.GetMethodID (class_ref, "startOperation", "()V");
            // Makes a virtual, argument-less call on the Java object.
            JNIEnv.CallVoidMethod (Handle, id_startOperation);
        }
        /// <summary>
        /// Member table for the interface class. It backs `java_class_ref`, `JniPeerMembers` and
        /// `ThresholdType`.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/dobbackend/library/interactors/operations/uploadandcheckoperation/UploadAndCheckOperationThread", typeof (IUploadAndCheckOperationThreadInvoker));
    }
}
