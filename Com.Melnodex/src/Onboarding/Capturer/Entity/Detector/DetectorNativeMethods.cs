/*
 * Wraps a Java detector class so managed code can call its instance and static methods through
 * JNI, and so Java can call back into managed overrides of its virtual methods. Each virtual
 * method has three parts: a public wrapper that marshals arguments and invokes the Java method, a
 * static n_ callback that Java reaches when the method is overridden in a managed subclass, and a
 * handler getter that builds and caches that callback's delegate. Byte-array methods copy the
 * frame buffer into a Java array and copy it back after the call, so changes on either side are
 * visible to the caller. The shared _members table holds every method lookup.
 */
using System;
using Android.Runtime;
using Com.Melnodex.Doblogger;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Capturer.Entity.Detector
{
    /// <summary>
    /// The Register attribute binds this type to the Java class path shown. DoNotGenerateAcw marks
    /// it as wrapping an existing Java class rather than defining a new one.
    /// </summary>
    [Register("com/melnodex/onboarding/capturer/entity/detector/DetectorNativeMethods", DoNotGenerateAcw = true)]
    public class DetectorNativeMethods : Java.Lang.Object
    {
        /// <summary>
        /// This single peer-members table resolves and caches every method and constructor ID used
        /// below, keyed by the JNI name-and-signature strings. Both instance and static calls go
        /// through it.
        /// </summary>
        private static readonly JniPeerMembers _members = new XAPeerMembers("com/melnodex/onboarding/capturer/entity/detector/DetectorNativeMethods", typeof(DetectorNativeMethods));

        /// <summary>
        /// These cached callback delegates start as null and are each created once by their handler
        /// getter. Keeping them in static fields keeps the delegates reachable for as long as Java
        /// may call the registered native methods.
        /// </summary>
        private static Delegate? cb_nCleanup;
        private static Delegate? cb_nFocusScore_arrayBII;
        private static Delegate? cb_nGetGuideFrame_IIILandroid_graphics_Rect_F;
        private static Delegate? cb_nPreConfig_IIII;
        private static Delegate? cb_nScanCard_arrayBIIILcom_melnodex_onboarding_capturer_entity_detector_DetectionInfo_;
        private static Delegate? cb_nScanPassport_arrayBIIILcom_melnodex_onboarding_capturer_entity_detector_DetectionInfo_;
        private static Delegate? cb_nSetup_ZF;
        private static Delegate? cb_onEdgeUpdate_Lcom_melnodex_onboarding_capturer_entity_detector_DetectionInfo_;

        /// <summary>
        /// This is the JNI handle of the bound Java class, read from the shared members table.
        /// </summary>
        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType tell the binding runtime which Java class and managed
        /// type this wrapper level represents. Calls from a managed subclass can then be told apart
        /// from calls on this exact type.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// The runtime uses this constructor to wrap a Java object that already exists. transfer
        /// says whether this wrapper takes over the given reference.
        /// </summary>
        protected DetectorNativeMethods(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Creates a new Java instance through its one-argument constructor, passing the listener's
        /// Java handle, or a null reference when listener is null.
        /// </summary>
        [Android.Runtime.Register(".ctor", "(Lcom/melnodex/onboarding/capturer/JNIEventsListener;)V", "")]
        public unsafe DetectorNativeMethods(IJNIEventsListener? listener) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A nonzero handle here means the instance is being built around an existing Java
            // object, for example when Java created it first. Creating a second Java object would
            // then be wrong, so construction stops.
            if (Handle != IntPtr.Zero)
                return;

            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(listener == null ? IntPtr.Zero : ((Java.Lang.Object)listener).Handle);
                // StartCreateInstance obtains the Java object, and SetHandle binds it to this
                // wrapper, taking over the local reference. FinishCreateInstance then completes
                // construction with the same signature and arguments. The handle is set in between
                // so the wrapper is linked before the Java constructor finishes.
                var __r = _members.InstanceMethods.StartCreateInstance("(Lcom/melnodex/onboarding/capturer/JNIEventsListener;)V", GetType(), __args);
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance("(Lcom/melnodex/onboarding/capturer/JNIEventsListener;)V", this, __args);
            }
            finally
            {
                // Keeps the listener wrapper alive until the JNI call returns, so its Java handle
                // stays valid while the constructor reads it.
                GC.KeepAlive(listener);
            }
        }

        /// <summary>
        /// Calls a static Java method and wraps the returned Java object as IDobLog.
        /// TransferLocalRef makes the wrapper take over the returned local reference.
        /// </summary>
        [Android.Runtime.Register("initDoBLogger", "()Lcom/melnodex/doblogger/DobLog;", "")]
        public static unsafe IDobLog InitDoBLogger()
        {
            return Java.Lang.Object.GetObject<IDobLog>(_members.StaticMethods.InvokeObjectMethod("initDoBLogger.()Lcom/melnodex/doblogger/DobLog;", (JniArgumentValue*)null).Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// The third argument of the Register attribute on NCleanup names this getter. It returns
        /// the cached delegate Java uses to dispatch nCleanup to a managed override.
        /// </summary>
        private static Delegate GetNCleanupHandler()
        {
            if (cb_nCleanup == null)
                cb_nCleanup = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_V)n_NCleanup);
            return cb_nCleanup;
        }

        /// <summary>
        /// Java enters here when nCleanup is called on an object with a managed peer. The peer is
        /// looked up without taking ownership of the borrowed this reference, and the call goes to
        /// the virtual so any override runs.
        /// </summary>
        private static void n_NCleanup(IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<DetectorNativeMethods>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.NCleanup();
        }

        /// <summary>
        /// InvokeVirtualVoidMethod calls the Java method virtually when this object is exactly this
        /// type. For a managed subclass it makes a nonvirtual call, so an override that calls base
        /// reaches the Java code instead of looping back into itself.
        /// </summary>
        [Android.Runtime.Register("nCleanup", "()V", "GetNCleanupHandler")]
        public virtual unsafe void NCleanup()
        {
            _members.InstanceMethods.InvokeVirtualVoidMethod("nCleanup.()V", this, (JniArgumentValue*)null);
        }

        /// <summary>
        /// Lazily creates and caches the callback delegate for nFocusScore, matching a native
        /// signature of one object reference and two ints that returns a float.
        /// </summary>
        private static Delegate GetNFocusScore_arrayBIIHandler()
        {
            if (cb_nFocusScore_arrayBII == null)
                cb_nFocusScore_arrayBII = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLII_F)n_NFocusScore_arrayBII);
            return cb_nFocusScore_arrayBII;
        }

        /// <summary>
        /// The Java byte array arrives as a borrowed reference and is copied into a fresh managed
        /// array before the override runs.
        /// </summary>
        private static float n_NFocusScore_arrayBII(IntPtr jnienv, IntPtr native__this, IntPtr native_data, int frameWidth, int frameHeight)
        {
            var __this = Java.Lang.Object.GetObject<DetectorNativeMethods>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var data = (byte[])JNIEnv.GetArray(native_data, JniHandleOwnership.DoNotTransfer, typeof(byte));
            float __ret = __this.NFocusScore(data, frameWidth, frameHeight);
            // The override may have changed the managed copy, so the copy is written back into the
            // Java array before returning. When the incoming array was null there is nothing to
            // write back.
            if (data != null)
                JNIEnv.CopyArray(data, native_data);
            return __ret;
        }

        /// <summary>
        /// Returns the float produced by the Java nFocusScore method for the given frame buffer and
        /// dimensions.
        /// </summary>
        [Android.Runtime.Register("nFocusScore", "([BII)F", "GetNFocusScore_arrayBIIHandler")]
        public virtual unsafe float NFocusScore(byte[] data, int frameWidth, int frameHeight)
        {
            // Copies the managed bytes into a new Java array, so the buffer is duplicated once on
            // the way in and once on the way back.
            IntPtr native_data = JNIEnv.NewArray(data);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                __args[0] = new JniArgumentValue(native_data);
                __args[1] = new JniArgumentValue(frameWidth);
                __args[2] = new JniArgumentValue(frameHeight);
                return _members.InstanceMethods.InvokeVirtualSingleMethod("nFocusScore.([BII)F", this, __args);
            }
            finally
            {
                // Java may have written into its array, so its contents are copied back into data.
                // The local reference is then deleted so repeated per-frame calls do not build up
                // local references. Both steps are skipped when data is null.
                if (data is not null)
                {
                    JNIEnv.CopyArray(native_data, data);
                    JNIEnv.DeleteLocalRef(native_data);
                }
                // Keeps data reachable until the Java call and the copy-back have finished.
                GC.KeepAlive(data);
            }
        }

        /// <summary>
        /// Lazily creates the delegate for nGetGuideFrame's callback, matching a native signature
        /// of three ints, an object reference and a float.
        /// </summary>
        private static Delegate GetNGetGuideFrame_IIILandroid_graphics_Rect_FHandler()
        {
            if (cb_nGetGuideFrame_IIILandroid_graphics_Rect_F == null)
                cb_nGetGuideFrame_IIILandroid_graphics_Rect_F = JNINativeWrapper.CreateDelegate((_JniMarshal_PPIIILF_V)n_NGetGuideFrame_IIILandroid_graphics_Rect_F);
            return cb_nGetGuideFrame_IIILandroid_graphics_Rect_F;
        }

        /// <summary>
        /// The Rect is wrapped without taking ownership. Any changes the override makes to it land
        /// on the same Java Rect object, because no copy is made.
        /// </summary>
        private static void n_NGetGuideFrame_IIILandroid_graphics_Rect_F(IntPtr jnienv, IntPtr native__this, int orientation, int previewWidth, int previewHeight, IntPtr native_r, float ratio)
        {
            var __this = Java.Lang.Object.GetObject<DetectorNativeMethods>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var r = Java.Lang.Object.GetObject<global::Android.Graphics.Rect>(native_r, JniHandleOwnership.DoNotTransfer);
            __this.NGetGuideFrame(orientation, previewWidth, previewHeight, r, ratio);
        }

        /// <summary>
        /// Passes the orientation, the preview size, a caller-supplied Rect and a ratio to the Java
        /// method. r is passed by handle, so whatever the Java side writes into it is seen by the
        /// caller.
        /// </summary>
        [Android.Runtime.Register("nGetGuideFrame", "(IIILandroid/graphics/Rect;F)V", "GetNGetGuideFrame_IIILandroid_graphics_Rect_FHandler")]
        public virtual unsafe void NGetGuideFrame(int orientation, int previewWidth, int previewHeight, global::Android.Graphics.Rect? r, float ratio)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[5];
                __args[0] = new JniArgumentValue(orientation);
                __args[1] = new JniArgumentValue(previewWidth);
                __args[2] = new JniArgumentValue(previewHeight);
                __args[3] = new JniArgumentValue(r == null ? IntPtr.Zero : ((Java.Lang.Object)r).Handle);
                __args[4] = new JniArgumentValue(ratio);
                _members.InstanceMethods.InvokeVirtualVoidMethod("nGetGuideFrame.(IIILandroid/graphics/Rect;F)V", this, __args);
            }
            finally
            {
                // Holds the Rect wrapper alive across the call so its handle is not released while
                // Java uses it.
                GC.KeepAlive(r);
            }
        }

        /// <summary>
        /// Lazily creates the delegate for the four-int nPreConfig callback.
        /// </summary>
        private static Delegate GetNPreConfig_IIIIHandler()
        {
            if (cb_nPreConfig_IIII == null)
                cb_nPreConfig_IIII = JNINativeWrapper.CreateDelegate((_JniMarshal_PPIIII_V)n_NPreConfig_IIII);
            return cb_nPreConfig_IIII;
        }

        /// <summary>
        /// Forwards the four ints unchanged to the virtual NPreConfig on the managed peer.
        /// </summary>
        private static void n_NPreConfig_IIII(IntPtr jnienv, IntPtr native__this, int width, int height, int cardWidth, int cardHeight)
        {
            var __this = Java.Lang.Object.GetObject<DetectorNativeMethods>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.NPreConfig(width, height, cardWidth, cardHeight);
        }

        /// <summary>
        /// Only primitive ints are passed here, so no references need cleanup or keep-alive.
        /// </summary>
        [Android.Runtime.Register("nPreConfig", "(IIII)V", "GetNPreConfig_IIIIHandler")]
        public virtual unsafe void NPreConfig(int width, int height, int cardWidth, int cardHeight)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[4];
            __args[0] = new JniArgumentValue(width);
            __args[1] = new JniArgumentValue(height);
            __args[2] = new JniArgumentValue(cardWidth);
            __args[3] = new JniArgumentValue(cardHeight);
            _members.InstanceMethods.InvokeVirtualVoidMethod("nPreConfig.(IIII)V", this, __args);
        }

        /// <summary>
        /// Lazily creates the delegate for nScanCard's callback, which takes an array, three ints
        /// and an object reference.
        /// </summary>
        private static Delegate GetNScanCard_arrayBIIILcom_melnodex_onboarding_capturer_entity_detector_DetectionInfo_Handler()
        {
            if (cb_nScanCard_arrayBIIILcom_melnodex_onboarding_capturer_entity_detector_DetectionInfo_ == null)
                cb_nScanCard_arrayBIIILcom_melnodex_onboarding_capturer_entity_detector_DetectionInfo_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLIIIL_V)n_NScanCard_arrayBIIILcom_melnodex_onboarding_capturer_entity_detector_DetectionInfo_);
            return cb_nScanCard_arrayBIIILcom_melnodex_onboarding_capturer_entity_detector_DetectionInfo_;
        }

        /// <summary>
        /// Wraps the borrowed byte array and DetectionInfo, runs the override, then copies any
        /// changes to the managed array back into the Java array. dinfo needs no copy-back because
        /// it wraps the same Java object.
        /// </summary>
        private static void n_NScanCard_arrayBIIILcom_melnodex_onboarding_capturer_entity_detector_DetectionInfo_(IntPtr jnienv, IntPtr native__this, IntPtr native_data, int frameWidth, int frameHeight, int orientation, IntPtr native_dinfo)
        {
            var __this = Java.Lang.Object.GetObject<DetectorNativeMethods>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var data = (byte[])JNIEnv.GetArray(native_data, JniHandleOwnership.DoNotTransfer, typeof(byte));
            var dinfo = Java.Lang.Object.GetObject<DetectionInfo>(native_dinfo, JniHandleOwnership.DoNotTransfer);
            __this.NScanCard(data, frameWidth, frameHeight, orientation, dinfo);
            if (data != null)
                JNIEnv.CopyArray(data, native_data);
        }

        /// <summary>
        /// Sends one frame buffer with its size and orientation to the Java nScanCard. dinfo is
        /// passed by handle, so the Java side can fill in the caller's DetectionInfo directly.
        /// </summary>
        [Android.Runtime.Register("nScanCard", "([BIIILcom/melnodex/onboarding/capturer/entity/detector/DetectionInfo;)V", "GetNScanCard_arrayBIIILcom_melnodex_onboarding_capturer_entity_detector_DetectionInfo_Handler")]
        public virtual unsafe void NScanCard(byte[] data, int frameWidth, int frameHeight, int orientation, global::Com.Melnodex.Onboarding.Capturer.Entity.Detector.DetectionInfo? dinfo)
        {
            IntPtr native_data = JNIEnv.NewArray(data);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[5];
                __args[0] = new JniArgumentValue(native_data);
                __args[1] = new JniArgumentValue(frameWidth);
                __args[2] = new JniArgumentValue(frameHeight);
                __args[3] = new JniArgumentValue(orientation);
                // A null dinfo is sent as a null Java reference.
                __args[4] = new JniArgumentValue(dinfo == null ? IntPtr.Zero : dinfo.Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod("nScanCard.([BIIILcom/melnodex/onboarding/capturer/entity/detector/DetectionInfo;)V", this, __args);
            }
            finally
            {
                // Same copy-back and local-reference release as in NFocusScore, for the same
                // reasons.
                if (data is not null)
                {
                    JNIEnv.CopyArray(native_data, data);
                    JNIEnv.DeleteLocalRef(native_data);
                }
                GC.KeepAlive(data);
                GC.KeepAlive(dinfo);
            }
        }

        /// <summary>
        /// Lazily creates the delegate for nScanPassport's callback, which has the same native
        /// shape as nScanCard's.
        /// </summary>
        private static Delegate GetNScanPassport_arrayBIIILcom_melnodex_onboarding_capturer_entity_detector_DetectionInfo_Handler()
        {
            if (cb_nScanPassport_arrayBIIILcom_melnodex_onboarding_capturer_entity_detector_DetectionInfo_ == null)
                cb_nScanPassport_arrayBIIILcom_melnodex_onboarding_capturer_entity_detector_DetectionInfo_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLIIIL_V)n_NScanPassport_arrayBIIILcom_melnodex_onboarding_capturer_entity_detector_DetectionInfo_);
            return cb_nScanPassport_arrayBIIILcom_melnodex_onboarding_capturer_entity_detector_DetectionInfo_;
        }

        /// <summary>
        /// Follows the same steps as the nScanCard callback, but dispatches to NScanPassport.
        /// </summary>
        private static void n_NScanPassport_arrayBIIILcom_melnodex_onboarding_capturer_entity_detector_DetectionInfo_(IntPtr jnienv, IntPtr native__this, IntPtr native_data, int frameWidth, int frameHeight, int orientation, IntPtr native_dinfo)
        {
            var __this = Java.Lang.Object.GetObject<DetectorNativeMethods>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var data = (byte[])JNIEnv.GetArray(native_data, JniHandleOwnership.DoNotTransfer, typeof(byte));
            var dinfo = Java.Lang.Object.GetObject<DetectionInfo>(native_dinfo, JniHandleOwnership.DoNotTransfer);
            __this.NScanPassport(data, frameWidth, frameHeight, orientation, dinfo);
            if (data != null)
                JNIEnv.CopyArray(data, native_data);
        }

        /// <summary>
        /// Marshals its arguments exactly as NScanCard does, differing only in the Java method it
        /// invokes.
        /// </summary>
        [Android.Runtime.Register("nScanPassport", "([BIIILcom/melnodex/onboarding/capturer/entity/detector/DetectionInfo;)V", "GetNScanPassport_arrayBIIILcom_melnodex_onboarding_capturer_entity_detector_DetectionInfo_Handler")]
        public virtual unsafe void NScanPassport(byte[] data, int frameWidth, int frameHeight, int orientation, global::Com.Melnodex.Onboarding.Capturer.Entity.Detector.DetectionInfo? dinfo)
        {
            IntPtr native_data = JNIEnv.NewArray(data);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[5];
                __args[0] = new JniArgumentValue(native_data);
                __args[1] = new JniArgumentValue(frameWidth);
                __args[2] = new JniArgumentValue(frameHeight);
                __args[3] = new JniArgumentValue(orientation);
                __args[4] = new JniArgumentValue(dinfo == null ? IntPtr.Zero : dinfo.Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod("nScanPassport.([BIIILcom/melnodex/onboarding/capturer/entity/detector/DetectionInfo;)V", this, __args);
            }
            finally
            {
                if (data is not null)
                {
                    JNIEnv.CopyArray(native_data, data);
                    JNIEnv.DeleteLocalRef(native_data);
                }
                GC.KeepAlive(data);
                GC.KeepAlive(dinfo);
            }
        }

        /// <summary>
        /// Lazily creates the delegate for nSetup's callback, which takes a boolean and a float.
        /// </summary>
        private static Delegate GetNSetup_ZFHandler()
        {
            if (cb_nSetup_ZF == null)
                cb_nSetup_ZF = JNINativeWrapper.CreateDelegate((_JniMarshal_PPZF_V)n_NSetup_ZF);
            return cb_nSetup_ZF;
        }

        /// <summary>
        /// The JNI boolean arrives already converted to a bool and is passed on together with the
        /// float.
        /// </summary>
        private static void n_NSetup_ZF(IntPtr jnienv, IntPtr native__this, bool shouldDetectOnly, float minFocusScore)
        {
            var __this = Java.Lang.Object.GetObject<DetectorNativeMethods>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.NSetup(shouldDetectOnly, minFocusScore);
        }

        /// <summary>
        /// Passes the two setup values to the Java nSetup method.
        /// </summary>
        [Android.Runtime.Register("nSetup", "(ZF)V", "GetNSetup_ZFHandler")]
        public virtual unsafe void NSetup(bool shouldDetectOnly, float minFocusScore)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[2];
            __args[0] = new JniArgumentValue(shouldDetectOnly);
            __args[1] = new JniArgumentValue(minFocusScore);
            _members.InstanceMethods.InvokeVirtualVoidMethod("nSetup.(ZF)V", this, __args);
        }

        /// <summary>
        /// This static wrapper has no handler getter, so it cannot be overridden from managed code.
        /// It returns the Java method's boolean result directly.
        /// </summary>
        [Android.Runtime.Register("nUseNeon", "()Z", "")]
        public static unsafe bool NUseNeon()
        {
            return _members.StaticMethods.InvokeBooleanMethod("nUseNeon.()Z", (JniArgumentValue*)null);
        }

        /// <summary>
        /// Like NUseNeon, this calls a static boolean Java method with no arguments and has no
        /// managed callback.
        /// </summary>
        [Android.Runtime.Register("nUseTegra", "()Z", "")]
        public static unsafe bool NUseTegra()
        {
            return _members.StaticMethods.InvokeBooleanMethod("nUseTegra.()Z", (JniArgumentValue*)null);
        }

        /// <summary>
        /// This is another argument-free static boolean call, with the same shape as the two above.
        /// </summary>
        [Android.Runtime.Register("nUseX86", "()Z", "")]
        public static unsafe bool NUseX86()
        {
            return _members.StaticMethods.InvokeBooleanMethod("nUseX86.()Z", (JniArgumentValue*)null);
        }

        /// <summary>
        /// Lazily creates the delegate for onEdgeUpdate's callback, which takes a single object
        /// reference.
        /// </summary>
        private static Delegate GetOnEdgeUpdate_Lcom_melnodex_onboarding_capturer_entity_detector_DetectionInfo_Handler()
        {
            if (cb_onEdgeUpdate_Lcom_melnodex_onboarding_capturer_entity_detector_DetectionInfo_ == null)
                cb_onEdgeUpdate_Lcom_melnodex_onboarding_capturer_entity_detector_DetectionInfo_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_OnEdgeUpdate_Lcom_melnodex_onboarding_capturer_entity_detector_DetectionInfo_);
            return cb_onEdgeUpdate_Lcom_melnodex_onboarding_capturer_entity_detector_DetectionInfo_;
        }

        /// <summary>
        /// Java calls this so a managed override of OnEdgeUpdate receives the DetectionInfo,
        /// wrapped without taking ownership of the borrowed reference.
        /// </summary>
        private static void n_OnEdgeUpdate_Lcom_melnodex_onboarding_capturer_entity_detector_DetectionInfo_(IntPtr jnienv, IntPtr native__this, IntPtr native_dInfo)
        {
            var __this = Java.Lang.Object.GetObject<DetectorNativeMethods>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var dInfo = Java.Lang.Object.GetObject<DetectionInfo>(native_dInfo, JniHandleOwnership.DoNotTransfer);
            __this.OnEdgeUpdate(dInfo);
        }

        /// <summary>
        /// Invokes the Java onEdgeUpdate with the given DetectionInfo. Because the method is
        /// virtual, a managed subclass can override it to receive these updates through the
        /// callback above.
        /// </summary>
        [Android.Runtime.Register("onEdgeUpdate", "(Lcom/melnodex/onboarding/capturer/entity/detector/DetectionInfo;)V", "GetOnEdgeUpdate_Lcom_melnodex_onboarding_capturer_entity_detector_DetectionInfo_Handler")]
        public virtual unsafe void OnEdgeUpdate(global::Com.Melnodex.Onboarding.Capturer.Entity.Detector.DetectionInfo? dInfo)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // A null dInfo is passed to Java as a null reference.
                __args[0] = new JniArgumentValue(dInfo == null ? IntPtr.Zero : dInfo.Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod("onEdgeUpdate.(Lcom/melnodex/onboarding/capturer/entity/detector/DetectionInfo;)V", this, __args);
            }
            finally
            {
                GC.KeepAlive(dInfo);
            }
        }

        /// <summary>
        /// This is a static boolean Java query with no arguments, called directly and not
        /// overridable from managed code.
        /// </summary>
        [Android.Runtime.Register("processorSupported", "()Z", "")]
        public static unsafe bool ProcessorSupported()
        {
            return _members.StaticMethods.InvokeBooleanMethod("processorSupported.()Z", (JniArgumentValue*)null);
        }
    }
}
