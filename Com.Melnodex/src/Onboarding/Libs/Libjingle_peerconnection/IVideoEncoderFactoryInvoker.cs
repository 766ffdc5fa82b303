/*
 * Wraps a Java object that implements the VideoEncoderFactory interface so managed code can call
 * it through JNI, and supplies static callbacks that let Java reach a managed implementation. The
 * constructor checks the handle against the interface class and keeps a global reference to the
 * object's concrete class. Method IDs are looked up against that class on first use and cached per
 * instance. Calls from managed code go through CreateEncoder and GetSupportedCodecs. Calls from
 * Java go through the n_ methods, whose delegates are built once and cached in static fields.
 */
using Android.Runtime;
using Java.Interop;
using System;
using Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection;



namespace Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection
{
    [Register("com/melnodex/onboarding/libs/libjingle_peerconnection/VideoEncoderFactory", DoNotGenerateAcw = true)]
    internal class IVideoEncoderFactoryInvoker : Java.Lang.Object, IVideoEncoderFactory
    {
        /// <summary>
        /// Resolves the interface's Java class through _members; Validate uses it for the instance
        /// check.
        /// </summary>
        static IntPtr java_class_ref => _members.JniPeerType.PeerReference.Handle;
        /// <summary>
        /// Global reference to the wrapped object's concrete runtime class, not the interface. This
        /// instance owns it and releases it in Dispose.
        /// </summary>
        IntPtr class_ref;

        public override Java.Interop.JniPeerMembers JniPeerMembers => _members;

        protected override IntPtr ThresholdClass => class_ref;

        protected override Type ThresholdType => _members.ManagedPeerType;

        public static IVideoEncoderFactory GetObject(IntPtr handle, JniHandleOwnership transfer)
        {
            return Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.IVideoEncoderFactory>(handle, transfer);
        }

        /// <summary>
        /// Runs inside the base constructor argument, so a handle of the wrong type throws
        /// InvalidCastException before the base wrapper is built around it.
        /// </summary>
        static IntPtr Validate(IntPtr handle)
        {
            if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
                throw new InvalidCastException(string.Format("Unable to convert instance of type '{0}' to type '{1}'.",
                        JNIEnv.GetClassNameFromInstance(handle), "com.melnodex.onboarding.libs.libjingle_peerconnection.VideoEncoderFactory"));
            return handle;
        }

        protected override void Dispose(bool disposing)
        {
            // Because class_ref is zeroed after deletion, a repeated Dispose skips DeleteGlobalRef
            // instead of freeing the same reference twice.
            if (class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef(class_ref);
            class_ref = IntPtr.Zero;
            base.Dispose(disposing);
        }

        public IVideoEncoderFactoryInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
        {
            // GetObjectClass returns a local reference that is only valid in the current JNI
            // frame. It is promoted to a global one so later method-ID lookups can use it, then
            // deleted at once.
            IntPtr local_ref = JNIEnv.GetObjectClass(Handle);
            class_ref = JNIEnv.NewGlobalRef(local_ref);
            JNIEnv.DeleteLocalRef(local_ref);
        }

        static Delegate cb_createEncoder_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_VideoCodecInfo_;

#pragma warning disable 0169
        /// <summary>
        /// Builds the delegate wrapping n_CreateEncoder on the first request and returns the cached
        /// one afterwards.
        /// </summary>
        static Delegate GetCreateEncoder_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_VideoCodecInfo_Handler()
        {
            if (cb_createEncoder_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_VideoCodecInfo_ == null)
                cb_createEncoder_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_VideoCodecInfo_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_L)n_CreateEncoder_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_VideoCodecInfo_);
            return cb_createEncoder_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_VideoCodecInfo_;
        }

        /// <summary>
        /// Entry point when Java calls createEncoder on a managed implementation. Both incoming
        /// handles are wrapped with DoNotTransfer, since Java keeps ownership of them. The result
        /// goes back to Java as a fresh local reference.
        /// </summary>
        static IntPtr n_CreateEncoder_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_VideoCodecInfo_(IntPtr jnienv, IntPtr native__this, IntPtr native_codecInfo)
        {
            Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.IVideoEncoderFactory __this = Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.IVideoEncoderFactory>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.VideoCodecInfo codecInfo = Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.VideoCodecInfo>(native_codecInfo, JniHandleOwnership.DoNotTransfer);
            IntPtr __ret = JNIEnv.ToLocalJniHandle(__this.CreateEncoder(codecInfo));
            return __ret;
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached per instance and resolved against class_ref, so the lookup happens once per
        /// wrapper.
        /// </summary>
        IntPtr id_createEncoder_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_VideoCodecInfo_;
        public unsafe Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.IVideoEncoder CreateEncoder(Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.VideoCodecInfo codecInfo)
        {
            if (id_createEncoder_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_VideoCodecInfo_ == IntPtr.Zero)
                id_createEncoder_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_VideoCodecInfo_ = JNIEnv.GetMethodID(class_ref, "createEncoder", "(Lcom/melnodex/onboarding/libs/libjingle_peerconnection/VideoCodecInfo;)Lcom/melnodex/onboarding/libs/libjingle_peerconnection/VideoEncoder;");
            JValue* __args = stackalloc JValue[1];
            // A null codecInfo is passed to Java as a null reference (IntPtr.Zero).
            __args[0] = new JValue(codecInfo == null ? IntPtr.Zero : ((global::Java.Lang.Object)codecInfo).Handle);
            // TransferLocalRef makes the returned wrapper take over the local reference that
            // CallObjectMethod produced.
            global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.IVideoEncoder __ret = Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.IVideoEncoder>(JNIEnv.CallObjectMethod(Handle, id_createEncoder_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_VideoCodecInfo_, __args), JniHandleOwnership.TransferLocalRef);
            return __ret;
        }

        static Delegate cb_getSupportedCodecs;

#pragma warning disable 0169
        static Delegate GetGetSupportedCodecsHandler()
        {
            if (cb_getSupportedCodecs == null)
                cb_getSupportedCodecs = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetSupportedCodecs);
            return cb_getSupportedCodecs;
        }

        /// <summary>
        /// Java-side entry for getSupportedCodecs. NewArray turns the managed array into a Java
        /// array for the return value.
        /// </summary>
        static IntPtr n_GetSupportedCodecs(IntPtr jnienv, IntPtr native__this)
        {
            Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.IVideoEncoderFactory __this = Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.IVideoEncoderFactory>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewArray(__this.GetSupportedCodecs());
        }
#pragma warning restore 0169

        IntPtr id_getSupportedCodecs;
        public unsafe Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.VideoCodecInfo[] GetSupportedCodecs()
        {
            if (id_getSupportedCodecs == IntPtr.Zero)
                id_getSupportedCodecs = JNIEnv.GetMethodID(class_ref, "getSupportedCodecs", "()[Lcom/melnodex/onboarding/libs/libjingle_peerconnection/VideoCodecInfo;");
            // GetArray builds a managed VideoCodecInfo[] from the returned Java array and takes
            // ownership of its local reference.
            return (Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.VideoCodecInfo[])JNIEnv.GetArray(JNIEnv.CallObjectMethod(Handle, id_getSupportedCodecs), JniHandleOwnership.TransferLocalRef, typeof(Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.VideoCodecInfo));
        }

        /// <summary>
        /// Binds the Java interface name to this managed type. It backs JniPeerMembers,
        /// ThresholdType and java_class_ref.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/melnodex/onboarding/libs/libjingle_peerconnection/VideoEncoderFactory", typeof(IVideoEncoderFactoryInvoker));
    }
}
