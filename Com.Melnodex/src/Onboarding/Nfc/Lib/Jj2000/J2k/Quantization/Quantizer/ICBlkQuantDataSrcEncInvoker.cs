/*
 * Wraps a Java object that implements the CBlkQuantDataSrcEnc interface so managed code can use it
 * as ICBlkQuantDataSrcEnc, IForwWTDataProps and IImgData. Calls run in two directions. Managed
 * members look up a Java method ID on the object's runtime class the first time they are used,
 * then invoke it through JNI. The static n_ methods are entry points for calls arriving from Java:
 * they find the managed peer and forward to the matching interface member. The constructor must
 * validate the handle and store a global class reference before any member runs, because every
 * method ID lookup reads that reference, and Dispose releases it.
 */
using System;
using System.Linq;
using Android.Runtime;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Quantization.Quantizer
{
    /// <summary>
    /// Binds this managed type to the Java interface name given here; DoNotGenerateAcw = true means
    /// no Android callable wrapper Java class is produced for this invoker, so it only ever wraps
    /// Java objects that already exist.
    /// </summary>
    [Register("com/melnodex/onboarding/nfc/lib/jj2000/j2k/quantization/quantizer/CBlkQuantDataSrcEnc", DoNotGenerateAcw = true)]
    internal class ICBlkQuantDataSrcEncInvoker : Java.Lang.Object, ICBlkQuantDataSrcEnc, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.IForwWTDataProps, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IImgData
    {
        /// <summary>
        /// Global JNI reference to the concrete Java class of the wrapped object, set in the
        /// constructor and reset to zero by Dispose; every GetMethodID call in this class resolves
        /// against it, so members rely on it being non-zero.
        /// </summary>
        IntPtr class_ref;
        /// <summary>
        /// Static peer-member table keyed on the interface's JNI name and this invoker type, shared
        /// by every instance; java_class_ref and ThresholdType both read from it.
        /// </summary>
        private static readonly Java.Interop.JniPeerMembers _members = new XAPeerMembers("com/melnodex/onboarding/nfc/lib/jj2000/j2k/quantization/quantizer/CBlkQuantDataSrcEnc", typeof(ICBlkQuantDataSrcEncInvoker));
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public override Java.Interop.JniPeerMembers JniPeerMembers
        {
            // Returns the shared static table rather than a per-instance one, so all invokers of
            // this interface report the same peer members.
            get { return _members; }
        }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            // Reports the runtime class of this particular wrapped object, not the interface
            // class, so base-class lookups see the concrete Java type.
            get { return class_ref; }
        }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        protected override Type ThresholdType
        {
            // The managed peer type comes from the static member table, which was built with
            // typeof(ICBlkQuantDataSrcEncInvoker).
            get { return _members.ManagedPeerType; }
        }
        static IntPtr java_class_ref
        {
            // Handle of the Java interface class itself, taken from the peer-member table;
            // Validate tests incoming handles against this class, not against class_ref.
            get { return _members.JniPeerType.PeerReference.Handle; }
        }
        public static ICBlkQuantDataSrcEnc GetObject(System.IntPtr handle, JniHandleOwnership transfer)
        {
            // Returns the managed object already tied to the handle or creates one; transfer tells
            // the runtime whether the caller's JNI reference now belongs to the returned wrapper.
            return Java.Lang.Object.GetObject<ICBlkQuantDataSrcEnc>(handle, transfer);
        }
        static IntPtr Validate(IntPtr handle)
        {
            // Throws InvalidCastException when the Java object does not implement the interface,
            // naming both the object's actual class and the expected interface in the message.
            // Because Validate runs inside the base(...) argument, the check happens before
            // Java.Lang.Object takes ownership of the handle.
            if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
                throw new InvalidCastException(String.Concat("Unable to convert instance of type '", JNIEnv.GetClassNameFromInstance(handle), "' to type '", "com.melnodex.onboarding.nfc.lib.jj2000.j2k.quantization.quantizer.CBlkQuantDataSrcEnc", "'."));
            // A handle that passes the check is returned unchanged so it can be handed straight to
            // the base constructor.
            return handle;
        }
        protected override void Dispose(bool disposing)
        {
            // Deletes the global class reference only when one is held; a zero value means it was
            // never set or was already released.
            if (class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef(class_ref);
            // Zeroing the field makes a second Dispose skip DeleteGlobalRef, so the same global
            // reference is never deleted twice.
            class_ref = IntPtr.Zero;
            // The base class releases the object handle itself after the class reference is gone;
            // class_ref is owned by this invoker alone.
            base.Dispose(disposing);
        }
        /// <summary>
        /// Validate runs before the base constructor, so by the time the body executes, Handle is
        /// known to implement the interface.
        /// </summary>
        public ICBlkQuantDataSrcEncInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
        {
            // GetObjectClass returns a local reference to the object's runtime class, which is
            // valid only within the current JNI frame.
            IntPtr local_ref = JNIEnv.GetObjectClass(Handle);
            // Promotes the class to a global reference so it stays valid across later calls and
            // threads for as long as the invoker lives.
            class_ref = JNIEnv.NewGlobalRef(local_ref);
            // The local reference is no longer needed once the global one exists; freeing it keeps
            // the JNI local reference table from filling up.
            JNIEnv.DeleteLocalRef(local_ref);
        }
        #pragma warning disable 0169
        /// <summary>
        /// The cb_ fields are static, so there is one callback delegate per Java method shared by
        /// every instance. The id_ fields are per instance, because method IDs are looked up on
        /// each instance's own class_ref, and different wrapped objects may have different concrete
        /// classes.
        /// </summary>
        static Delegate cb_getNextCodeBlock_ILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_wavelet_analysis_CBlkWTData_;
        /// <summary>
        /// Method ID for getNextCodeBlock, zero until the first managed call to GetNextCodeBlock
        /// looks it up on class_ref.
        /// </summary>
        IntPtr id_getNextCodeBlock_ILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_wavelet_analysis_CBlkWTData_;
        static Delegate cb_getNextInternCodeBlock_ILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_wavelet_analysis_CBlkWTData_;
        IntPtr id_getNextInternCodeBlock_ILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_wavelet_analysis_CBlkWTData_;
        static Delegate cb_getCbULX;
        IntPtr id_getCbULX;
        static Delegate cb_getCbULY;
        IntPtr id_getCbULY;
        static Delegate cb_getAnSubbandTree_II;
        IntPtr id_getAnSubbandTree_II;
        static Delegate cb_getImgHeight;
        IntPtr id_getImgHeight;
        static Delegate cb_getImgULX;
        IntPtr id_getImgULX;
        static Delegate cb_getImgULY;
        IntPtr id_getImgULY;
        static Delegate cb_getImgWidth;
        IntPtr id_getImgWidth;
        static Delegate cb_getNomTileHeight;
        IntPtr id_getNomTileHeight;
        static Delegate cb_getNomTileWidth;
        IntPtr id_getNomTileWidth;
        static Delegate cb_getNumComps;
        IntPtr id_getNumComps;
        static Delegate cb_getNumTiles;
        IntPtr id_getNumTiles;
        static Delegate cb_getTileHeight;
        IntPtr id_getTileHeight;
        static Delegate cb_getTileIdx;
        IntPtr id_getTileIdx;
        static Delegate cb_getTilePartULX;
        IntPtr id_getTilePartULX;
        static Delegate cb_getTilePartULY;
        IntPtr id_getTilePartULY;
        static Delegate cb_getTileWidth;
        IntPtr id_getTileWidth;
        static Delegate cb_getCompImgHeight_I;
        IntPtr id_getCompImgHeight_I;
        static Delegate cb_getCompImgWidth_I;
        IntPtr id_getCompImgWidth_I;
        static Delegate cb_getCompSubsX_I;
        IntPtr id_getCompSubsX_I;
        static Delegate cb_getCompSubsY_I;
        IntPtr id_getCompSubsY_I;
        static Delegate cb_getCompULX_I;
        IntPtr id_getCompULX_I;
        static Delegate cb_getCompULY_I;
        IntPtr id_getCompULY_I;
        static Delegate cb_getNomRangeBits_I;
        IntPtr id_getNomRangeBits_I;
        /// <summary>
        /// These two fields serve the getNumTiles overload that takes and returns a Coord, kept
        /// apart from cb_getNumTiles and id_getNumTiles, which serve the no-argument int form.
        /// </summary>
        static Delegate cb_getNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_;
        IntPtr id_getNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_;
        static Delegate cb_getTile_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_;
        IntPtr id_getTile_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_;
        static Delegate cb_getTileCompHeight_II;
        IntPtr id_getTileCompHeight_II;
        static Delegate cb_getTileCompWidth_II;
        IntPtr id_getTileCompWidth_II;
        static Delegate cb_nextTile;
        IntPtr id_nextTile;
        static Delegate cb_setTile_II;
        IntPtr id_setTile_II;
        /// <summary>
        /// Returns the delegate the runtime can register for Java calls to getNextCodeBlock,
        /// creating it on first request and returning the same cached instance afterwards.
        /// </summary>
        private static Delegate GetGetNextCodeBlock_ILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_wavelet_analysis_CBlkWTData_Handler()
        {
            // The _JniMarshal_PPIL_L delegate shape matches the n_ method's parameters: two
            // pointers (JNI environment and this), an int, and an object reference, returning an
            // object reference. The delegate is created once, and later calls reuse the cached
            // value.
            if (cb_getNextCodeBlock_ILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_wavelet_analysis_CBlkWTData_ == null)
                cb_getNextCodeBlock_ILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_wavelet_analysis_CBlkWTData_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPIL_L)n_GetNextCodeBlock_ILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_wavelet_analysis_CBlkWTData_);
            return cb_getNextCodeBlock_ILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_wavelet_analysis_CBlkWTData_;
        }

        /// <summary>
        /// Entry point for a Java call to getNextCodeBlock: it turns the raw JNI handles into
        /// managed objects, calls the managed implementation, and returns the result as a JNI
        /// handle.
        /// </summary>
        private static IntPtr n_GetNextCodeBlock_ILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_wavelet_analysis_CBlkWTData_(IntPtr jnienv, IntPtr native__this, int c, IntPtr native_cblk)
        {
            // DoNotTransfer leaves the incoming this reference owned by the Java caller, so the
            // wrapper must not release it. The ! operator only silences nullable warnings and
            // performs no runtime check.
            ICBlkQuantDataSrcEnc __this = global::Java.Lang.Object.GetObject<ICBlkQuantDataSrcEnc>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // The code-block argument is wrapped the same way, with the Java side keeping
            // ownership of its reference.
            global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.CBlkWTData cblk = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.CBlkWTData>(native_cblk, JniHandleOwnership.DoNotTransfer)!;
            var __ret = __this.GetNextCodeBlock(c, cblk);
            // ToLocalJniHandle creates a new local reference for the managed result, and that
            // reference becomes the value Java receives.
            return JNIEnv.ToLocalJniHandle(__ret);
        }

        /// <summary>
        /// Managed call into Java getNextCodeBlock: c is passed as a JNI int and cblk as an object
        /// reference, and the returned Java object is wrapped as a managed CBlkWTData.
        /// </summary>
        public unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.CBlkWTData GetNextCodeBlock(int c, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.CBlkWTData cblk)
        {
            // The JNI signature takes an int and a CBlkWTData and returns a CBlkWTData; it must
            // match the Java method exactly, or GetMethodID finds no method.
            if (id_getNextCodeBlock_ILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_wavelet_analysis_CBlkWTData_ == IntPtr.Zero)
                id_getNextCodeBlock_ILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_wavelet_analysis_CBlkWTData_ = JNIEnv.GetMethodID(class_ref, "getNextCodeBlock", "(ILcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/analysis/CBlkWTData;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/analysis/CBlkWTData;");
            // The argument array lives on the stack for this call only; its slots must follow the
            // order in the signature, so c goes in slot 0 and cblk in slot 1.
            JValue* __args = stackalloc JValue[2];
            __args[0] = new JValue(c);
            __args[1] = new JValue(cblk);
            // TransferLocalRef hands the local reference returned by CallObjectMethod to the new
            // wrapper, which becomes responsible for releasing it.
            return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.CBlkWTData>(JNIEnv.CallObjectMethod(Handle, id_getNextCodeBlock_ILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_wavelet_analysis_CBlkWTData_, __args), JniHandleOwnership.TransferLocalRef);
        }
        /// <summary>
        /// Same delegate caching as for getNextCodeBlock, keyed to getNextInternCodeBlock instead.
        /// </summary>
        private static Delegate GetGetNextInternCodeBlock_ILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_wavelet_analysis_CBlkWTData_Handler()
        {
            if (cb_getNextInternCodeBlock_ILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_wavelet_analysis_CBlkWTData_ == null)
                cb_getNextInternCodeBlock_ILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_wavelet_analysis_CBlkWTData_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPIL_L)n_GetNextInternCodeBlock_ILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_wavelet_analysis_CBlkWTData_);
            return cb_getNextInternCodeBlock_ILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_wavelet_analysis_CBlkWTData_;
        }

        /// <summary>
        /// Java entry point for getNextInternCodeBlock; it converts and forwards its arguments the
        /// same way as the getNextCodeBlock entry point.
        /// </summary>
        private static IntPtr n_GetNextInternCodeBlock_ILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_wavelet_analysis_CBlkWTData_(IntPtr jnienv, IntPtr native__this, int c, IntPtr native_cblk)
        {
            ICBlkQuantDataSrcEnc __this = global::Java.Lang.Object.GetObject<ICBlkQuantDataSrcEnc>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.CBlkWTData cblk = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.CBlkWTData>(native_cblk, JniHandleOwnership.DoNotTransfer)!;
            var __ret = __this.GetNextInternCodeBlock(c, cblk);
            return JNIEnv.ToLocalJniHandle(__ret);
        }

        /// <summary>
        /// Managed call into Java getNextInternCodeBlock; only the Java method name differs from
        /// GetNextCodeBlock, while the signature, argument order and ownership of the result are
        /// the same.
        /// </summary>
        public unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.CBlkWTData GetNextInternCodeBlock(int c, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.CBlkWTData cblk)
        {
            // The method ID is cached in its own field, so looking it up never touches the
            // getNextCodeBlock cache.
            if (id_getNextInternCodeBlock_ILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_wavelet_analysis_CBlkWTData_ == IntPtr.Zero)
                id_getNextInternCodeBlock_ILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_wavelet_analysis_CBlkWTData_ = JNIEnv.GetMethodID(class_ref, "getNextInternCodeBlock", "(ILcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/analysis/CBlkWTData;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/analysis/CBlkWTData;");
            JValue* __args = stackalloc JValue[2];
            __args[0] = new JValue(c);
            __args[1] = new JValue(cblk);
            return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.CBlkWTData>(JNIEnv.CallObjectMethod(Handle, id_getNextInternCodeBlock_ILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_wavelet_analysis_CBlkWTData_, __args), JniHandleOwnership.TransferLocalRef);
        }
        /// <summary>
        /// The _JniMarshal_PP_I shape is the two pointers and an int result, matching n_GetCbULX.
        /// </summary>
        private static Delegate GetGetCbULXHandler()
        {
            if (cb_getCbULX == null)
                cb_getCbULX = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I)n_GetCbULX);
            return cb_getCbULX;
        }

        /// <summary>
        /// An int result needs no reference conversion and is returned to Java as is.
        /// </summary>
        private static int n_GetCbULX(IntPtr jnienv, IntPtr native__this)
        {
            // The peer is fetched as ICBlkQuantDataSrcEnc but held as IForwWTDataProps, so the
            // property read goes through that interface's CbULX.
            global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.IForwWTDataProps __this = global::Java.Lang.Object.GetObject<ICBlkQuantDataSrcEnc>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var __ret = __this.CbULX;
            return __ret;
        }

        public unsafe int CbULX
        {
            get
            {
                if (id_getCbULX == IntPtr.Zero)
                    id_getCbULX = JNIEnv.GetMethodID(class_ref, "getCbULX", "()I");
                return JNIEnv.CallIntMethod(Handle, id_getCbULX);
            }
        }
        private static Delegate GetGetCbULYHandler()
        {
            if (cb_getCbULY == null)
                cb_getCbULY = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I)n_GetCbULY);
            return cb_getCbULY;
        }

        /// <summary>
        /// Java entry point for getCbULY, mirroring n_GetCbULX.
        /// </summary>
        private static int n_GetCbULY(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.IForwWTDataProps __this = global::Java.Lang.Object.GetObject<ICBlkQuantDataSrcEnc>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var __ret = __this.CbULY;
            return __ret;
        }

        /// <summary>
        /// Reads getCbULY from the Java object, looking up the method ID on first use.
        /// </summary>
        public unsafe int CbULY
        {
            get
            {
                if (id_getCbULY == IntPtr.Zero)
                    id_getCbULY = JNIEnv.GetMethodID(class_ref, "getCbULY", "()I");
                return JNIEnv.CallIntMethod(Handle, id_getCbULY);
            }
        }
        /// <summary>
        /// The PPII_L delegate shape covers the two pointers, two ints and an object result.
        /// </summary>
        private static Delegate GetGetAnSubbandTree_IIHandler()
        {
            if (cb_getAnSubbandTree_II == null)
                cb_getAnSubbandTree_II = JNINativeWrapper.CreateDelegate((_JniMarshal_PPII_L)n_GetAnSubbandTree_II);
            return cb_getAnSubbandTree_II;
        }

        /// <summary>
        /// Forwards t and c in the order Java supplied them and returns the subband tree as a new
        /// local reference.
        /// </summary>
        private static IntPtr n_GetAnSubbandTree_II(IntPtr jnienv, IntPtr native__this, int t, int c)
        {
            global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.IForwWTDataProps __this = global::Java.Lang.Object.GetObject<ICBlkQuantDataSrcEnc>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var __ret = __this.GetAnSubbandTree(t, c);
            return JNIEnv.ToLocalJniHandle(__ret);
        }

        /// <summary>
        /// Calls Java getAnSubbandTree with t in slot 0 and c in slot 1, matching "(II)", and wraps
        /// the returned SubbandAn with ownership of its local reference.
        /// </summary>
        public unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.SubbandAn GetAnSubbandTree(int t, int c)
        {
            if (id_getAnSubbandTree_II == IntPtr.Zero)
                id_getAnSubbandTree_II = JNIEnv.GetMethodID(class_ref, "getAnSubbandTree", "(II)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/analysis/SubbandAn;");
            JValue* __args = stackalloc JValue[2];
            __args[0] = new JValue(t);
            __args[1] = new JValue(c);
            return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.SubbandAn>(JNIEnv.CallObjectMethod(Handle, id_getAnSubbandTree_II, __args), JniHandleOwnership.TransferLocalRef);
        }
        private static Delegate GetGetImgHeightHandler()
        {
            if (cb_getImgHeight == null)
                cb_getImgHeight = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I)n_GetImgHeight);
            return cb_getImgHeight;
        }

        /// <summary>
        /// Inside this namespace, Image resolves to the sibling J2k.Image namespace, so
        /// Image.IImgData names the interface implemented next to the other two.
        /// </summary>
        private static int n_GetImgHeight(IntPtr jnienv, IntPtr native__this)
        {
            Image.IImgData __this = global::Java.Lang.Object.GetObject<ICBlkQuantDataSrcEnc>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var __ret = __this.ImgHeight;
            return __ret;
        }

        /// <summary>
        /// Reads getImgHeight from the Java object; this and the other parameterless int getters
        /// below all follow the same look-up-once-then-CallIntMethod pattern.
        /// </summary>
        public unsafe int ImgHeight
        {
            get
            {
                if (id_getImgHeight == IntPtr.Zero)
                    id_getImgHeight = JNIEnv.GetMethodID(class_ref, "getImgHeight", "()I");
                return JNIEnv.CallIntMethod(Handle, id_getImgHeight);
            }
        }
        private static Delegate GetGetImgULXHandler()
        {
            if (cb_getImgULX == null)
                cb_getImgULX = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I)n_GetImgULX);
            return cb_getImgULX;
        }

        private static int n_GetImgULX(IntPtr jnienv, IntPtr native__this)
        {
            Image.IImgData __this = global::Java.Lang.Object.GetObject<ICBlkQuantDataSrcEnc>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var __ret = __this.ImgULX;
            return __ret;
        }

        /// <summary>
        /// Reads getImgULX through the same pattern, caching its own method ID.
        /// </summary>
        public unsafe int ImgULX
        {
            get
            {
                if (id_getImgULX == IntPtr.Zero)
                    id_getImgULX = JNIEnv.GetMethodID(class_ref, "getImgULX", "()I");
                return JNIEnv.CallIntMethod(Handle, id_getImgULX);
            }
        }
        private static Delegate GetGetImgULYHandler()
        {
            if (cb_getImgULY == null)
                cb_getImgULY = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I)n_GetImgULY);
            return cb_getImgULY;
        }

        private static int n_GetImgULY(IntPtr jnienv, IntPtr native__this)
        {
            Image.IImgData __this = global::Java.Lang.Object.GetObject<ICBlkQuantDataSrcEnc>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var __ret = __this.ImgULY;
            return __ret;
        }

        /// <summary>
        /// Reads getImgULY through the same pattern.
        /// </summary>
        public unsafe int ImgULY
        {
            get
            {
                if (id_getImgULY == IntPtr.Zero)
                    id_getImgULY = JNIEnv.GetMethodID(class_ref, "getImgULY", "()I");
                return JNIEnv.CallIntMethod(Handle, id_getImgULY);
            }
        }
        private static Delegate GetGetImgWidthHandler()
        {
            if (cb_getImgWidth == null)
                cb_getImgWidth = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I)n_GetImgWidth);
            return cb_getImgWidth;
        }

        private static int n_GetImgWidth(IntPtr jnienv, IntPtr native__this)
        {
            Image.IImgData __this = global::Java.Lang.Object.GetObject<ICBlkQuantDataSrcEnc>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var __ret = __this.ImgWidth;
            return __ret;
        }

        /// <summary>
        /// Reads getImgWidth through the same pattern.
        /// </summary>
        public unsafe int ImgWidth
        {
            get
            {
                if (id_getImgWidth == IntPtr.Zero)
                    id_getImgWidth = JNIEnv.GetMethodID(class_ref, "getImgWidth", "()I");
                return JNIEnv.CallIntMethod(Handle, id_getImgWidth);
            }
        }
        private static Delegate GetGetNomTileHeightHandler()
        {
            if (cb_getNomTileHeight == null)
                cb_getNomTileHeight = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I)n_GetNomTileHeight);
            return cb_getNomTileHeight;
        }

        private static int n_GetNomTileHeight(IntPtr jnienv, IntPtr native__this)
        {
            Image.IImgData __this = global::Java.Lang.Object.GetObject<ICBlkQuantDataSrcEnc>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var __ret = __this.NomTileHeight;
            return __ret;
        }

        /// <summary>
        /// Reads getNomTileHeight through the same pattern.
        /// </summary>
        public unsafe int NomTileHeight
        {
            get
            {
                if (id_getNomTileHeight == IntPtr.Zero)
                    id_getNomTileHeight = JNIEnv.GetMethodID(class_ref, "getNomTileHeight", "()I");
                return JNIEnv.CallIntMethod(Handle, id_getNomTileHeight);
            }
        }
        private static Delegate GetGetNomTileWidthHandler()
        {
            if (cb_getNomTileWidth == null)
                cb_getNomTileWidth = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I)n_GetNomTileWidth);
            return cb_getNomTileWidth;
        }

        private static int n_GetNomTileWidth(IntPtr jnienv, IntPtr native__this)
        {
            Image.IImgData __this = global::Java.Lang.Object.GetObject<ICBlkQuantDataSrcEnc>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var __ret = __this.NomTileWidth;
            return __ret;
        }

        /// <summary>
        /// Reads getNomTileWidth through the same pattern.
        /// </summary>
        public unsafe int NomTileWidth
        {
            get
            {
                if (id_getNomTileWidth == IntPtr.Zero)
                    id_getNomTileWidth = JNIEnv.GetMethodID(class_ref, "getNomTileWidth", "()I");
                return JNIEnv.CallIntMethod(Handle, id_getNomTileWidth);
            }
        }
        private static Delegate GetGetNumCompsHandler()
        {
            if (cb_getNumComps == null)
                cb_getNumComps = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I)n_GetNumComps);
            return cb_getNumComps;
        }

        private static int n_GetNumComps(IntPtr jnienv, IntPtr native__this)
        {
            Image.IImgData __this = global::Java.Lang.Object.GetObject<ICBlkQuantDataSrcEnc>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var __ret = __this.NumComps;
            return __ret;
        }

        /// <summary>
        /// Reads getNumComps through the same pattern.
        /// </summary>
        public unsafe int NumComps
        {
            get
            {
                if (id_getNumComps == IntPtr.Zero)
                    id_getNumComps = JNIEnv.GetMethodID(class_ref, "getNumComps", "()I");
                return JNIEnv.CallIntMethod(Handle, id_getNumComps);
            }
        }
        private static Delegate GetGetNumTilesHandler()
        {
            if (cb_getNumTiles == null)
                cb_getNumTiles = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I)n_GetNumTiles);
            return cb_getNumTiles;
        }

        /// <summary>
        /// Serves the no-argument getNumTiles, which returns an int; the Coord overload further
        /// down has its own entry point.
        /// </summary>
        private static int n_GetNumTiles(IntPtr jnienv, IntPtr native__this)
        {
            Image.IImgData __this = global::Java.Lang.Object.GetObject<ICBlkQuantDataSrcEnc>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var __ret = __this.NumTiles;
            return __ret;
        }

        /// <summary>
        /// Looked up with signature ()I, so this ID can never resolve to the Coord overload of
        /// getNumTiles, whose signature differs.
        /// </summary>
        public unsafe int NumTiles
        {
            get
            {
                if (id_getNumTiles == IntPtr.Zero)
                    id_getNumTiles = JNIEnv.GetMethodID(class_ref, "getNumTiles", "()I");
                return JNIEnv.CallIntMethod(Handle, id_getNumTiles);
            }
        }
        private static Delegate GetGetTileHeightHandler()
        {
            if (cb_getTileHeight == null)
                cb_getTileHeight = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I)n_GetTileHeight);
            return cb_getTileHeight;
        }

        private static int n_GetTileHeight(IntPtr jnienv, IntPtr native__this)
        {
            Image.IImgData __this = global::Java.Lang.Object.GetObject<ICBlkQuantDataSrcEnc>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var __ret = __this.TileHeight;
            return __ret;
        }

        /// <summary>
        /// Reads getTileHeight through the same pattern.
        /// </summary>
        public unsafe int TileHeight
        {
            get
            {
                if (id_getTileHeight == IntPtr.Zero)
                    id_getTileHeight = JNIEnv.GetMethodID(class_ref, "getTileHeight", "()I");
                return JNIEnv.CallIntMethod(Handle, id_getTileHeight);
            }
        }
        private static Delegate GetGetTileIdxHandler()
        {
            if (cb_getTileIdx == null)
                cb_getTileIdx = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I)n_GetTileIdx);
            return cb_getTileIdx;
        }

        private static int n_GetTileIdx(IntPtr jnienv, IntPtr native__this)
        {
            Image.IImgData __this = global::Java.Lang.Object.GetObject<ICBlkQuantDataSrcEnc>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var __ret = __this.TileIdx;
            return __ret;
        }

        /// <summary>
        /// Reads getTileIdx through the same pattern.
        /// </summary>
        public unsafe int TileIdx
        {
            get
            {
                if (id_getTileIdx == IntPtr.Zero)
                    id_getTileIdx = JNIEnv.GetMethodID(class_ref, "getTileIdx", "()I");
                return JNIEnv.CallIntMethod(Handle, id_getTileIdx);
            }
        }
        private static Delegate GetGetTilePartULXHandler()
        {
            if (cb_getTilePartULX == null)
                cb_getTilePartULX = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I)n_GetTilePartULX);
            return cb_getTilePartULX;
        }

        private static int n_GetTilePartULX(IntPtr jnienv, IntPtr native__this)
        {
            Image.IImgData __this = global::Java.Lang.Object.GetObject<ICBlkQuantDataSrcEnc>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var __ret = __this.TilePartULX;
            return __ret;
        }

        /// <summary>
        /// Reads getTilePartULX through the same pattern.
        /// </summary>
        public unsafe int TilePartULX
        {
            get
            {
                if (id_getTilePartULX == IntPtr.Zero)
                    id_getTilePartULX = JNIEnv.GetMethodID(class_ref, "getTilePartULX", "()I");
                return JNIEnv.CallIntMethod(Handle, id_getTilePartULX);
            }
        }
        private static Delegate GetGetTilePartULYHandler()
        {
            if (cb_getTilePartULY == null)
                cb_getTilePartULY = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I)n_GetTilePartULY);
            return cb_getTilePartULY;
        }

        private static int n_GetTilePartULY(IntPtr jnienv, IntPtr native__this)
        {
            Image.IImgData __this = global::Java.Lang.Object.GetObject<ICBlkQuantDataSrcEnc>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var __ret = __this.TilePartULY;
            return __ret;
        }

        /// <summary>
        /// Reads getTilePartULY through the same pattern.
        /// </summary>
        public unsafe int TilePartULY
        {
            get
            {
                if (id_getTilePartULY == IntPtr.Zero)
                    id_getTilePartULY = JNIEnv.GetMethodID(class_ref, "getTilePartULY", "()I");
                return JNIEnv.CallIntMethod(Handle, id_getTilePartULY);
            }
        }
        private static Delegate GetGetTileWidthHandler()
        {
            if (cb_getTileWidth == null)
                cb_getTileWidth = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I)n_GetTileWidth);
            return cb_getTileWidth;
        }

        private static int n_GetTileWidth(IntPtr jnienv, IntPtr native__this)
        {
            Image.IImgData __this = global::Java.Lang.Object.GetObject<ICBlkQuantDataSrcEnc>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var __ret = __this.TileWidth;
            return __ret;
        }

        /// <summary>
        /// Reads getTileWidth through the same pattern.
        /// </summary>
        public unsafe int TileWidth
        {
            get
            {
                if (id_getTileWidth == IntPtr.Zero)
                    id_getTileWidth = JNIEnv.GetMethodID(class_ref, "getTileWidth", "()I");
                return JNIEnv.CallIntMethod(Handle, id_getTileWidth);
            }
        }
        /// <summary>
        /// The PPI_I delegate shape covers the two pointers, one int argument and an int result,
        /// used by all the per-component getters below.
        /// </summary>
        private static Delegate GetGetCompImgHeight_IHandler()
        {
            if (cb_getCompImgHeight_I == null)
                cb_getCompImgHeight_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_I)n_GetCompImgHeight_I);
            return cb_getCompImgHeight_I;
        }

        private static int n_GetCompImgHeight_I(IntPtr jnienv, IntPtr native__this, int c)
        {
            Image.IImgData __this = global::Java.Lang.Object.GetObject<ICBlkQuantDataSrcEnc>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var __ret = __this.GetCompImgHeight(c);
            return __ret;
        }

        /// <summary>
        /// Passes the component index c as the single JNI int argument of "(I)I" and returns Java's
        /// int result unchanged; the per-component getters that follow work the same way.
        /// </summary>
        public unsafe int GetCompImgHeight(int c)
        {
            if (id_getCompImgHeight_I == IntPtr.Zero)
                id_getCompImgHeight_I = JNIEnv.GetMethodID(class_ref, "getCompImgHeight", "(I)I");
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(c);
            return JNIEnv.CallIntMethod(Handle, id_getCompImgHeight_I, __args);
        }
        private static Delegate GetGetCompImgWidth_IHandler()
        {
            if (cb_getCompImgWidth_I == null)
                cb_getCompImgWidth_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_I)n_GetCompImgWidth_I);
            return cb_getCompImgWidth_I;
        }

        private static int n_GetCompImgWidth_I(IntPtr jnienv, IntPtr native__this, int c)
        {
            Image.IImgData __this = global::Java.Lang.Object.GetObject<ICBlkQuantDataSrcEnc>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var __ret = __this.GetCompImgWidth(c);
            return __ret;
        }

        /// <summary>
        /// Calls Java getCompImgWidth(c) with the index as its only argument.
        /// </summary>
        public unsafe int GetCompImgWidth(int c)
        {
            if (id_getCompImgWidth_I == IntPtr.Zero)
                id_getCompImgWidth_I = JNIEnv.GetMethodID(class_ref, "getCompImgWidth", "(I)I");
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(c);
            return JNIEnv.CallIntMethod(Handle, id_getCompImgWidth_I, __args);
        }
        private static Delegate GetGetCompSubsX_IHandler()
        {
            if (cb_getCompSubsX_I == null)
                cb_getCompSubsX_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_I)n_GetCompSubsX_I);
            return cb_getCompSubsX_I;
        }

        private static int n_GetCompSubsX_I(IntPtr jnienv, IntPtr native__this, int c)
        {
            Image.IImgData __this = global::Java.Lang.Object.GetObject<ICBlkQuantDataSrcEnc>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var __ret = __this.GetCompSubsX(c);
            return __ret;
        }

        /// <summary>
        /// Calls Java getCompSubsX(c) with the index as its only argument.
        /// </summary>
        public unsafe int GetCompSubsX(int c)
        {
            if (id_getCompSubsX_I == IntPtr.Zero)
                id_getCompSubsX_I = JNIEnv.GetMethodID(class_ref, "getCompSubsX", "(I)I");
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(c);
            return JNIEnv.CallIntMethod(Handle, id_getCompSubsX_I, __args);
        }
        private static Delegate GetGetCompSubsY_IHandler()
        {
            if (cb_getCompSubsY_I == null)
                cb_getCompSubsY_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_I)n_GetCompSubsY_I);
            return cb_getCompSubsY_I;
        }

        private static int n_GetCompSubsY_I(IntPtr jnienv, IntPtr native__this, int c)
        {
            Image.IImgData __this = global::Java.Lang.Object.GetObject<ICBlkQuantDataSrcEnc>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var __ret = __this.GetCompSubsY(c);
            return __ret;
        }

        /// <summary>
        /// Calls Java getCompSubsY(c) with the index as its only argument.
        /// </summary>
        public unsafe int GetCompSubsY(int c)
        {
            if (id_getCompSubsY_I == IntPtr.Zero)
                id_getCompSubsY_I = JNIEnv.GetMethodID(class_ref, "getCompSubsY", "(I)I");
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(c);
            return JNIEnv.CallIntMethod(Handle, id_getCompSubsY_I, __args);
        }
        private static Delegate GetGetCompULX_IHandler()
        {
            if (cb_getCompULX_I == null)
                cb_getCompULX_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_I)n_GetCompULX_I);
            return cb_getCompULX_I;
        }

        private static int n_GetCompULX_I(IntPtr jnienv, IntPtr native__this, int c)
        {
            Image.IImgData __this = global::Java.Lang.Object.GetObject<ICBlkQuantDataSrcEnc>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var __ret = __this.GetCompULX(c);
            return __ret;
        }

        /// <summary>
        /// Calls Java getCompULX(c) with the index as its only argument.
        /// </summary>
        public unsafe int GetCompULX(int c)
        {
            if (id_getCompULX_I == IntPtr.Zero)
                id_getCompULX_I = JNIEnv.GetMethodID(class_ref, "getCompULX", "(I)I");
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(c);
            return JNIEnv.CallIntMethod(Handle, id_getCompULX_I, __args);
        }
        private static Delegate GetGetCompULY_IHandler()
        {
            if (cb_getCompULY_I == null)
                cb_getCompULY_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_I)n_GetCompULY_I);
            return cb_getCompULY_I;
        }

        private static int n_GetCompULY_I(IntPtr jnienv, IntPtr native__this, int c)
        {
            Image.IImgData __this = global::Java.Lang.Object.GetObject<ICBlkQuantDataSrcEnc>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var __ret = __this.GetCompULY(c);
            return __ret;
        }

        /// <summary>
        /// Calls Java getCompULY(c) with the index as its only argument.
        /// </summary>
        public unsafe int GetCompULY(int c)
        {
            if (id_getCompULY_I == IntPtr.Zero)
                id_getCompULY_I = JNIEnv.GetMethodID(class_ref, "getCompULY", "(I)I");
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(c);
            return JNIEnv.CallIntMethod(Handle, id_getCompULY_I, __args);
        }
        private static Delegate GetGetNomRangeBits_IHandler()
        {
            if (cb_getNomRangeBits_I == null)
                cb_getNomRangeBits_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_I)n_GetNomRangeBits_I);
            return cb_getNomRangeBits_I;
        }

        private static int n_GetNomRangeBits_I(IntPtr jnienv, IntPtr native__this, int c)
        {
            Image.IImgData __this = global::Java.Lang.Object.GetObject<ICBlkQuantDataSrcEnc>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var __ret = __this.GetNomRangeBits(c);
            return __ret;
        }

        /// <summary>
        /// Calls Java getNomRangeBits(c) with the index as its only argument.
        /// </summary>
        public unsafe int GetNomRangeBits(int c)
        {
            if (id_getNomRangeBits_I == IntPtr.Zero)
                id_getNomRangeBits_I = JNIEnv.GetMethodID(class_ref, "getNomRangeBits", "(I)I");
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(c);
            return JNIEnv.CallIntMethod(Handle, id_getNomRangeBits_I, __args);
        }
        /// <summary>
        /// The PPL_L delegate shape covers the two pointers, one object argument and an object
        /// result, matching the Coord overloads.
        /// </summary>
        private static Delegate GetGetNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_Handler()
        {
            if (cb_getNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_ == null)
                cb_getNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_L)n_GetNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_);
            return cb_getNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_;
        }

        /// <summary>
        /// Java entry point for the Coord overload of getNumTiles.
        /// </summary>
        private static IntPtr n_GetNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_(IntPtr jnienv, IntPtr native__this, IntPtr native_co)
        {
            ICBlkQuantDataSrcEnc __this = global::Java.Lang.Object.GetObject<ICBlkQuantDataSrcEnc>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord co = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord>(native_co, JniHandleOwnership.DoNotTransfer)!;
            // The cast to Image.IImgData makes the call bind to that interface's
            // GetNumTiles(Coord) member.
            var __ret = ((Image.IImgData)__this).GetNumTiles(co);
            return JNIEnv.ToLocalJniHandle(__ret);
        }

        /// <summary>
        /// Same Java name as the NumTiles property, but the signature takes and returns a Coord, so
        /// GetMethodID resolves a different method. For example, "()I" finds the int form, and the
        /// signature below finds this one.
        /// </summary>
        public unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord GetNumTiles(global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord co)
        {
            if (id_getNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_ == IntPtr.Zero)
                id_getNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_ = JNIEnv.GetMethodID(class_ref, "getNumTiles", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/Coord;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/Coord;");
            JValue* __args = stackalloc JValue[1];
            // The Coord is passed as an object reference in the only argument slot.
            __args[0] = new JValue(co);
            // The Coord returned by Java is wrapped, and the wrapper owns its local reference.
            return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord>(JNIEnv.CallObjectMethod(Handle, id_getNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_, __args), JniHandleOwnership.TransferLocalRef);
        }
        private static Delegate GetGetTile_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_Handler()
        {
            if (cb_getTile_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_ == null)
                cb_getTile_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_L)n_GetTile_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_);
            return cb_getTile_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_;
        }

        /// <summary>
        /// Java entry point for getTile(Coord), converting the argument and result the same way as
        /// the getNumTiles(Coord) entry point.
        /// </summary>
        private static IntPtr n_GetTile_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_(IntPtr jnienv, IntPtr native__this, IntPtr native_co)
        {
            ICBlkQuantDataSrcEnc __this = global::Java.Lang.Object.GetObject<ICBlkQuantDataSrcEnc>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord co = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord>(native_co, JniHandleOwnership.DoNotTransfer)!;
            var __ret = ((Image.IImgData)__this).GetTile(co);
            return JNIEnv.ToLocalJniHandle(__ret);
        }

        /// <summary>
        /// Calls Java getTile with a Coord and wraps the Coord it returns, taking ownership of the
        /// local reference.
        /// </summary>
        public unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord GetTile(global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord co)
        {
            if (id_getTile_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_ == IntPtr.Zero)
                id_getTile_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_ = JNIEnv.GetMethodID(class_ref, "getTile", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/Coord;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/Coord;");
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(co);
            return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord>(JNIEnv.CallObjectMethod(Handle, id_getTile_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_, __args), JniHandleOwnership.TransferLocalRef);
        }
        private static Delegate GetGetTileCompHeight_IIHandler()
        {
            if (cb_getTileCompHeight_II == null)
                cb_getTileCompHeight_II = JNINativeWrapper.CreateDelegate((_JniMarshal_PPII_I)n_GetTileCompHeight_II);
            return cb_getTileCompHeight_II;
        }

        /// <summary>
        /// Forwards tile index t and component index c in that order.
        /// </summary>
        private static int n_GetTileCompHeight_II(IntPtr jnienv, IntPtr native__this, int t, int c)
        {
            Image.IImgData __this = global::Java.Lang.Object.GetObject<ICBlkQuantDataSrcEnc>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var __ret = __this.GetTileCompHeight(t, c);
            return __ret;
        }

        /// <summary>
        /// Calls Java getTileCompHeight with t in slot 0 and c in slot 1, matching "(II)I".
        /// </summary>
        public unsafe int GetTileCompHeight(int t, int c)
        {
            if (id_getTileCompHeight_II == IntPtr.Zero)
                id_getTileCompHeight_II = JNIEnv.GetMethodID(class_ref, "getTileCompHeight", "(II)I");
            JValue* __args = stackalloc JValue[2];
            __args[0] = new JValue(t);
            __args[1] = new JValue(c);
            return JNIEnv.CallIntMethod(Handle, id_getTileCompHeight_II, __args);
        }
        private static Delegate GetGetTileCompWidth_IIHandler()
        {
            if (cb_getTileCompWidth_II == null)
                cb_getTileCompWidth_II = JNINativeWrapper.CreateDelegate((_JniMarshal_PPII_I)n_GetTileCompWidth_II);
            return cb_getTileCompWidth_II;
        }

        private static int n_GetTileCompWidth_II(IntPtr jnienv, IntPtr native__this, int t, int c)
        {
            Image.IImgData __this = global::Java.Lang.Object.GetObject<ICBlkQuantDataSrcEnc>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var __ret = __this.GetTileCompWidth(t, c);
            return __ret;
        }

        /// <summary>
        /// Calls Java getTileCompWidth with t then c, mirroring GetTileCompHeight.
        /// </summary>
        public unsafe int GetTileCompWidth(int t, int c)
        {
            if (id_getTileCompWidth_II == IntPtr.Zero)
                id_getTileCompWidth_II = JNIEnv.GetMethodID(class_ref, "getTileCompWidth", "(II)I");
            JValue* __args = stackalloc JValue[2];
            __args[0] = new JValue(t);
            __args[1] = new JValue(c);
            return JNIEnv.CallIntMethod(Handle, id_getTileCompWidth_II, __args);
        }
        /// <summary>
        /// The PP_V delegate shape has only the two pointers and no result, matching n_NextTile.
        /// </summary>
        private static Delegate GetNextTileHandler()
        {
            if (cb_nextTile == null)
                cb_nextTile = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_V)n_NextTile);
            return cb_nextTile;
        }

        /// <summary>
        /// A void callback has nothing to convert back, so it just forwards to the managed
        /// NextTile.
        /// </summary>
        private static void n_NextTile(IntPtr jnienv, IntPtr native__this)
        {
            Image.IImgData __this = global::Java.Lang.Object.GetObject<ICBlkQuantDataSrcEnc>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.NextTile();
        }

        /// <summary>
        /// "()V" takes no arguments and returns nothing, so CallVoidMethod is used; any change of
        /// the current tile happens on the Java side.
        /// </summary>
        public unsafe void NextTile()
        {
            if (id_nextTile == IntPtr.Zero)
                id_nextTile = JNIEnv.GetMethodID(class_ref, "nextTile", "()V");
            JNIEnv.CallVoidMethod(Handle, id_nextTile);
        }
        private static Delegate GetSetTile_IIHandler()
        {
            if (cb_setTile_II == null)
                cb_setTile_II = JNINativeWrapper.CreateDelegate((_JniMarshal_PPII_V)n_SetTile_II);
            return cb_setTile_II;
        }

        /// <summary>
        /// Forwards the x and y tile coordinates to the managed SetTile in the order Java passed
        /// them.
        /// </summary>
        private static void n_SetTile_II(IntPtr jnienv, IntPtr native__this, int x, int y)
        {
            Image.IImgData __this = global::Java.Lang.Object.GetObject<ICBlkQuantDataSrcEnc>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.SetTile(x, y);
        }

        /// <summary>
        /// Calls Java setTile with x in slot 0 and y in slot 1, matching "(II)V"; swapping the
        /// slots would pass the coordinates reversed.
        /// </summary>
        public unsafe void SetTile(int x, int y)
        {
            if (id_setTile_II == IntPtr.Zero)
                id_setTile_II = JNIEnv.GetMethodID(class_ref, "setTile", "(II)V");
            JValue* __args = stackalloc JValue[2];
            __args[0] = new JValue(x);
            __args[1] = new JValue(y);
            JNIEnv.CallVoidMethod(Handle, id_setTile_II, __args);
        }
    }
}
