/*
 * Exposes the Java OpenViduApi singleton to managed code, with one call, ServiceLeave. The call
 * converts its string arguments into Java strings, passes the listener's handle, and invokes the
 * Java method directly. Results come back later through the IListenerLeave callbacks defined
 * alongside it.
 */
using Android.Runtime;
using Java.Interop;

using System;

namespace Com.Melnodex.Dobbackend.Openvidu
{
    [global::Android.Runtime.Register("com/melnodex/dobbackend/openvidu/OpenViduApi", DoNotGenerateAcw = true)]
    public sealed class OpenViduApi : global::Java.Lang.Object
    {
        /// <summary>
        /// Reads the Java static field INSTANCE on every access and wraps it. TransferLocalRef
        /// gives the returned local reference to the wrapper.
        /// </summary>
        [global::Android.Runtime.Register("INSTANCE")]
        public static global::Com.Melnodex.Dobbackend.Openvidu.OpenViduApi Instance =>
                global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.Openvidu.OpenViduApi>(_members.StaticFields.GetObjectValue("INSTANCE.Lcom/melnodex/dobbackend/openvidu/OpenViduApi;").Handle, JniHandleOwnership.TransferLocalRef)!;

        internal static IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used when a handle to an existing Java OpenViduApi object is wrapped, as when Instance
        /// wraps the static field.
        /// </summary>
        internal OpenViduApi(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        //
        // Parameters:
        //
        //   URL:
        //     URL to invoke the service
        //
        //   listener:
        //     Listener for communication with the service
        [global::Android.Runtime.Register("serviceLeave", "(Ljava/lang/String;Lcom/melnodex/dobbackend/openvidu/ServiceControllerListener$ListenerLeave;Ljava/lang/String;Ljava/lang/String;)V", "")]
        public unsafe void ServiceLeave(global::System.String URL, global::Com.Melnodex.Dobbackend.Openvidu.IServiceControllerListener.IListenerLeave listener, global::System.String transactionData, global::System.String requestMethod)
        {
            // Each NewString creates a local reference, which the finally block frees whether or
            // not the Java call throws.
            IntPtr native_URL = JNIEnv.NewString(URL);
            IntPtr native_transactionData = JNIEnv.NewString(transactionData);
            IntPtr native_requestMethod = JNIEnv.NewString(requestMethod);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[4];
                __args[0] = new JniArgumentValue(native_URL);
                // A null listener is sent to Java as a null reference; any other listener must be
                // a Java.Lang.Object so its handle can be read.
                __args[1] = new JniArgumentValue((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object)listener).Handle);
                __args[2] = new JniArgumentValue(native_transactionData);
                __args[3] = new JniArgumentValue(native_requestMethod);
                // Nonvirtual invocation calls OpenViduApi's own serviceLeave directly, with no
                // override lookup; the argument order must match the JNI signature string.
                _members.InstanceMethods.InvokeNonvirtualVoidMethod("serviceLeave.(Ljava/lang/String;Lcom/melnodex/dobbackend/openvidu/ServiceControllerListener$ListenerLeave;Ljava/lang/String;Ljava/lang/String;)V", this, __args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_URL);
                JNIEnv.DeleteLocalRef(native_transactionData);
                JNIEnv.DeleteLocalRef(native_requestMethod);
                // Keeps the listener's managed peer reachable until the Java call has returned, so
                // it is not collected while Java is still using its handle.
                GC.KeepAlive(listener);
            }
        }

        static readonly JniPeerMembers _members = new XAPeerMembers("com/melnodex/dobbackend/openvidu/OpenViduApi", typeof(OpenViduApi));
    }
}
