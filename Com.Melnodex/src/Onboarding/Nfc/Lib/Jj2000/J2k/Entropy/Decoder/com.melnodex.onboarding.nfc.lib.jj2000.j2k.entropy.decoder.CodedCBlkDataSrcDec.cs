/*
 * Lets managed code use a Java object that implements the CodedCBlkDataSrcDec interface, and lets
 * Java call into a managed implementation of the same members. The constructor first checks the
 * handle against the interface class, then keeps a global reference to the object's own class.
 * Each outgoing call looks up its method ID on that class once, caches it per instance and invokes
 * it through JNIEnv with a stack-allocated argument array. Each member also has a static, lazily
 * built delegate and an n_ entry point that turn incoming JNI handles into managed objects, call
 * the managed member and return any object result as a new local reference. Dispose frees the
 * class reference before the base disposal runs.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;
using Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image;
using Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Decoder {
    /// <summary>
    /// The Register attribute binds this type to the Java interface name so the runtime can pick it
    /// when wrapping such objects; DoNotGenerateAcw = true means no Java callable wrapper class is
    /// produced for it, because it only wraps objects that already exist on the Java side.
    /// </summary>
    [Register ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/entropy/decoder/CodedCBlkDataSrcDec", DoNotGenerateAcw = true)]
    internal class ICodedCBlkDataSrcDecInvoker : Java.Lang.Object, ICodedCBlkDataSrcDec {
        /// <summary>
        /// Global reference to the runtime class of the wrapped object, set in the constructor and
        /// released in Dispose. Every GetMethodID lookup below uses it, so method IDs resolve
        /// against the object's concrete class rather than the interface. It is IntPtr.Zero before
        /// construction finishes and after disposal.
        /// </summary>
        IntPtr class_ref;

        /// <summary>
        /// Class handle of the interface itself, taken from the static _members table; Validate
        /// tests instances against it. Unlike class_ref, this instance neither creates nor frees
        /// it.
        /// </summary>
        static IntPtr java_class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        [EditorBrowsable (EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        [EditorBrowsable (EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        [EditorBrowsable (EditorBrowsableState.Never)]
        protected override Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Maps a raw JNI handle to its managed ICodedCBlkDataSrcDec peer. The transfer value tells
        /// the runtime whether the caller's reference is taken over, for example a local reference
        /// to be freed, or left alone for the caller to keep.
        /// </summary>
        public static ICodedCBlkDataSrcDec GetObject (IntPtr handle, JniHandleOwnership transfer)
        {
            return Java.Lang.Object.GetObject<ICodedCBlkDataSrcDec> (handle, transfer);
        }

        /// <summary>
        /// Runs as the argument to the base constructor, so the type check happens before the base
        /// stores the handle. A handle whose object does not implement the interface raises
        /// InvalidCastException, and the message names the object's actual Java class.
        /// </summary>
        static IntPtr Validate (IntPtr handle)
        {
            if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                throw new InvalidCastException ("Unable to convert instance of type '" + JNIEnv.GetClassNameFromInstance (handle) + "' to type 'com.melnodex.onboarding.nfc.lib.jj2000.j2k.entropy.decoder.CodedCBlkDataSrcDec'.");
            return handle;
        }

        /// <summary>
        /// The global class reference belongs to this instance, so this is the place to free it.
        /// Testing for zero and then resetting to zero means a second Dispose call does not delete
        /// the same global reference twice.
        /// </summary>
        protected override void Dispose (bool disposing)
        {
            if (class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef (class_ref);
            class_ref = IntPtr.Zero;
            // Base disposal runs last, after the class reference is gone; releasing the object
            // handle itself is left to the base.
            base.Dispose (disposing);
        }

        /// <summary>
        /// Validate(handle) is evaluated before the base constructor, so an unsuitable handle
        /// throws before any peer is created and before class_ref is set.
        /// </summary>
        public ICodedCBlkDataSrcDecInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
        {
            // GetObjectClass yields a local reference, which is valid only in the current JNI
            // frame, so it is promoted to a global reference that can outlive this constructor;
            // the local one is then deleted right away to keep it from occupying a slot in the
            // local reference table.
            IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
            class_ref = JNIEnv.NewGlobalRef (local_ref);
            JNIEnv.DeleteLocalRef (local_ref);
        }

        /// <summary>
        /// Delegate for the Java-to-managed direction of getCodeBlock. It is static, so one
        /// delegate serves every instance, and it stays null until the handler below is first asked
        /// for it.
        /// </summary>
        static Delegate cb_getCodeBlock_IIILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_wavelet_synthesis_SubbandSyn_IILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_entropy_decoder_DecLyrdCBlk_;
        /// <summary>
        /// Returns the delegate that the runtime registers as the native implementation of
        /// getCodeBlock when a managed object implementing this interface is called from Java. It
        /// is created on the first request and the same one is returned afterwards.
        /// </summary>
        static Delegate GetGetCodeBlock_IIILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_wavelet_synthesis_SubbandSyn_IILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_entropy_decoder_DecLyrdCBlk_Handler ()
        {
            if (cb_getCodeBlock_IIILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_wavelet_synthesis_SubbandSyn_IILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_entropy_decoder_DecLyrdCBlk_ == null)
                cb_getCodeBlock_IIILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_wavelet_synthesis_SubbandSyn_IILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_entropy_decoder_DecLyrdCBlk_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPIIILIIL_L (n_GetCodeBlock_IIILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_wavelet_synthesis_SubbandSyn_IILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_entropy_decoder_DecLyrdCBlk_));
            return cb_getCodeBlock_IIILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_wavelet_synthesis_SubbandSyn_IILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_entropy_decoder_DecLyrdCBlk_;
        }

        /// <summary>
        /// Entry point that Java reaches through that delegate. The receiver and both object
        /// arguments are looked up with DoNotTransfer because JNI still owns those references for
        /// the length of the call; the managed result is turned into a new local reference by
        /// ToLocalJniHandle, which Java then owns.
        /// </summary>
        static IntPtr n_GetCodeBlock_IIILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_wavelet_synthesis_SubbandSyn_IILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_entropy_decoder_DecLyrdCBlk_ (IntPtr jnienv, IntPtr native__this, int c, int m, int n, IntPtr native_sb, int fl, int nl, IntPtr native_ccb)
        {
            var __this = Java.Lang.Object.GetObject<ICodedCBlkDataSrcDec> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var sb = Java.Lang.Object.GetObject<SubbandSyn> (native_sb, JniHandleOwnership.DoNotTransfer);
            var ccb = Java.Lang.Object.GetObject<DecLyrdCBlk> (native_ccb, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.GetCodeBlock (c, m, n, sb, fl, nl, ccb));
        }

        /// <summary>
        /// Cached jmethodID of getCodeBlock on class_ref, one per wrapper instance; IntPtr.Zero
        /// means it has not been looked up yet, so each wrapper pays for the lookup only on its
        /// first call.
        /// </summary>
        IntPtr id_getCodeBlock_IIILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_wavelet_synthesis_SubbandSyn_IILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_entropy_decoder_DecLyrdCBlk_;
        public unsafe DecLyrdCBlk GetCodeBlock (int c, int m, int n, SubbandSyn sb, int fl, int nl, DecLyrdCBlk ccb)
        {
            if (id_getCodeBlock_IIILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_wavelet_synthesis_SubbandSyn_IILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_entropy_decoder_DecLyrdCBlk_ == IntPtr.Zero)
                id_getCodeBlock_IIILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_wavelet_synthesis_SubbandSyn_IILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_entropy_decoder_DecLyrdCBlk_ = JNIEnv.GetMethodID (class_ref, "getCodeBlock", "(IIILcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/synthesis/SubbandSyn;IILcom/melnodex/onboarding/nfc/lib/jj2000/j2k/entropy/decoder/DecLyrdCBlk;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/entropy/decoder/DecLyrdCBlk;");
            // Seven argument slots in the same order as the signature. stackalloc keeps them on
            // the stack only while this synchronous call runs, which is why the method is marked
            // unsafe.
            JValue* __args = stackalloc JValue [7];
            __args [0] = new JValue (c);
            __args [1] = new JValue (m);
            __args [2] = new JValue (n);
            // A null managed argument goes across as a zero handle, which Java sees as null.
            // Example: GetCodeBlock(0, 1, 2, sb, 0, 3, null) puts sb.Handle in slot 3 and
            // IntPtr.Zero in slot 6, so the Java method receives null for ccb.
            __args [3] = new JValue (sb == null ? IntPtr.Zero : sb.Handle);
            __args [4] = new JValue (fl);
            __args [5] = new JValue (nl);
            __args [6] = new JValue (ccb == null ? IntPtr.Zero : ccb.Handle);
            // CallObjectMethod returns a local reference; TransferLocalRef hands it to the
            // returned DecLyrdCBlk wrapper, which takes over freeing it, so no DeleteLocalRef
            // follows here.
            return Java.Lang.Object.GetObject<DecLyrdCBlk> (JNIEnv.CallObjectMethod (Handle, id_getCodeBlock_IIILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_wavelet_synthesis_SubbandSyn_IILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_entropy_decoder_DecLyrdCBlk_, __args), JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Static delegate for Java calls to getCbULX, filled on first use by the handler below and
        /// then reused.
        /// </summary>
        static Delegate cb_getCbULX;
        static Delegate GetGetCbULXHandler ()
        {
            if (cb_getCbULX == null)
                cb_getCbULX = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetCbULX));
            return cb_getCbULX;
        }

        /// <summary>
        /// The receiver is cast to IInvWTData to read CbULX through that interface. The int result
        /// needs no handle conversion and goes back to Java as it is.
        /// </summary>
        static int n_GetCbULX (IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<ICodedCBlkDataSrcDec> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return ((IInvWTData) __this).CbULX;
        }

        /// <summary>
        /// Per-instance cache for the getCbULX method ID, looked up on first access.
        /// </summary>
        IntPtr id_getCbULX;
        public int CbULX {
            get {
                if (id_getCbULX == IntPtr.Zero)
                    id_getCbULX = JNIEnv.GetMethodID (class_ref, "getCbULX", "()I");
                // Java is called on every read; only the method ID is cached, never the returned
                // value, so the property always reports the Java object's current answer.
                return JNIEnv.CallIntMethod (Handle, id_getCbULX);
            }
        }

        static Delegate cb_getCbULY;
        static Delegate GetGetCbULYHandler ()
        {
            if (cb_getCbULY == null)
                cb_getCbULY = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetCbULY));
            return cb_getCbULY;
        }

        /// <summary>
        /// Same shape as n_GetCbULX: no object arguments to convert, and the int from the
        /// IInvWTData member is returned directly.
        /// </summary>
        static int n_GetCbULY (IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<ICodedCBlkDataSrcDec> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return ((IInvWTData) __this).CbULY;
        }

        IntPtr id_getCbULY;
        public int CbULY {
            get {
                if (id_getCbULY == IntPtr.Zero)
                    id_getCbULY = JNIEnv.GetMethodID (class_ref, "getCbULY", "()I");
                return JNIEnv.CallIntMethod (Handle, id_getCbULY);
            }
        }

        static Delegate cb_getSynSubbandTree_II;
        static Delegate GetGetSynSubbandTree_IIHandler ()
        {
            if (cb_getSynSubbandTree_II == null)
                cb_getSynSubbandTree_II = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPII_L (n_GetSynSubbandTree_II));
            return cb_getSynSubbandTree_II;
        }

        /// <summary>
        /// Both ints reach the managed member unchanged; only the SubbandSyn result needs
        /// conversion, into a local reference that Java owns.
        /// </summary>
        static IntPtr n_GetSynSubbandTree_II (IntPtr jnienv, IntPtr native__this, int t, int c)
        {
            var __this = Java.Lang.Object.GetObject<ICodedCBlkDataSrcDec> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (((IInvWTData) __this).GetSynSubbandTree (t, c));
        }

        IntPtr id_getSynSubbandTree_II;
        public unsafe SubbandSyn GetSynSubbandTree (int t, int c)
        {
            if (id_getSynSubbandTree_II == IntPtr.Zero)
                id_getSynSubbandTree_II = JNIEnv.GetMethodID (class_ref, "getSynSubbandTree", "(II)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/synthesis/SubbandSyn;");
            JValue* __args = stackalloc JValue [2];
            // Arguments are packed as t then c, matching the order of the two ints in the
            // signature.
            __args [0] = new JValue (t);
            __args [1] = new JValue (c);
            // The returned local reference goes to the new SubbandSyn wrapper via
            // TransferLocalRef, as in GetCodeBlock.
            return Java.Lang.Object.GetObject<SubbandSyn> (JNIEnv.CallObjectMethod (Handle, id_getSynSubbandTree_II, __args), JniHandleOwnership.TransferLocalRef);
        }

        static Delegate cb_getNomTileHeight;
        static Delegate GetGetNomTileHeightHandler ()
        {
            if (cb_getNomTileHeight == null)
                cb_getNomTileHeight = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetNomTileHeight));
            return cb_getNomTileHeight;
        }

        /// <summary>
        /// From here on the entry points cast the receiver to IMultiResImgData instead of
        /// IInvWTData, because the remaining members are reached through that interface.
        /// </summary>
        static int n_GetNomTileHeight (IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<ICodedCBlkDataSrcDec> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return ((IMultiResImgData) __this).NomTileHeight;
        }

        IntPtr id_getNomTileHeight;
        /// <summary>
        /// Reads the Java value on every access; only the method ID is kept.
        /// </summary>
        public int NomTileHeight {
            get {
                if (id_getNomTileHeight == IntPtr.Zero)
                    id_getNomTileHeight = JNIEnv.GetMethodID (class_ref, "getNomTileHeight", "()I");
                return JNIEnv.CallIntMethod (Handle, id_getNomTileHeight);
            }
        }

        static Delegate cb_getNomTileWidth;
        static Delegate GetGetNomTileWidthHandler ()
        {
            if (cb_getNomTileWidth == null)
                cb_getNomTileWidth = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetNomTileWidth));
            return cb_getNomTileWidth;
        }

        static int n_GetNomTileWidth (IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<ICodedCBlkDataSrcDec> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return ((IMultiResImgData) __this).NomTileWidth;
        }

        IntPtr id_getNomTileWidth;
        /// <summary>
        /// Looked up and called in the same way as NomTileHeight, with the "()I" signature.
        /// </summary>
        public int NomTileWidth {
            get {
                if (id_getNomTileWidth == IntPtr.Zero)
                    id_getNomTileWidth = JNIEnv.GetMethodID (class_ref, "getNomTileWidth", "()I");
                return JNIEnv.CallIntMethod (Handle, id_getNomTileWidth);
            }
        }

        static Delegate cb_getNumComps;
        static Delegate GetGetNumCompsHandler ()
        {
            if (cb_getNumComps == null)
                cb_getNumComps = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetNumComps));
            return cb_getNumComps;
        }

        /// <summary>
        /// Int result passed straight back; the receiver is the only handle that needs mapping.
        /// </summary>
        static int n_GetNumComps (IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<ICodedCBlkDataSrcDec> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return ((IMultiResImgData) __this).NumComps;
        }

        IntPtr id_getNumComps;
        public int NumComps {
            get {
                if (id_getNumComps == IntPtr.Zero)
                    id_getNumComps = JNIEnv.GetMethodID (class_ref, "getNumComps", "()I");
                return JNIEnv.CallIntMethod (Handle, id_getNumComps);
            }
        }

        static Delegate cb_getNumTiles;
        static Delegate GetGetNumTilesHandler ()
        {
            if (cb_getNumTiles == null)
                cb_getNumTiles = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetNumTiles));
            return cb_getNumTiles;
        }

        static int n_GetNumTiles (IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<ICodedCBlkDataSrcDec> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return ((IMultiResImgData) __this).NumTiles;
        }

        IntPtr id_getNumTiles;
        /// <summary>
        /// Java has two getNumTiles methods; this property binds the one with signature "()I",
        /// while GetNumTiles(Coord) below binds the overload that takes and returns a Coord. JNI
        /// tells them apart by signature, so each has its own cached ID field.
        /// </summary>
        public int NumTiles {
            get {
                if (id_getNumTiles == IntPtr.Zero)
                    id_getNumTiles = JNIEnv.GetMethodID (class_ref, "getNumTiles", "()I");
                return JNIEnv.CallIntMethod (Handle, id_getNumTiles);
            }
        }

        static Delegate cb_getTileIdx;
        static Delegate GetGetTileIdxHandler ()
        {
            if (cb_getTileIdx == null)
                cb_getTileIdx = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetTileIdx));
            return cb_getTileIdx;
        }

        static int n_GetTileIdx (IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<ICodedCBlkDataSrcDec> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return ((IMultiResImgData) __this).TileIdx;
        }

        IntPtr id_getTileIdx;
        /// <summary>
        /// The tile index is fetched from Java on every read, so it reflects tile changes made
        /// through SetTile or NextTile.
        /// </summary>
        public int TileIdx {
            get {
                if (id_getTileIdx == IntPtr.Zero)
                    id_getTileIdx = JNIEnv.GetMethodID (class_ref, "getTileIdx", "()I");
                return JNIEnv.CallIntMethod (Handle, id_getTileIdx);
            }
        }

        static Delegate cb_getTilePartULX;
        static Delegate GetGetTilePartULXHandler ()
        {
            if (cb_getTilePartULX == null)
                cb_getTilePartULX = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetTilePartULX));
            return cb_getTilePartULX;
        }

        static int n_GetTilePartULX (IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<ICodedCBlkDataSrcDec> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return ((IMultiResImgData) __this).TilePartULX;
        }

        IntPtr id_getTilePartULX;
        /// <summary>
        /// Same pattern as the other int properties: method ID cached, value not cached.
        /// </summary>
        public int TilePartULX {
            get {
                if (id_getTilePartULX == IntPtr.Zero)
                    id_getTilePartULX = JNIEnv.GetMethodID (class_ref, "getTilePartULX", "()I");
                return JNIEnv.CallIntMethod (Handle, id_getTilePartULX);
            }
        }

        static Delegate cb_getTilePartULY;
        static Delegate GetGetTilePartULYHandler ()
        {
            if (cb_getTilePartULY == null)
                cb_getTilePartULY = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetTilePartULY));
            return cb_getTilePartULY;
        }

        static int n_GetTilePartULY (IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<ICodedCBlkDataSrcDec> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return ((IMultiResImgData) __this).TilePartULY;
        }

        IntPtr id_getTilePartULY;
        /// <summary>
        /// Like TilePartULX, resolved by name with "()I" and called without arguments.
        /// </summary>
        public int TilePartULY {
            get {
                if (id_getTilePartULY == IntPtr.Zero)
                    id_getTilePartULY = JNIEnv.GetMethodID (class_ref, "getTilePartULY", "()I");
                return JNIEnv.CallIntMethod (Handle, id_getTilePartULY);
            }
        }

        static Delegate cb_getCompImgHeight_II;
        static Delegate GetGetCompImgHeight_IIHandler ()
        {
            if (cb_getCompImgHeight_II == null)
                cb_getCompImgHeight_II = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPII_I (n_GetCompImgHeight_II));
            return cb_getCompImgHeight_II;
        }

        /// <summary>
        /// Both ints are forwarded to the managed member in the order received, first n, then rl.
        /// </summary>
        static int n_GetCompImgHeight_II (IntPtr jnienv, IntPtr native__this, int n, int rl)
        {
            var __this = Java.Lang.Object.GetObject<ICodedCBlkDataSrcDec> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return ((IMultiResImgData) __this).GetCompImgHeight (n, rl);
        }

        IntPtr id_getCompImgHeight_II;
        /// <summary>
        /// "(II)I" takes two ints and returns int; the slot order below must stay the same as the
        /// Java parameter order.
        /// </summary>
        public unsafe int GetCompImgHeight (int n, int rl)
        {
            if (id_getCompImgHeight_II == IntPtr.Zero)
                id_getCompImgHeight_II = JNIEnv.GetMethodID (class_ref, "getCompImgHeight", "(II)I");
            JValue* __args = stackalloc JValue [2];
            __args [0] = new JValue (n);
            __args [1] = new JValue (rl);
            return JNIEnv.CallIntMethod (Handle, id_getCompImgHeight_II, __args);
        }

        static Delegate cb_getCompImgWidth_II;
        static Delegate GetGetCompImgWidth_IIHandler ()
        {
            if (cb_getCompImgWidth_II == null)
                cb_getCompImgWidth_II = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPII_I (n_GetCompImgWidth_II));
            return cb_getCompImgWidth_II;
        }

        /// <summary>
        /// Forwards c then rl to the managed member; the int result needs no conversion.
        /// </summary>
        static int n_GetCompImgWidth_II (IntPtr jnienv, IntPtr native__this, int c, int rl)
        {
            var __this = Java.Lang.Object.GetObject<ICodedCBlkDataSrcDec> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return ((IMultiResImgData) __this).GetCompImgWidth (c, rl);
        }

        IntPtr id_getCompImgWidth_II;
        /// <summary>
        /// Packed in the same order as GetCompImgHeight, with the component argument first and rl
        /// second.
        /// </summary>
        public unsafe int GetCompImgWidth (int c, int rl)
        {
            if (id_getCompImgWidth_II == IntPtr.Zero)
                id_getCompImgWidth_II = JNIEnv.GetMethodID (class_ref, "getCompImgWidth", "(II)I");
            JValue* __args = stackalloc JValue [2];
            __args [0] = new JValue (c);
            __args [1] = new JValue (rl);
            return JNIEnv.CallIntMethod (Handle, id_getCompImgWidth_II, __args);
        }

        static Delegate cb_getCompSubsX_I;
        static Delegate GetGetCompSubsX_IHandler ()
        {
            if (cb_getCompSubsX_I == null)
                cb_getCompSubsX_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_I (n_GetCompSubsX_I));
            return cb_getCompSubsX_I;
        }

        /// <summary>
        /// One int in, one int out; no handle mapping is needed beyond the receiver.
        /// </summary>
        static int n_GetCompSubsX_I (IntPtr jnienv, IntPtr native__this, int c)
        {
            var __this = Java.Lang.Object.GetObject<ICodedCBlkDataSrcDec> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return ((IMultiResImgData) __this).GetCompSubsX (c);
        }

        IntPtr id_getCompSubsX_I;
        /// <summary>
        /// "(I)I" is a single int argument returning int, packed into a one-slot array.
        /// </summary>
        public unsafe int GetCompSubsX (int c)
        {
            if (id_getCompSubsX_I == IntPtr.Zero)
                id_getCompSubsX_I = JNIEnv.GetMethodID (class_ref, "getCompSubsX", "(I)I");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (c);
            return JNIEnv.CallIntMethod (Handle, id_getCompSubsX_I, __args);
        }

        static Delegate cb_getCompSubsY_I;
        static Delegate GetGetCompSubsY_IHandler ()
        {
            if (cb_getCompSubsY_I == null)
                cb_getCompSubsY_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_I (n_GetCompSubsY_I));
            return cb_getCompSubsY_I;
        }

        static int n_GetCompSubsY_I (IntPtr jnienv, IntPtr native__this, int c)
        {
            var __this = Java.Lang.Object.GetObject<ICodedCBlkDataSrcDec> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return ((IMultiResImgData) __this).GetCompSubsY (c);
        }

        IntPtr id_getCompSubsY_I;
        /// <summary>
        /// Same single-int call shape as GetCompSubsX.
        /// </summary>
        public unsafe int GetCompSubsY (int c)
        {
            if (id_getCompSubsY_I == IntPtr.Zero)
                id_getCompSubsY_I = JNIEnv.GetMethodID (class_ref, "getCompSubsY", "(I)I");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (c);
            return JNIEnv.CallIntMethod (Handle, id_getCompSubsY_I, __args);
        }

        static Delegate cb_getImgHeight_I;
        static Delegate GetGetImgHeight_IHandler ()
        {
            if (cb_getImgHeight_I == null)
                cb_getImgHeight_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_I (n_GetImgHeight_I));
            return cb_getImgHeight_I;
        }

        static int n_GetImgHeight_I (IntPtr jnienv, IntPtr native__this, int rl)
        {
            var __this = Java.Lang.Object.GetObject<ICodedCBlkDataSrcDec> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return ((IMultiResImgData) __this).GetImgHeight (rl);
        }

        IntPtr id_getImgHeight_I;
        /// <summary>
        /// Each of the image geometry methods below takes only rl and uses the "(I)I" signature.
        /// </summary>
        public unsafe int GetImgHeight (int rl)
        {
            if (id_getImgHeight_I == IntPtr.Zero)
                id_getImgHeight_I = JNIEnv.GetMethodID (class_ref, "getImgHeight", "(I)I");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (rl);
            return JNIEnv.CallIntMethod (Handle, id_getImgHeight_I, __args);
        }

        static Delegate cb_getImgULX_I;
        static Delegate GetGetImgULX_IHandler ()
        {
            if (cb_getImgULX_I == null)
                cb_getImgULX_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_I (n_GetImgULX_I));
            return cb_getImgULX_I;
        }

        static int n_GetImgULX_I (IntPtr jnienv, IntPtr native__this, int rl)
        {
            var __this = Java.Lang.Object.GetObject<ICodedCBlkDataSrcDec> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return ((IMultiResImgData) __this).GetImgULX (rl);
        }

        IntPtr id_getImgULX_I;
        /// <summary>
        /// A one-slot argument array carries rl to Java; the result comes back as a plain int.
        /// </summary>
        public unsafe int GetImgULX (int rl)
        {
            if (id_getImgULX_I == IntPtr.Zero)
                id_getImgULX_I = JNIEnv.GetMethodID (class_ref, "getImgULX", "(I)I");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (rl);
            return JNIEnv.CallIntMethod (Handle, id_getImgULX_I, __args);
        }

        static Delegate cb_getImgULY_I;
        static Delegate GetGetImgULY_IHandler ()
        {
            if (cb_getImgULY_I == null)
                cb_getImgULY_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_I (n_GetImgULY_I));
            return cb_getImgULY_I;
        }

        static int n_GetImgULY_I (IntPtr jnienv, IntPtr native__this, int rl)
        {
            var __this = Java.Lang.Object.GetObject<ICodedCBlkDataSrcDec> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return ((IMultiResImgData) __this).GetImgULY (rl);
        }

        IntPtr id_getImgULY_I;
        /// <summary>
        /// Resolved and called exactly like GetImgULX, under its own cached method ID.
        /// </summary>
        public unsafe int GetImgULY (int rl)
        {
            if (id_getImgULY_I == IntPtr.Zero)
                id_getImgULY_I = JNIEnv.GetMethodID (class_ref, "getImgULY", "(I)I");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (rl);
            return JNIEnv.CallIntMethod (Handle, id_getImgULY_I, __args);
        }

        static Delegate cb_getImgWidth_I;
        static Delegate GetGetImgWidth_IHandler ()
        {
            if (cb_getImgWidth_I == null)
                cb_getImgWidth_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_I (n_GetImgWidth_I));
            return cb_getImgWidth_I;
        }

        static int n_GetImgWidth_I (IntPtr jnienv, IntPtr native__this, int rl)
        {
            var __this = Java.Lang.Object.GetObject<ICodedCBlkDataSrcDec> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return ((IMultiResImgData) __this).GetImgWidth (rl);
        }

        IntPtr id_getImgWidth_I;
        /// <summary>
        /// Same single-int call as GetImgHeight, returning the value Java computes for rl.
        /// </summary>
        public unsafe int GetImgWidth (int rl)
        {
            if (id_getImgWidth_I == IntPtr.Zero)
                id_getImgWidth_I = JNIEnv.GetMethodID (class_ref, "getImgWidth", "(I)I");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (rl);
            return JNIEnv.CallIntMethod (Handle, id_getImgWidth_I, __args);
        }

        static Delegate cb_getNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_;
        static Delegate GetGetNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_Handler ()
        {
            if (cb_getNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_ == null)
                cb_getNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_GetNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_));
            return cb_getNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_;
        }

        /// <summary>
        /// The incoming Coord handle is wrapped with DoNotTransfer because Java still owns it; the
        /// Coord the managed member returns is handed back as a new local reference.
        /// </summary>
        static IntPtr n_GetNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_ (IntPtr jnienv, IntPtr native__this, IntPtr native_co)
        {
            var __this = Java.Lang.Object.GetObject<ICodedCBlkDataSrcDec> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var co = Java.Lang.Object.GetObject<Coord> (native_co, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (((IMultiResImgData) __this).GetNumTiles (co));
        }

        IntPtr id_getNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_;
        /// <summary>
        /// Overload of the Java getNumTiles that takes and returns a Coord; its method ID is cached
        /// separately from the NumTiles property's.
        /// </summary>
        public unsafe Coord GetNumTiles (Coord co)
        {
            if (id_getNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_ == IntPtr.Zero)
                id_getNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_ = JNIEnv.GetMethodID (class_ref, "getNumTiles", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/Coord;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/Coord;");
            JValue* __args = stackalloc JValue [1];
            // A null co is passed as a zero handle, so Java receives null.
            __args [0] = new JValue (co == null ? IntPtr.Zero : co.Handle);
            // The result is a Coord produced on the Java side, wrapped with TransferLocalRef so
            // the new wrapper owns its local reference.
            return Java.Lang.Object.GetObject<Coord> (JNIEnv.CallObjectMethod (Handle, id_getNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_, __args), JniHandleOwnership.TransferLocalRef);
        }

        static Delegate cb_getResULX_II;
        static Delegate GetGetResULX_IIHandler ()
        {
            if (cb_getResULX_II == null)
                cb_getResULX_II = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPII_I (n_GetResULX_II));
            return cb_getResULX_II;
        }

        /// <summary>
        /// Two ints forwarded in order, c then rl; int result returned directly.
        /// </summary>
        static int n_GetResULX_II (IntPtr jnienv, IntPtr native__this, int c, int rl)
        {
            var __this = Java.Lang.Object.GetObject<ICodedCBlkDataSrcDec> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return ((IMultiResImgData) __this).GetResULX (c, rl);
        }

        IntPtr id_getResULX_II;
        /// <summary>
        /// "(II)I" with slots filled c then rl.
        /// </summary>
        public unsafe int GetResULX (int c, int rl)
        {
            if (id_getResULX_II == IntPtr.Zero)
                id_getResULX_II = JNIEnv.GetMethodID (class_ref, "getResULX", "(II)I");
            JValue* __args = stackalloc JValue [2];
            __args [0] = new JValue (c);
            __args [1] = new JValue (rl);
            return JNIEnv.CallIntMethod (Handle, id_getResULX_II, __args);
        }

        static Delegate cb_getResULY_II;
        static Delegate GetGetResULY_IIHandler ()
        {
            if (cb_getResULY_II == null)
                cb_getResULY_II = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPII_I (n_GetResULY_II));
            return cb_getResULY_II;
        }

        static int n_GetResULY_II (IntPtr jnienv, IntPtr native__this, int c, int rl)
        {
            var __this = Java.Lang.Object.GetObject<ICodedCBlkDataSrcDec> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return ((IMultiResImgData) __this).GetResULY (c, rl);
        }

        IntPtr id_getResULY_II;
        /// <summary>
        /// Same two-int call as GetResULX, with its own cached method ID.
        /// </summary>
        public unsafe int GetResULY (int c, int rl)
        {
            if (id_getResULY_II == IntPtr.Zero)
                id_getResULY_II = JNIEnv.GetMethodID (class_ref, "getResULY", "(II)I");
            JValue* __args = stackalloc JValue [2];
            __args [0] = new JValue (c);
            __args [1] = new JValue (rl);
            return JNIEnv.CallIntMethod (Handle, id_getResULY_II, __args);
        }

        static Delegate cb_getTile_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_;
        static Delegate GetGetTile_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_Handler ()
        {
            if (cb_getTile_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_ == null)
                cb_getTile_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_GetTile_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_));
            return cb_getTile_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_;
        }

        /// <summary>
        /// Handles are treated as in n_GetNumTiles_...: the argument is borrowed, the result
        /// becomes a local reference for Java.
        /// </summary>
        static IntPtr n_GetTile_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_ (IntPtr jnienv, IntPtr native__this, IntPtr native_co)
        {
            var __this = Java.Lang.Object.GetObject<ICodedCBlkDataSrcDec> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var co = Java.Lang.Object.GetObject<Coord> (native_co, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (((IMultiResImgData) __this).GetTile (co));
        }

        IntPtr id_getTile_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_;
        /// <summary>
        /// Takes and returns a Coord, with the signature "(LCoord;)LCoord;" spelled in full with
        /// the package path.
        /// </summary>
        public unsafe Coord GetTile (Coord co)
        {
            if (id_getTile_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_ == IntPtr.Zero)
                id_getTile_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_ = JNIEnv.GetMethodID (class_ref, "getTile", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/Coord;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/Coord;");
            JValue* __args = stackalloc JValue [1];
            // A null co becomes a zero handle, which Java sees as null.
            __args [0] = new JValue (co == null ? IntPtr.Zero : co.Handle);
            return Java.Lang.Object.GetObject<Coord> (JNIEnv.CallObjectMethod (Handle, id_getTile_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_, __args), JniHandleOwnership.TransferLocalRef);
        }

        static Delegate cb_getTileCompHeight_III;
        static Delegate GetGetTileCompHeight_IIIHandler ()
        {
            if (cb_getTileCompHeight_III == null)
                cb_getTileCompHeight_III = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPIII_I (n_GetTileCompHeight_III));
            return cb_getTileCompHeight_III;
        }

        /// <summary>
        /// Three ints, t, c and rl, go to the managed member in that order.
        /// </summary>
        static int n_GetTileCompHeight_III (IntPtr jnienv, IntPtr native__this, int t, int c, int rl)
        {
            var __this = Java.Lang.Object.GetObject<ICodedCBlkDataSrcDec> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return ((IMultiResImgData) __this).GetTileCompHeight (t, c, rl);
        }

        IntPtr id_getTileCompHeight_III;
        /// <summary>
        /// "(III)I" takes three ints and returns int; the three slots below must keep the t, c, rl
        /// order.
        /// </summary>
        public unsafe int GetTileCompHeight (int t, int c, int rl)
        {
            if (id_getTileCompHeight_III == IntPtr.Zero)
                id_getTileCompHeight_III = JNIEnv.GetMethodID (class_ref, "getTileCompHeight", "(III)I");
            JValue* __args = stackalloc JValue [3];
            __args [0] = new JValue (t);
            __args [1] = new JValue (c);
            __args [2] = new JValue (rl);
            return JNIEnv.CallIntMethod (Handle, id_getTileCompHeight_III, __args);
        }

        static Delegate cb_getTileCompWidth_III;
        static Delegate GetGetTileCompWidth_IIIHandler ()
        {
            if (cb_getTileCompWidth_III == null)
                cb_getTileCompWidth_III = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPIII_I (n_GetTileCompWidth_III));
            return cb_getTileCompWidth_III;
        }

        static int n_GetTileCompWidth_III (IntPtr jnienv, IntPtr native__this, int t, int c, int rl)
        {
            var __this = Java.Lang.Object.GetObject<ICodedCBlkDataSrcDec> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return ((IMultiResImgData) __this).GetTileCompWidth (t, c, rl);
        }

        IntPtr id_getTileCompWidth_III;
        /// <summary>
        /// Same three-int call as GetTileCompHeight, bound to getTileCompWidth.
        /// </summary>
        public unsafe int GetTileCompWidth (int t, int c, int rl)
        {
            if (id_getTileCompWidth_III == IntPtr.Zero)
                id_getTileCompWidth_III = JNIEnv.GetMethodID (class_ref, "getTileCompWidth", "(III)I");
            JValue* __args = stackalloc JValue [3];
            __args [0] = new JValue (t);
            __args [1] = new JValue (c);
            __args [2] = new JValue (rl);
            return JNIEnv.CallIntMethod (Handle, id_getTileCompWidth_III, __args);
        }

        static Delegate cb_getTileHeight_I;
        static Delegate GetGetTileHeight_IHandler ()
        {
            if (cb_getTileHeight_I == null)
                cb_getTileHeight_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_I (n_GetTileHeight_I));
            return cb_getTileHeight_I;
        }

        static int n_GetTileHeight_I (IntPtr jnienv, IntPtr native__this, int rl)
        {
            var __this = Java.Lang.Object.GetObject<ICodedCBlkDataSrcDec> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return ((IMultiResImgData) __this).GetTileHeight (rl);
        }

        IntPtr id_getTileHeight_I;
        /// <summary>
        /// Single rl argument, int result, "(I)I".
        /// </summary>
        public unsafe int GetTileHeight (int rl)
        {
            if (id_getTileHeight_I == IntPtr.Zero)
                id_getTileHeight_I = JNIEnv.GetMethodID (class_ref, "getTileHeight", "(I)I");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (rl);
            return JNIEnv.CallIntMethod (Handle, id_getTileHeight_I, __args);
        }

        static Delegate cb_getTileWidth_I;
        static Delegate GetGetTileWidth_IHandler ()
        {
            if (cb_getTileWidth_I == null)
                cb_getTileWidth_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_I (n_GetTileWidth_I));
            return cb_getTileWidth_I;
        }

        static int n_GetTileWidth_I (IntPtr jnienv, IntPtr native__this, int rl)
        {
            var __this = Java.Lang.Object.GetObject<ICodedCBlkDataSrcDec> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return ((IMultiResImgData) __this).GetTileWidth (rl);
        }

        IntPtr id_getTileWidth_I;
        /// <summary>
        /// Same single-int shape as GetTileHeight.
        /// </summary>
        public unsafe int GetTileWidth (int rl)
        {
            if (id_getTileWidth_I == IntPtr.Zero)
                id_getTileWidth_I = JNIEnv.GetMethodID (class_ref, "getTileWidth", "(I)I");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (rl);
            return JNIEnv.CallIntMethod (Handle, id_getTileWidth_I, __args);
        }

        static Delegate cb_nextTile;
        static Delegate GetNextTileHandler ()
        {
            if (cb_nextTile == null)
                cb_nextTile = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_V (n_NextTile));
            return cb_nextTile;
        }

        /// <summary>
        /// Void member: the managed NextTile runs and nothing is returned to Java.
        /// </summary>
        static void n_NextTile (IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<ICodedCBlkDataSrcDec> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            ((IMultiResImgData) __this).NextTile ();
        }

        IntPtr id_nextTile;
        /// <summary>
        /// "()V" is the JNI signature of a method with no arguments and no result; CallVoidMethod
        /// invokes it without an argument array.
        /// </summary>
        public void NextTile ()
        {
            if (id_nextTile == IntPtr.Zero)
                id_nextTile = JNIEnv.GetMethodID (class_ref, "nextTile", "()V");
            JNIEnv.CallVoidMethod (Handle, id_nextTile);
        }

        static Delegate cb_setTile_II;
        static Delegate GetSetTile_IIHandler ()
        {
            if (cb_setTile_II == null)
                cb_setTile_II = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPII_V (n_SetTile_II));
            return cb_setTile_II;
        }

        /// <summary>
        /// Forwards x then y to the managed SetTile; nothing is returned.
        /// </summary>
        static void n_SetTile_II (IntPtr jnienv, IntPtr native__this, int x, int y)
        {
            var __this = Java.Lang.Object.GetObject<ICodedCBlkDataSrcDec> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            ((IMultiResImgData) __this).SetTile (x, y);
        }

        IntPtr id_setTile_II;
        /// <summary>
        /// "(II)V" takes two ints and returns nothing; x fills slot 0 and y slot 1.
        /// </summary>
        public unsafe void SetTile (int x, int y)
        {
            if (id_setTile_II == IntPtr.Zero)
                id_setTile_II = JNIEnv.GetMethodID (class_ref, "setTile", "(II)V");
            JValue* __args = stackalloc JValue [2];
            __args [0] = new JValue (x);
            __args [1] = new JValue (y);
            JNIEnv.CallVoidMethod (Handle, id_setTile_II, __args);
        }

        /// <summary>
        /// Peer-member table built from the Java interface name and this invoker type. It is static
        /// readonly, so it is initialized once for the type, before the static java_class_ref or
        /// the JniPeerMembers and ThresholdType overrides read it.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/entropy/decoder/CodedCBlkDataSrcDec", typeof (ICodedCBlkDataSrcDecInvoker));
    }
}
