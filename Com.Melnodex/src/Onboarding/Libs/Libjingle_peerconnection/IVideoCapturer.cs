/*
 * Declares the managed view of a Java video-capturer interface and its nested frame-observer
 * interface, each member tied by a Register attribute to a Java method name and JNI signature.
 * ICapturerObserverInvoker wraps a Java object that implements the observer. Managed calls on it
 * look up a method ID on the object's class and invoke it through JNI, while its static n_ methods
 * carry calls coming from Java into a managed implementation. Arrays cross the boundary as copies,
 * and in both directions a non-null array is copied back after the call so that the receiver's
 * edits reach the caller. The invoker holds a global reference to its object's class until it is
 * disposed.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection;

namespace Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='com.melnodex.onboarding.libs.libjingle_peerconnection']/interface[@name='VideoCapturer']"
    [global::Android.Runtime.Register ("com/melnodex/onboarding/libs/libjingle_peerconnection/VideoCapturer", "", "Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.IVideoCapturerInvoker")]
    public interface IVideoCapturer : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
    
        /// <summary>
        /// The Java getter isScreencast with signature ()Z is exposed as a read-only property; its
        /// callback handler is looked up on IVideoCapturerInvoker, the invoker type named on the
        /// interface's Register attribute.
        /// </summary>
        bool IsScreencast {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.libs.libjingle_peerconnection']/interface[@name='VideoCapturer']/method[@name='isScreencast' and count(parameter)=0]"
            [global::Android.Runtime.Register ("isScreencast", "()Z", "GetIsScreencastHandler:Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.IVideoCapturerInvoker, OnBoardingSDK")]
            get;
        }
    
        // Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.libs.libjingle_peerconnection']/interface[@name='VideoCapturer']/method[@name='changeCaptureFormat' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
        [global::Android.Runtime.Register ("changeCaptureFormat", "(III)V", "GetChangeCaptureFormat_IIIHandler:Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.IVideoCapturerInvoker, OnBoardingSDK")]
        void ChangeCaptureFormat (int var1, int var2, int var3);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.libs.libjingle_peerconnection']/interface[@name='VideoCapturer']/method[@name='dispose' and count(parameter)=0]"
        [global::Android.Runtime.Register ("dispose", "()V", "GetDisposeHandler:Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.IVideoCapturerInvoker, OnBoardingSDK")]
        new void Dispose ();

        // Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.libs.libjingle_peerconnection']/interface[@name='VideoCapturer']/method[@name='initialize' and count(parameter)=3 and parameter[1][@type='com.melnodex.onboarding.libs.libjingle_peerconnection.SurfaceTextureHelper'] and parameter[2][@type='android.content.Context'] and parameter[3][@type='com.melnodex.onboarding.libs.libjingle_peerconnection.VideoCapturer.CapturerObserver']]"
        [global::Android.Runtime.Register ("initialize", "(Lcom/melnodex/onboarding/libs/libjingle_peerconnection/SurfaceTextureHelper;Landroid/content/Context;Lcom/melnodex/onboarding/libs/libjingle_peerconnection/VideoCapturer$CapturerObserver;)V", "GetInitialize_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_SurfaceTextureHelper_Landroid_content_Context_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_VideoCapturer_CapturerObserver_Handler:Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.IVideoCapturerInvoker, OnBoardingSDK")]
        void Initialize (global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.SurfaceTextureHelper var1, global::Android.Content.Context var2, global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.IVideoCapturer.ICapturerObserver var3);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.libs.libjingle_peerconnection']/interface[@name='VideoCapturer']/method[@name='startCapture' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
        [global::Android.Runtime.Register ("startCapture", "(III)V", "GetStartCapture_IIIHandler:Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.IVideoCapturerInvoker, OnBoardingSDK")]
        void StartCapture (int var1, int var2, int var3);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.libs.libjingle_peerconnection']/interface[@name='VideoCapturer']/method[@name='stopCapture' and count(parameter)=0]"
        [global::Android.Runtime.Register ("stopCapture", "()V", "GetStopCaptureHandler:Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.IVideoCapturerInvoker, OnBoardingSDK")]
        void StopCapture ();

        /// <summary>
        /// DoNotGenerateAcw=true marks this as a wrapper over an existing Java object, so no Java
        /// callable class is created for it; it is the invoker type named on ICapturerObserver's
        /// Register attribute.
        /// </summary>
        [global::Android.Runtime.Register ("com/melnodex/onboarding/libs/libjingle_peerconnection/VideoCapturer$CapturerObserver", DoNotGenerateAcw=true)]
        internal class ICapturerObserverInvoker : global::Java.Lang.Object, global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.IVideoCapturer.ICapturerObserver {
            /// <summary>
            /// One shared member table, keyed by the Java interface name, serves every invoker
            /// instance; it supplies both the interface's class reference and the managed peer
            /// type.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/libs/libjingle_peerconnection/VideoCapturer$CapturerObserver", typeof (ICapturerObserverInvoker));

            /// <summary>
            /// This is the class of the interface itself, used only by Validate to type-check
            /// incoming handles; method lookups use the per-instance class_ref instead.
            /// </summary>
            static IntPtr java_class_ref {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get { return _members; }
            }

            /// <summary>
            /// The threshold is the runtime class of the wrapped object, captured in the
            /// constructor, rather than the interface class.
            /// </summary>
            protected override IntPtr ThresholdClass {
                get { return class_ref; }
            }

            protected override global::System.Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Global reference to the wrapped object's runtime class; it is nonzero from
            /// construction until Dispose, and every GetMethodID call depends on it.
            /// </summary>
            IntPtr class_ref;

            /// <summary>
            /// Returns the managed peer for a JNI handle; transfer says whether ownership of that
            /// reference passes to the wrapper.
            /// </summary>
            public static new global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.IVideoCapturer.ICapturerObserver? GetObject (IntPtr handle, JniHandleOwnership transfer)
            {
                return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.IVideoCapturer.ICapturerObserver> (handle, transfer);
            }

            /// <summary>
            /// Runs inside the constructor's base-call argument, so a handle of the wrong type
            /// throws before any wrapper state is set up.
            /// </summary>
            static IntPtr Validate (IntPtr handle)
            {
                // For example, a handle to an object that does not implement
                // VideoCapturer$CapturerObserver fails here, and the message names both the actual
                // Java class and the expected one.
                if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                    throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                            JNIEnv.GetClassNameFromInstance (handle), "com.melnodex.onboarding.libs.libjingle_peerconnection.VideoCapturer.CapturerObserver"));
                return handle;
            }

            /// <summary>
            /// Frees the class reference before the base disposal releases the object handle.
            /// </summary>
            protected override void Dispose (bool disposing)
            {
                if (this.class_ref != IntPtr.Zero)
                    JNIEnv.DeleteGlobalRef (this.class_ref);
                // Zeroing the field makes a repeated Dispose skip the delete, so the same global
                // reference is never freed twice.
                this.class_ref = IntPtr.Zero;
                base.Dispose (disposing);
            }

            /// <summary>
            /// The handle has already passed Validate by the time the body runs, so GetObjectClass
            /// below sees an object of the expected interface type.
            /// </summary>
            public ICapturerObserverInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
            {
                // GetObjectClass returns a local reference, which is valid only for the current
                // JNI frame, so it cannot be stored as-is.
                IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
                // Promoting it to a global reference keeps the class usable across calls and
                // threads until Dispose deletes it.
                this.class_ref = JNIEnv.NewGlobalRef (local_ref);
                // With the global reference made, the local one is released at once so it does not
                // hold a slot in the local reference table.
                JNIEnv.DeleteLocalRef (local_ref);
            }

            /// <summary>
            /// Cached across all instances: the delegate is built at most once and then reused for
            /// every registration request.
            /// </summary>
            static Delegate? cb_onByteBufferFrameCaptured_arrayBIIIJ;
#pragma warning disable 0169
            /// <summary>
            /// Its name matches the handler named on OnByteBufferFrameCaptured's Register
            /// attribute, which is how the runtime finds it when a managed class implements the
            /// interface.
            /// </summary>
            static Delegate GetOnByteBufferFrameCaptured_arrayBIIIJHandler ()
            {
                // The null check is not locked, so concurrent first calls may each build a
                // delegate; the last assignment wins and either delegate routes to the same static
                // method.
                if (cb_onByteBufferFrameCaptured_arrayBIIIJ == null)
                    cb_onByteBufferFrameCaptured_arrayBIIIJ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLIIIJ_V) n_OnByteBufferFrameCaptured_arrayBIIIJ);
                return cb_onByteBufferFrameCaptured_arrayBIIIJ;
            }

            /// <summary>
            /// This is the entry point for calls from Java: the JNI environment and the Java
            /// receiver come first, followed by the method's own arguments in Java order.
            /// </summary>
            static void n_OnByteBufferFrameCaptured_arrayBIIIJ (IntPtr jnienv, IntPtr native__this, IntPtr native_var1, int var2, int var3, int var4, long var5)
            {
                // DoNotTransfer leaves ownership of the receiver reference with the Java caller;
                // the trailing ! asserts that a managed peer exists for it.
                global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.IVideoCapturer.ICapturerObserver __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.IVideoCapturer.ICapturerObserver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                // Java's byte[] is copied into a new managed array, so the implementation works on
                // a copy rather than on the Java array itself.
                var var1 = (byte[]) JNIEnv.GetArray (native_var1, JniHandleOwnership.DoNotTransfer, typeof (byte));
                __this.OnByteBufferFrameCaptured (var1, var2, var3, var4, var5);
                // Writing the copy back lets changes the managed implementation made to the bytes
                // show up in the Java caller's array; a null array skips this.
                if (var1 != null)
                    JNIEnv.CopyArray (var1, native_var1);
            }
#pragma warning restore 0169

            /// <summary>
            /// Cache for the Java method ID; IntPtr.Zero means it has not been looked up yet, and
            /// the lookup happens once per invoker instance.
            /// </summary>
            IntPtr id_onByteBufferFrameCaptured_arrayBIIIJ;
            /// <summary>
            /// Calls from managed code into the wrapped Java observer.
            /// </summary>
            public unsafe void OnByteBufferFrameCaptured (byte[] var1, int var2, int var3, int var4, long var5)
            {
                // The lookup uses the JNI signature ([BIIIJ)V, meaning byte[], int, int, int,
                // long, returning void, resolved against the object's own class.
                if (id_onByteBufferFrameCaptured_arrayBIIIJ == IntPtr.Zero)
                    id_onByteBufferFrameCaptured_arrayBIIIJ = JNIEnv.GetMethodID (class_ref, "onByteBufferFrameCaptured", "([BIIIJ)V");
                // The managed bytes are copied into a new Java array, which is the argument the
                // Java method actually receives.
                IntPtr native_var1 = JNIEnv.NewArray (var1);
                // JNI arguments are passed as a stack-allocated JValue block in parameter order;
                // the array travels as its reference.
                JValue* __args = stackalloc JValue [5];
                __args [0] = new JValue (native_var1);
                __args [1] = new JValue (var2);
                __args [2] = new JValue (var3);
                __args [3] = new JValue (var4);
                __args [4] = new JValue (var5);
                JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onByteBufferFrameCaptured_arrayBIIIJ, __args);
                // After the call, any changes the Java side made to the array are copied back into
                // the caller's managed array, and the local reference is freed.
                if (var1 != null) {
                    JNIEnv.CopyArray (native_var1, var1);
                    JNIEnv.DeleteLocalRef (native_var1);
                }
            }

            /// <summary>
            /// Same lazy, shared caching pattern as the frame callback delegate, here for a method
            /// taking one boolean.
            /// </summary>
            static Delegate? cb_onCapturerStarted_Z;
#pragma warning disable 0169
            static Delegate GetOnCapturerStarted_ZHandler ()
            {
                if (cb_onCapturerStarted_Z == null)
                    cb_onCapturerStarted_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_OnCapturerStarted_Z);
                return cb_onCapturerStarted_Z;
            }

            /// <summary>
            /// Java's boolean arrives already marshalled as a bool, so it is passed straight to the
            /// managed implementation.
            /// </summary>
            static void n_OnCapturerStarted_Z (IntPtr jnienv, IntPtr native__this, bool var1)
            {
                global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.IVideoCapturer.ICapturerObserver __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.IVideoCapturer.ICapturerObserver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                __this.OnCapturerStarted (var1);
            }
#pragma warning restore 0169

            /// <summary>
            /// Per-instance method ID cache, resolved on first use for the signature (Z)V.
            /// </summary>
            IntPtr id_onCapturerStarted_Z;
            public unsafe void OnCapturerStarted (bool var1)
            {
                if (id_onCapturerStarted_Z == IntPtr.Zero)
                    id_onCapturerStarted_Z = JNIEnv.GetMethodID (class_ref, "onCapturerStarted", "(Z)V");
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (var1);
                JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onCapturerStarted_Z, __args);
            }

            /// <summary>
            /// Lazily built delegate for the no-argument stop callback, shared by all instances.
            /// </summary>
            static Delegate? cb_onCapturerStopped;
#pragma warning disable 0169
            static Delegate GetOnCapturerStoppedHandler ()
            {
                if (cb_onCapturerStopped == null)
                    cb_onCapturerStopped = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnCapturerStopped);
                return cb_onCapturerStopped;
            }

            /// <summary>
            /// No arguments need converting; the call only resolves the managed receiver and
            /// forwards.
            /// </summary>
            static void n_OnCapturerStopped (IntPtr jnienv, IntPtr native__this)
            {
                global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.IVideoCapturer.ICapturerObserver __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.IVideoCapturer.ICapturerObserver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                __this.OnCapturerStopped ();
            }
#pragma warning restore 0169

            /// <summary>
            /// Zero until the first call resolves onCapturerStopped with signature ()V.
            /// </summary>
            IntPtr id_onCapturerStopped;
            public unsafe void OnCapturerStopped ()
            {
                if (id_onCapturerStopped == IntPtr.Zero)
                    id_onCapturerStopped = JNIEnv.GetMethodID (class_ref, "onCapturerStopped", "()V");
                // With no arguments, the overload without an argument block is used.
                JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onCapturerStopped);
            }

            /// <summary>
            /// Shared, lazily built delegate for the texture frame callback, whose fourth argument
            /// is a float array.
            /// </summary>
            static Delegate? cb_onTextureFrameCaptured_IIIarrayFIJ;
#pragma warning disable 0169
            static Delegate GetOnTextureFrameCaptured_IIIarrayFIJHandler ()
            {
                if (cb_onTextureFrameCaptured_IIIarrayFIJ == null)
                    cb_onTextureFrameCaptured_IIIarrayFIJ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIIILIJ_V) n_OnTextureFrameCaptured_IIIarrayFIJ);
                return cb_onTextureFrameCaptured_IIIarrayFIJ;
            }

            /// <summary>
            /// The float array is the fourth Java argument, so it arrives as native_var4 between
            /// the third and fifth ints.
            /// </summary>
            static void n_OnTextureFrameCaptured_IIIarrayFIJ (IntPtr jnienv, IntPtr native__this, int var1, int var2, int var3, IntPtr native_var4, int var5, long var6)
            {
                global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.IVideoCapturer.ICapturerObserver __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.IVideoCapturer.ICapturerObserver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                // Copies Java's float[] into a managed array that the implementation may read or
                // modify.
                var var4 = (float[]) JNIEnv.GetArray (native_var4, JniHandleOwnership.DoNotTransfer, typeof (float));
                __this.OnTextureFrameCaptured (var1, var2, var3, var4, var5, var6);
                // Edits the managed implementation made to the floats are written back to the Java
                // array, but only when an array was passed.
                if (var4 != null)
                    JNIEnv.CopyArray (var4, native_var4);
            }
#pragma warning restore 0169

            /// <summary>
            /// Resolved on first use with signature (III[FIJ)V, meaning three ints, a float array,
            /// an int and a long, returning void.
            /// </summary>
            IntPtr id_onTextureFrameCaptured_IIIarrayFIJ;
            /// <summary>
            /// Calls from managed code into the wrapped Java observer's texture frame method.
            /// </summary>
            public unsafe void OnTextureFrameCaptured (int var1, int var2, int var3, float[] var4, int var5, long var6)
            {
                if (id_onTextureFrameCaptured_IIIarrayFIJ == IntPtr.Zero)
                    id_onTextureFrameCaptured_IIIarrayFIJ = JNIEnv.GetMethodID (class_ref, "onTextureFrameCaptured", "(III[FIJ)V");
                // The managed floats are copied into a new Java array; index 3 of the argument
                // block below carries its reference.
                IntPtr native_var4 = JNIEnv.NewArray (var4);
                JValue* __args = stackalloc JValue [6];
                __args [0] = new JValue (var1);
                __args [1] = new JValue (var2);
                __args [2] = new JValue (var3);
                __args [3] = new JValue (native_var4);
                __args [4] = new JValue (var5);
                __args [5] = new JValue (var6);
                JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onTextureFrameCaptured_IIIarrayFIJ, __args);
                // As with the byte variant, the Java side's changes are copied back into var4 and
                // the temporary Java array reference is released.
                if (var4 != null) {
                    JNIEnv.CopyArray (native_var4, var4);
                    JNIEnv.DeleteLocalRef (native_var4);
                }
            }

        }

        // Metadata.xml XPath interface reference: path="/api/package[@name='com.melnodex.onboarding.libs.libjingle_peerconnection']/interface[@name='VideoCapturer']/interface[@name='VideoCapturer.CapturerObserver']"
        [global::Android.Runtime.Register ("com/melnodex/onboarding/libs/libjingle_peerconnection/VideoCapturer$CapturerObserver", "", "Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.IVideoCapturer/ICapturerObserverInvoker")]
        public interface ICapturerObserver : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
    
            // Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.libs.libjingle_peerconnection']/interface[@name='VideoCapturer']/interface[@name='VideoCapturer.CapturerObserver']/method[@name='onByteBufferFrameCaptured' and count(parameter)=5 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='long']]"
            [global::Android.Runtime.Register ("onByteBufferFrameCaptured", "([BIIIJ)V", "GetOnByteBufferFrameCaptured_arrayBIIIJHandler:Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.IVideoCapturer/ICapturerObserverInvoker, OnBoardingSDK")]
            void OnByteBufferFrameCaptured (byte[] var1, int var2, int var3, int var4, long var5);
    
            // Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.libs.libjingle_peerconnection']/interface[@name='VideoCapturer']/interface[@name='VideoCapturer.CapturerObserver']/method[@name='onCapturerStarted' and count(parameter)=1 and parameter[1][@type='boolean']]"
            [global::Android.Runtime.Register ("onCapturerStarted", "(Z)V", "GetOnCapturerStarted_ZHandler:Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.IVideoCapturer/ICapturerObserverInvoker, OnBoardingSDK")]
            void OnCapturerStarted (bool var1);
    
            // Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.libs.libjingle_peerconnection']/interface[@name='VideoCapturer']/interface[@name='VideoCapturer.CapturerObserver']/method[@name='onCapturerStopped' and count(parameter)=0]"
            [global::Android.Runtime.Register ("onCapturerStopped", "()V", "GetOnCapturerStoppedHandler:Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.IVideoCapturer/ICapturerObserverInvoker, OnBoardingSDK")]
            void OnCapturerStopped ();
    
            // Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.libs.libjingle_peerconnection']/interface[@name='VideoCapturer']/interface[@name='VideoCapturer.CapturerObserver']/method[@name='onTextureFrameCaptured' and count(parameter)=6 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='float[]'] and parameter[5][@type='int'] and parameter[6][@type='long']]"
            [global::Android.Runtime.Register ("onTextureFrameCaptured", "(III[FIJ)V", "GetOnTextureFrameCaptured_IIIarrayFIJHandler:Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.IVideoCapturer/ICapturerObserverInvoker, OnBoardingSDK")]
            void OnTextureFrameCaptured (int var1, int var2, int var3, float[] var4, int var5, long var6);
        }
    }
}
