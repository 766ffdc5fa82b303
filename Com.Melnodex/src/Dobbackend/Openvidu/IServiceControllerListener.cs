/*
 * Lets managed code and Java exchange listener callbacks for a "leave" request and a
 * "RecodingSteps" step, in both directions. Each interface is paired with an internal invoker that
 * wraps a Java object: the invoker checks the handle's class, holds a global reference to that
 * object's class, and looks up each method ID the first time it is needed before calling through
 * JNI. In the other direction, the Register attribute on each interface method names a static
 * getter on the invoker; the getter builds and caches a delegate whose native entry point finds
 * the managed peer and forwards the call. The outer interface declares no methods of its own.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.Net;

namespace Com.Melnodex.Dobbackend.Openvidu
{
    [global::Android.Runtime.Register("com/melnodex/dobbackend/openvidu/ServiceControllerListener", "", "Com.Melnodex.Dobbackend.Openvidu.IServiceControllerListenerInvoker")]
    public interface IServiceControllerListener : IJavaObject, IDisposable, IJavaPeerable
    {
        /// <summary>
        /// Wraps a Java object that implements RecodingSteps so managed callers can invoke its two
        /// callbacks. The object arrives as a raw handle, usually when Java hands such a listener
        /// to managed code.
        /// </summary>
        [global::Android.Runtime.Register("com/melnodex/dobbackend/openvidu/ServiceControllerListener$RecodingSteps", DoNotGenerateAcw = true)]
        internal class IRecodingStepsInvoker : Java.Lang.Object, IRecodingSteps
        {
            /// <summary>
            /// Global reference to the wrapped object's own runtime class. The constructor creates
            /// it and Dispose releases it, and every GetMethodID lookup below resolves against it.
            /// </summary>
            IntPtr class_ref;

            /// <summary>
            /// The Java class of the RecodingSteps interface itself, read from _members; Validate
            /// checks handles against it. It differs from class_ref, which is the implementing
            /// object's class.
            /// </summary>
            static IntPtr java_class_ref => _members.JniPeerType.PeerReference.Handle;

            public override Java.Interop.JniPeerMembers JniPeerMembers => _members;

            /// <summary>
            /// Reports the instance's concrete class rather than the interface class, so the base
            /// type compares against the class that really implements the methods.
            /// </summary>
            protected override IntPtr ThresholdClass => class_ref;

            protected override global::System.Type ThresholdType => _members.ManagedPeerType;

            /// <summary>
            /// Hides the base GetObject so callers get a typed IRecodingSteps. The shared peer
            /// lookup either returns an existing managed peer for the handle or creates one.
            /// </summary>
            public static new IRecodingSteps? GetObject(IntPtr handle, Android.Runtime.JniHandleOwnership transfer)
            {
                return Java.Lang.Object.GetObject<IRecodingSteps>(handle, transfer);
            }

            /// <summary>
            /// Runs inside the base constructor's argument list, so a handle of the wrong class
            /// throws InvalidCastException, naming the real Java class, before any wrapper state
            /// exists.
            /// </summary>
            static IntPtr Validate(IntPtr handle)
            {
                if (!Android.Runtime.JNIEnv.IsInstanceOf(handle, java_class_ref))
                    throw new InvalidCastException($"Unable to convert instance of type '{Android.Runtime.JNIEnv.GetClassNameFromInstance(handle)}' to type 'com.melnodex.dobbackend.openvidu.ServiceControllerListener.RecodingSteps'.");
                return handle;
            }

            /// <summary>
            /// Releases the class reference before the base disposes the object handle. Zeroing the
            /// field makes a second Dispose skip DeleteGlobalRef instead of deleting the same
            /// reference twice.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                if (this.class_ref != IntPtr.Zero)
                    JNIEnv.DeleteGlobalRef(this.class_ref);
                this.class_ref = IntPtr.Zero;
                base.Dispose(disposing);
            }

            public IRecodingStepsInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
            {
                // GetObjectClass returns a local reference that would become invalid once the
                // current JNI frame ends. Promoting it to a global reference and then freeing the
                // local keeps class_ref valid for the life of this wrapper.
                IntPtr local_ref = JNIEnv.GetObjectClass(Handle);
                this.class_ref = JNIEnv.NewGlobalRef(local_ref);
                JNIEnv.DeleteLocalRef(local_ref);
            }

            /// <summary>
            /// Static, so every instance shares a single delegate; it stays null until Java first
            /// binds onRecodingStepExceptionFailure and asks for the handler.
            /// </summary>
            static Delegate? cb_onRecodingStepExceptionFailure_Ljava_lang_Exception_;
#pragma warning disable 0169
            /// <summary>
            /// Named by the Register attribute on IRecodingSteps.OnRecodingStepExceptionFailure.
            /// The delegate is built once and the cached one is returned on later calls.
            /// </summary>
            static Delegate GetOnRecodingStepExceptionFailure_Ljava_lang_Exception_Handler()
            {
                if (cb_onRecodingStepExceptionFailure_Ljava_lang_Exception_ == null)
                    cb_onRecodingStepExceptionFailure_Ljava_lang_Exception_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_OnRecodingStepExceptionFailure_Ljava_lang_Exception_);
                return cb_onRecodingStepExceptionFailure_Ljava_lang_Exception_;
            }

            /// <summary>
            /// Native entry point Java reaches when it calls onRecodingStepExceptionFailure on a
            /// managed implementation. It turns both raw handles into managed objects and
            /// dispatches through the interface.
            /// </summary>
            static void n_OnRecodingStepExceptionFailure_Ljava_lang_Exception_(IntPtr jnienv, IntPtr native__this, IntPtr native_error)
            {
                // DoNotTransfer leaves the incoming references owned by the JNI call, so wrapping
                // them here neither frees nor takes over those handles.
                global::Com.Melnodex.Dobbackend.Openvidu.IServiceControllerListener.IRecodingSteps __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.Openvidu.IServiceControllerListener.IRecodingSteps>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                global::Java.Lang.Exception? error = global::Java.Lang.Object.GetObject<global::Java.Lang.Exception>(native_error, JniHandleOwnership.DoNotTransfer);
                __this.OnRecodingStepExceptionFailure(error);
            }
#pragma warning restore 0169

            /// <summary>
            /// Per-instance method ID cache; IntPtr.Zero means the lookup has not happened yet, so
            /// the first call pays for GetMethodID and later calls reuse the ID.
            /// </summary>
            IntPtr id_onRecodingStepExceptionFailure_Ljava_lang_Exception_;
            public unsafe void OnRecodingStepExceptionFailure(global::Java.Lang.Exception? error)
            {
                if (id_onRecodingStepExceptionFailure_Ljava_lang_Exception_ == IntPtr.Zero)
                    id_onRecodingStepExceptionFailure_Ljava_lang_Exception_ = JNIEnv.GetMethodID(class_ref, "onRecodingStepExceptionFailure", "(Ljava/lang/Exception;)V");
                // The Java method takes one argument, so one stack slot is enough. The exception
                // is passed by its existing handle, with no new reference created.
                JValue* __args = stackalloc JValue[1];
                __args[0] = new JValue(error);
                JNIEnv.CallVoidMethod(Handle, id_onRecodingStepExceptionFailure_Ljava_lang_Exception_, __args);
            }

            /// <summary>
            /// Same caching scheme as the exception handler, for onRecodingStepSuccess.
            /// </summary>
            static Delegate? cb_onRecodingStepSuccess_Ljava_lang_String_;
#pragma warning disable 0169
            static Delegate GetOnRecodingStepSuccess_Ljava_lang_String_Handler()
            {
                if (cb_onRecodingStepSuccess_Ljava_lang_String_ == null)
                    cb_onRecodingStepSuccess_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_OnRecodingStepSuccess_Ljava_lang_String_);
                return cb_onRecodingStepSuccess_Ljava_lang_String_;
            }

            /// <summary>
            /// Copies the Java string into a managed string before dispatch, so the implementation
            /// never sees the JNI reference.
            /// </summary>
            static void n_OnRecodingStepSuccess_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_response)
            {
                global::Com.Melnodex.Dobbackend.Openvidu.IServiceControllerListener.IRecodingSteps __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.Openvidu.IServiceControllerListener.IRecodingSteps>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                string? response = Android.Runtime.JNIEnv.GetString(native_response, JniHandleOwnership.DoNotTransfer);
                __this.OnRecodingStepSuccess(response!);
            }
#pragma warning restore 0169

            IntPtr id_onRecodingStepSuccess_Ljava_lang_String_;
            public unsafe void OnRecodingStepSuccess(string response)
            {
                if (id_onRecodingStepSuccess_Ljava_lang_String_ == IntPtr.Zero)
                    id_onRecodingStepSuccess_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "onRecodingStepSuccess", "(Ljava/lang/String;)V");
                // A string must become a Java object before it can be passed. NewString creates a
                // local reference, and the DeleteLocalRef after the call frees it so repeated
                // calls do not fill the local reference table.
                IntPtr native_response = JNIEnv.NewString(response);
                JValue* __args = stackalloc JValue[1];
                __args[0] = new JValue(native_response);
                JNIEnv.CallVoidMethod(Handle, id_onRecodingStepSuccess_Ljava_lang_String_, __args);
                JNIEnv.DeleteLocalRef(native_response);
            }

            /// <summary>
            /// Binds this invoker to the Java type name; java_class_ref and ThresholdType both read
            /// from it.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers("com/melnodex/dobbackend/openvidu/ServiceControllerListener$RecodingSteps", typeof(IRecodingStepsInvoker));
        }

        /// <summary>
        /// The third Register argument names IRecodingStepsInvoker, so a Java object of this type
        /// reaching managed code without its own managed peer is wrapped in that invoker.
        /// </summary>
        [global::Android.Runtime.Register("com/melnodex/dobbackend/openvidu/ServiceControllerListener$RecodingSteps", "", "Com.Melnodex.Dobbackend.Openvidu.IServiceControllerListener/IRecodingStepsInvoker")]
        public interface IRecodingSteps : IJavaObject, IDisposable, IJavaPeerable
        {
            /// <summary>
            /// The handler string is "getter name:type, assembly"; it must match the static getter
            /// in IRecodingStepsInvoker exactly, or Java cannot bind the callback.
            /// </summary>
            [Register("onRecodingStepExceptionFailure", "(Ljava/lang/Exception;)V", "GetOnRecodingStepExceptionFailure_Ljava_lang_Exception_Handler:Com.Melnodex.Dobbackend.Openvidu.IServiceControllerListener/IRecodingStepsInvoker, OnBoardingSDK")]
            void OnRecodingStepExceptionFailure(global::Java.Lang.Exception? error);
            [Register("onRecodingStepSuccess", "(Ljava/lang/String;)V", "GetOnRecodingStepSuccess_Ljava_lang_String_Handler:Com.Melnodex.Dobbackend.Openvidu.IServiceControllerListener/IRecodingStepsInvoker, OnBoardingSDK")]
            void OnRecodingStepSuccess(string response);
        }

        /// <summary>
        /// Same wrapper pattern as IRecodingStepsInvoker, for ListenerLeave, which has three
        /// callbacks: connection failure, exception failure and success.
        /// </summary>
        [global::Android.Runtime.Register("com/melnodex/dobbackend/openvidu/ServiceControllerListener$ListenerLeave", DoNotGenerateAcw = true)]
        internal class IListenerLeaveInvoker : global::Java.Lang.Object, IListenerLeave
        {
            /// <summary>
            /// Global class reference with the same lifetime as in IRecodingStepsInvoker: created
            /// in the constructor, freed and zeroed in Dispose.
            /// </summary>
            IntPtr class_ref;

            static IntPtr java_class_ref => _members.JniPeerType.PeerReference.Handle;

            public override Java.Interop.JniPeerMembers JniPeerMembers => _members;

            protected override IntPtr ThresholdClass => class_ref;

            protected override global::System.Type ThresholdType => _members.ManagedPeerType;

            public static new IListenerLeave? GetObject(IntPtr handle, Android.Runtime.JniHandleOwnership transfer)
            {
                return Java.Lang.Object.GetObject<IListenerLeave>(handle, transfer);
            }

            /// <summary>
            /// Checks against the ListenerLeave interface class; a mismatch throws
            /// InvalidCastException before the base constructor runs.
            /// </summary>
            static IntPtr Validate(IntPtr handle)
            {
                if (!Android.Runtime.JNIEnv.IsInstanceOf(handle, java_class_ref))
                    throw new InvalidCastException($"Unable to convert instance of type '{Android.Runtime.JNIEnv.GetClassNameFromInstance(handle)}' to type 'com.melnodex.dobbackend.openvidu.ServiceControllerListener.ListenerLeave'.");
                return handle;
            }

            protected override void Dispose(bool disposing)
            {
                if (this.class_ref != IntPtr.Zero)
                    JNIEnv.DeleteGlobalRef(this.class_ref);
                this.class_ref = IntPtr.Zero;
                base.Dispose(disposing);
            }

            /// <summary>
            /// Turns the local class reference into a global one and frees the local one, as in
            /// IRecodingStepsInvoker's constructor.
            /// </summary>
            public IListenerLeaveInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
            {
                IntPtr local_ref = JNIEnv.GetObjectClass(Handle);
                this.class_ref = JNIEnv.NewGlobalRef(local_ref);
                JNIEnv.DeleteLocalRef(local_ref);
            }

            /// <summary>
            /// Shared delegate for onListenerLeaveConnectionFailure; built the first time the
            /// handler getter runs.
            /// </summary>
            static Delegate? cb_onListenerLeaveConnectionFailure_Ljava_net_HttpURLConnection_;
#pragma warning disable 0169
            static Delegate GetOnListenerLeaveConnectionFailure_Ljava_net_HttpURLConnection_Handler()
            {
                if (cb_onListenerLeaveConnectionFailure_Ljava_net_HttpURLConnection_ == null)
                    cb_onListenerLeaveConnectionFailure_Ljava_net_HttpURLConnection_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_OnListenerLeaveConnectionFailure_Ljava_net_HttpURLConnection_);
                return cb_onListenerLeaveConnectionFailure_Ljava_net_HttpURLConnection_;
            }

            /// <summary>
            /// The failure argument is an HttpURLConnection rather than an exception, wrapped as a
            /// managed Java.Net peer without taking ownership of the handle.
            /// </summary>
            static void n_OnListenerLeaveConnectionFailure_Ljava_net_HttpURLConnection_(IntPtr jnienv, IntPtr native__this, IntPtr native_error)
            {
                global::Com.Melnodex.Dobbackend.Openvidu.IServiceControllerListener.IListenerLeave __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.Openvidu.IServiceControllerListener.IListenerLeave>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                global::Java.Net.HttpURLConnection? error = global::Java.Lang.Object.GetObject<global::Java.Net.HttpURLConnection>(native_error, JniHandleOwnership.DoNotTransfer);
                __this.OnListenerLeaveConnectionFailure(error);
            }
#pragma warning restore 0169

            IntPtr id_onListenerLeaveConnectionFailure_Ljava_net_HttpURLConnection_;
            /// <summary>
            /// Passes the connection object's handle directly. The JNI method signature must match
            /// "(Ljava/net/HttpURLConnection;)V", or GetMethodID fails to find the method.
            /// </summary>
            public unsafe void OnListenerLeaveConnectionFailure(global::Java.Net.HttpURLConnection? error)
            {
                if (id_onListenerLeaveConnectionFailure_Ljava_net_HttpURLConnection_ == IntPtr.Zero)
                    id_onListenerLeaveConnectionFailure_Ljava_net_HttpURLConnection_ = JNIEnv.GetMethodID(class_ref, "onListenerLeaveConnectionFailure", "(Ljava/net/HttpURLConnection;)V");
                JValue* __args = stackalloc JValue[1];
                __args[0] = new JValue(error);
                JNIEnv.CallVoidMethod(Handle, id_onListenerLeaveConnectionFailure_Ljava_net_HttpURLConnection_, __args);
            }

            static Delegate? cb_onListenerLeaveExceptionFailure_Ljava_lang_Exception_;
#pragma warning disable 0169
            static Delegate GetOnListenerLeaveExceptionFailure_Ljava_lang_Exception_Handler()
            {
                if (cb_onListenerLeaveExceptionFailure_Ljava_lang_Exception_ == null)
                    cb_onListenerLeaveExceptionFailure_Ljava_lang_Exception_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_OnListenerLeaveExceptionFailure_Ljava_lang_Exception_);
                return cb_onListenerLeaveExceptionFailure_Ljava_lang_Exception_;
            }

            /// <summary>
            /// Forwards a Java call to onListenerLeaveExceptionFailure to the managed
            /// implementation, following the same steps as the connection-failure entry point.
            /// </summary>
            static void n_OnListenerLeaveExceptionFailure_Ljava_lang_Exception_(IntPtr jnienv, IntPtr native__this, IntPtr native_error)
            {
                global::Com.Melnodex.Dobbackend.Openvidu.IServiceControllerListener.IListenerLeave __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.Openvidu.IServiceControllerListener.IListenerLeave>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                global::Java.Lang.Exception? error = global::Java.Lang.Object.GetObject<global::Java.Lang.Exception>(native_error, JniHandleOwnership.DoNotTransfer);
                __this.OnListenerLeaveExceptionFailure(error);
            }
#pragma warning restore 0169

            IntPtr id_onListenerLeaveExceptionFailure_Ljava_lang_Exception_;
            public unsafe void OnListenerLeaveExceptionFailure(global::Java.Lang.Exception? error)
            {
                if (id_onListenerLeaveExceptionFailure_Ljava_lang_Exception_ == IntPtr.Zero)
                    id_onListenerLeaveExceptionFailure_Ljava_lang_Exception_ = JNIEnv.GetMethodID(class_ref, "onListenerLeaveExceptionFailure", "(Ljava/lang/Exception;)V");
                JValue* __args = stackalloc JValue[1];
                __args[0] = new JValue(error);
                JNIEnv.CallVoidMethod(Handle, id_onListenerLeaveExceptionFailure_Ljava_lang_Exception_, __args);
            }

            static Delegate? cb_onListenerLeaveSuccess_Ljava_lang_String_;
#pragma warning disable 0169
            static Delegate GetOnListenerLeaveSuccess_Ljava_lang_String_Handler()
            {
                if (cb_onListenerLeaveSuccess_Ljava_lang_String_ == null)
                    cb_onListenerLeaveSuccess_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_OnListenerLeaveSuccess_Ljava_lang_String_);
                return cb_onListenerLeaveSuccess_Ljava_lang_String_;
            }

            /// <summary>
            /// The Java string is copied into a managed string before OnListenerLeaveSuccess runs.
            /// </summary>
            static void n_OnListenerLeaveSuccess_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_response)
            {
                global::Com.Melnodex.Dobbackend.Openvidu.IServiceControllerListener.IListenerLeave __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.Openvidu.IServiceControllerListener.IListenerLeave>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                string? response = Android.Runtime.JNIEnv.GetString(native_response, JniHandleOwnership.DoNotTransfer);
                __this.OnListenerLeaveSuccess(response!);
            }
#pragma warning restore 0169

            IntPtr id_onListenerLeaveSuccess_Ljava_lang_String_;
            public unsafe void OnListenerLeaveSuccess(string response)
            {
                if (id_onListenerLeaveSuccess_Ljava_lang_String_ == IntPtr.Zero)
                    id_onListenerLeaveSuccess_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "onListenerLeaveSuccess", "(Ljava/lang/String;)V");
                // The local string reference is freed once CallVoidMethod returns.
                IntPtr native_response = JNIEnv.NewString(response);
                JValue* __args = stackalloc JValue[1];
                __args[0] = new JValue(native_response);
                JNIEnv.CallVoidMethod(Handle, id_onListenerLeaveSuccess_Ljava_lang_String_, __args);
                JNIEnv.DeleteLocalRef(native_response);
            }

            /// <summary>
            /// Ties IListenerLeaveInvoker to the Java type name.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers("com/melnodex/dobbackend/openvidu/ServiceControllerListener$ListenerLeave", typeof(IListenerLeaveInvoker));
        }

        /// <summary>
        /// Maps ListenerLeave to IListenerLeaveInvoker. Each handler string in the method
        /// attributes below must name a getter that exists on that invoker.
        /// </summary>
        [global::Android.Runtime.Register("com/melnodex/dobbackend/openvidu/ServiceControllerListener$ListenerLeave", "", "Com.Melnodex.Dobbackend.Openvidu.IServiceControllerListener/IListenerLeaveInvoker")]
        public interface IListenerLeave : IJavaObject, IDisposable, IJavaPeerable
        {
            [Register("onListenerLeaveConnectionFailure", "(Ljava/net/HttpURLConnection;)V", "GetOnListenerLeaveConnectionFailure_Ljava_net_HttpURLConnection_Handler:Com.Melnodex.Dobbackend.Openvidu.IServiceControllerListener/IListenerLeaveInvoker, OnBoardingSDK")]
            void OnListenerLeaveConnectionFailure(global::Java.Net.HttpURLConnection? error);
            [Register("onListenerLeaveExceptionFailure", "(Ljava/lang/Exception;)V", "GetOnListenerLeaveExceptionFailure_Ljava_lang_Exception_Handler:Com.Melnodex.Dobbackend.Openvidu.IServiceControllerListener/IListenerLeaveInvoker, OnBoardingSDK")]
            void OnListenerLeaveExceptionFailure(global::Java.Lang.Exception? error);
            [Register("onListenerLeaveSuccess", "(Ljava/lang/String;)V", "GetOnListenerLeaveSuccess_Ljava_lang_String_Handler:Com.Melnodex.Dobbackend.Openvidu.IServiceControllerListener/IListenerLeaveInvoker, OnBoardingSDK")]
            void OnListenerLeaveSuccess(string response);
        }
    }

    /// <summary>
    /// Wraps a Java ServiceControllerListener. Since the interface has no methods, this invoker
    /// only validates the handle and manages the class reference.
    /// </summary>
    [global::Android.Runtime.Register("com/melnodex/dobbackend/openvidu/ServiceControllerListener", DoNotGenerateAcw = true)]
    internal class IServiceControllerListenerInvoker : global::Java.Lang.Object, IServiceControllerListener
    {
        IntPtr class_ref;

        static IntPtr java_class_ref => _members.JniPeerType.PeerReference.Handle;

        public override Java.Interop.JniPeerMembers JniPeerMembers => _members;

        protected override IntPtr ThresholdClass => class_ref;

        protected override global::System.Type ThresholdType => _members.ManagedPeerType;

        public static new IServiceControllerListener? GetObject(IntPtr handle, Android.Runtime.JniHandleOwnership transfer)
        {
            return Java.Lang.Object.GetObject<IServiceControllerListener>(handle, transfer);
        }

        /// <summary>
        /// Compares the handle against the outer listener's class, so an object of another type
        /// fails here rather than on later use.
        /// </summary>
        static IntPtr Validate(IntPtr handle)
        {
            if (!Android.Runtime.JNIEnv.IsInstanceOf(handle, java_class_ref))
                throw new InvalidCastException($"Unable to convert instance of type '{Android.Runtime.JNIEnv.GetClassNameFromInstance(handle)}' to type 'com.melnodex.dobbackend.openvidu.ServiceControllerListener'.");
            return handle;
        }

        protected override void Dispose(bool disposing)
        {
            if (this.class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef(this.class_ref);
            this.class_ref = IntPtr.Zero;
            base.Dispose(disposing);
        }

        /// <summary>
        /// Keeps a global reference to the instance's class for ThresholdClass, released in
        /// Dispose.
        /// </summary>
        public IServiceControllerListenerInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
        {
            IntPtr local_ref = JNIEnv.GetObjectClass(Handle);
            this.class_ref = JNIEnv.NewGlobalRef(local_ref);
            JNIEnv.DeleteLocalRef(local_ref);
        }

        static readonly JniPeerMembers _members = new XAPeerMembers("com/melnodex/dobbackend/openvidu/ServiceControllerListener", typeof(IServiceControllerListenerInvoker));
    }

    /// <summary>
    /// Managed side of a Java class under the mono/ package that implements
    /// ServiceControllerListener for managed code.
    /// </summary>
    [global::Android.Runtime.Register("mono/com/melnodex/dobbackend/openvidu/ServiceControllerListenerImplementor")]
    internal sealed class IServiceControllerListenerImplementor : global::Java.Lang.Object, IServiceControllerListener
    {
        /// <summary>
        /// StartCreateInstance allocates the Java object and hands its local reference to the base,
        /// which takes ownership. FinishCreateInstance then runs the no-argument "()V" constructor
        /// on that handle.
        /// </summary>
        public IServiceControllerListenerImplementor() :
            base(global::Android.Runtime.JNIEnv.StartCreateInstance("mono/com/melnodex/dobbackend/openvidu/ServiceControllerListenerImplementor", "()V"), JniHandleOwnership.TransferLocalRef)
        {
            global::Android.Runtime.JNIEnv.FinishCreateInstance(Handle, "()V");
        }

        /// <summary>
        /// Returns true for any argument; with no methods on the interface, this type carries no
        /// handlers that could make it non-empty.
        /// </summary>
        internal static bool __IsEmpty(IServiceControllerListenerImplementor value)
        {
            return true;
        }
    }
}
