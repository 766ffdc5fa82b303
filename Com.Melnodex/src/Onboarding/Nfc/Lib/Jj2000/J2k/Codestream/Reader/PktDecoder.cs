/*
 * Exposes a Java packet-decoder class to .NET through JNI. Each managed method packs its arguments
 * into JniArgumentValue slots, calls the Java method by name and JNI signature through the shared
 * _members table, and converts the result back. The static n_ callbacks run the other way: Java
 * calls one of them for a managed subclass that overrides a virtual method, and the callback finds
 * the managed peer and forwards the call. Array arguments are copied into fresh Java arrays before
 * each call and copied back afterwards, so writes the Java side makes into cbI, nb, nBytes or mdl
 * reach the caller's arrays. The public constructor builds a Java object only when the wrapper has
 * no handle yet.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using Java.IO;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.Reader
{
    /// <summary>
    /// Register binds this type to the Java class path in the string. DoNotGenerateAcw stops an
    /// Android callable wrapper from being produced, because the Java class already exists.
    /// </summary>
    [Register("com/melnodex/onboarding/nfc/lib/jj2000/j2k/codestream/reader/PktDecoder", DoNotGenerateAcw = true)]
    public class PktDecoder : Java.Lang.Object, Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.IStdEntropyCoderOptions
    {
        /// <summary>
        /// The JNI class reference comes from the cached peer-type entry in _members rather than
        /// from a fresh class lookup. The new modifier hides the base class's member of the same
        /// name.
        /// </summary>
        internal static new IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// One static table caches the Java class reference and the method IDs keyed by name plus
        /// descriptor. Every invoke in this class goes through it, so each __id string must match
        /// the Java method's signature exactly or the lookup fails at run time.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/melnodex/onboarding/nfc/lib/jj2000/j2k/codestream/reader/PktDecoder", typeof(PktDecoder));

        /// <summary>
        /// Wraps a Java object that already exists instead of creating one. The transfer argument
        /// says whether this wrapper takes over ownership of the incoming JNI reference.
        /// </summary>
        protected PktDecoder(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        [Register(".ctor", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/decoder/DecoderSpecs;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/codestream/reader/HeaderDecoder;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/io/RandomAccessIO;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/codestream/reader/BitstreamReaderAgent;ZI)V", "")]
        public unsafe PktDecoder(Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Decoder.DecoderSpecs decSpec, Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.Reader.HeaderDecoder hd, Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.IO.IRandomAccessIO ehs, Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.Reader.BitstreamReaderAgent src, bool isTruncMode, int maxCB) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero handle means the Java object already exists and is being bound to this
            // wrapper. Going on would create a second, unrelated Java instance.
            if (Handle != IntPtr.Zero)
                return;

            try {
                // There are six slots, one per constructor parameter in descriptor order. A null
                // managed reference goes across as IntPtr.Zero, which Java receives as null.
                JniArgumentValue* __args = stackalloc JniArgumentValue [6];
                __args [0] = new JniArgumentValue((decSpec == null) ? IntPtr.Zero : ((Java.Lang.Object) decSpec).Handle);
                __args [1] = new JniArgumentValue((hd == null) ? IntPtr.Zero : ((Java.Lang.Object) hd).Handle);
                __args [2] = new JniArgumentValue((ehs == null) ? IntPtr.Zero : ((Java.Lang.Object) ehs).Handle);
                __args [3] = new JniArgumentValue((src == null) ? IntPtr.Zero : ((Java.Lang.Object) src).Handle);
                __args [4] = new JniArgumentValue(isTruncMode);
                __args [5] = new JniArgumentValue(maxCB);
                // StartCreateInstance is given GetType() rather than typeof(PktDecoder), so a
                // managed subclass is allocated as its own Java type.
                var __r = _members.InstanceMethods.StartCreateInstance("(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/decoder/DecoderSpecs;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/codestream/reader/HeaderDecoder;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/io/RandomAccessIO;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/codestream/reader/BitstreamReaderAgent;ZI)V", GetType(), __args);
                // The wrapper takes ownership of the local reference returned by allocation. This
                // has to happen before FinishCreateInstance, which is passed this and needs its
                // handle.
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                // Runs the Java constructor on the object allocated above, using the same six
                // arguments.
                _members.InstanceMethods.FinishCreateInstance("(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/decoder/DecoderSpecs;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/codestream/reader/HeaderDecoder;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/io/RandomAccessIO;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/codestream/reader/BitstreamReaderAgent;ZI)V", this, __args);
            } finally {
                // Only the raw handles went into the argument buffer. Keeping the wrappers
                // reachable until the Java constructor returns stops those handles from being
                // released mid-call.
                GC.KeepAlive(decSpec);
                GC.KeepAlive(hd);
                GC.KeepAlive(ehs);
                GC.KeepAlive(src);
            }
        }

        /// <summary>
        /// Cached delegate, created on first request and reused afterwards. Because it is static,
        /// it is shared by every instance.
        /// </summary>
        static Delegate cb_getNumPrecinct_II;
        /// <summary>
        /// This is the connector named in GetNumPrecinct's Register attribute. The runtime asks it
        /// for the native entry point when a managed subclass overrides the method.
        /// </summary>
        static Delegate GetGetNumPrecinct_IIHandler()
        {
            if (cb_getNumPrecinct_II == null)
                cb_getNumPrecinct_II = JNINativeWrapper.CreateDelegate((_JniMarshal_PPII_I) n_GetNumPrecinct_II);
            return cb_getNumPrecinct_II;
        }

        /// <summary>
        /// Java still owns native__this, so the peer is looked up with DoNotTransfer. The int
        /// result goes straight back with no conversion.
        /// </summary>
        static int n_GetNumPrecinct_II(IntPtr jnienv, IntPtr native__this, int c, int r)
        {
            return Java.Lang.Object.GetObject<PktDecoder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetNumPrecinct(c, r);
        }

        [Register("getNumPrecinct", "(II)I", "GetGetNumPrecinct_IIHandler")]
        public virtual unsafe int GetNumPrecinct(int c, int r)
        {
            const string __id = "getNumPrecinct.(II)I";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue(c);
                __args [1] = new JniArgumentValue(r);
                // A virtual invoke lets a Java subclass override, or a managed override reached
                // through its Java class, take effect.
                var __rm = _members.InstanceMethods.InvokeVirtualInt32Method(__id, this, __args);
                return __rm;
            } finally {
            }
        }

        /// <summary>
        /// The empty connector string and the absence of virtual mean this method cannot be
        /// overridden from .NET. InvokeNonvirtualInt32Method always runs PktDecoder's own Java
        /// implementation.
        /// </summary>
        [Register("getPPX", "(III)I", "")]
        public unsafe int GetPPX(int t, int c, int r)
        {
            const string __id = "getPPX.(III)I";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue(t);
                __args [1] = new JniArgumentValue(c);
                __args [2] = new JniArgumentValue(r);
                var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method(__id, this, __args);
                return __rm;
            } finally {
            }
        }

        /// <summary>
        /// Uses the same non-overridable pattern and argument order as GetPPX. Only the Java method
        /// name differs, and the third parameter here is named rl.
        /// </summary>
        [Register("getPPY", "(III)I", "")]
        public unsafe int GetPPY(int t, int c, int rl)
        {
            const string __id = "getPPY.(III)I";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue(t);
                __args [1] = new JniArgumentValue(c);
                __args [2] = new JniArgumentValue(rl);
                var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method(__id, this, __args);
                return __rm;
            } finally {
            }
        }

        static Delegate cb_getPrecInfo_III;
        static Delegate GetGetPrecInfo_IIIHandler()
        {
            if (cb_getPrecInfo_III == null)
                cb_getPrecInfo_III = JNINativeWrapper.CreateDelegate((_JniMarshal_PPIII_L) n_GetPrecInfo_III);
            return cb_getPrecInfo_III;
        }

        /// <summary>
        /// The managed result is turned into a new local JNI handle, because Java expects a
        /// reference it can return to its own caller.
        /// </summary>
        static IntPtr n_GetPrecInfo_III(IntPtr jnienv, IntPtr native__this, int c, int r, int p)
        {
            return JNIEnv.ToLocalJniHandle(Java.Lang.Object.GetObject<PktDecoder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetPrecInfo(c, r, p));
        }

        [Register("getPrecInfo", "(III)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/codestream/PrecInfo;", "GetGetPrecInfo_IIIHandler")]
        public virtual unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.PrecInfo GetPrecInfo(int c, int r, int p)
        {
            const string __id = "getPrecInfo.(III)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/codestream/PrecInfo;";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue(c);
                __args [1] = new JniArgumentValue(r);
                __args [2] = new JniArgumentValue(p);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
                // TransferLocalRef hands the returned local reference to the wrapper, so the
                // reference is released by the wrapper instead of staying in the JNI local table.
                return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.PrecInfo>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

        static Delegate cb_readPktBody_IIIIarrayarrayarrayLcom_melnodex_onboarding_nfc_lib_jj2000_j2k_codestream_reader_CBlkInfo_arrayI;
        static Delegate GetReadPktBody_IIIIarrayarrayarrayLcom_melnodex_onboarding_nfc_lib_jj2000_j2k_codestream_reader_CBlkInfo_arrayIHandler()
        {
            if (cb_readPktBody_IIIIarrayarrayarrayLcom_melnodex_onboarding_nfc_lib_jj2000_j2k_codestream_reader_CBlkInfo_arrayI == null)
                cb_readPktBody_IIIIarrayarrayarrayLcom_melnodex_onboarding_nfc_lib_jj2000_j2k_codestream_reader_CBlkInfo_arrayI = JNINativeWrapper.CreateDelegate((_JniMarshal_PPIIIILL_Z) n_ReadPktBody_IIIIarrayarrayarrayLcom_melnodex_onboarding_nfc_lib_jj2000_j2k_codestream_reader_CBlkInfo_arrayI);
            return cb_readPktBody_IIIIarrayarrayarrayLcom_melnodex_onboarding_nfc_lib_jj2000_j2k_codestream_reader_CBlkInfo_arrayI;
        }

        /// <summary>
        /// Java arrays are read into managed arrays, the possibly overridden ReadPktBody runs on
        /// those, and the contents are written back afterwards. Without the copy-back, an
        /// override's writes would never reach the Java caller.
        /// </summary>
        static bool n_ReadPktBody_IIIIarrayarrayarrayLcom_melnodex_onboarding_nfc_lib_jj2000_j2k_codestream_reader_CBlkInfo_arrayI(IntPtr jnienv, IntPtr native__this, int l, int r, int c, int p, IntPtr native_cbI, IntPtr native_nb)
        {
            var __this = Java.Lang.Object.GetObject<PktDecoder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The type argument is the element type CBlkInfo[][], which yields a three-level
            // CBlkInfo array.
            var cbI = (Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.Reader.CBlkInfo[][][]) JNIEnv.GetArray(native_cbI, JniHandleOwnership.DoNotTransfer, typeof (Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.Reader.CBlkInfo[][]));
            var nb = (int[]) JNIEnv.GetArray(native_nb, JniHandleOwnership.DoNotTransfer, typeof (int));
            bool __result = __this.ReadPktBody(l, r, c, p, cbI, nb);
            if (cbI != null)
                JNIEnv.CopyArray(cbI, native_cbI);
            if (nb != null)
                JNIEnv.CopyArray(nb, native_nb);
            return __result;
        }

        [Register("readPktBody", "(IIII[[[Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/codestream/reader/CBlkInfo;[I)Z", "GetReadPktBody_IIIIarrayarrayarrayLcom_melnodex_onboarding_nfc_lib_jj2000_j2k_codestream_reader_CBlkInfo_arrayIHandler")]
        public virtual unsafe bool ReadPktBody(int l, int r, int c, int p, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.Reader.CBlkInfo[][][] cbI, int[] nb)
        {
            const string __id = "readPktBody.(IIII[[[Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/codestream/reader/CBlkInfo;[I)Z";
            // Both arrays are copied into new Java arrays before the call. For example, a managed
            // nb of {0, 0, 0} becomes a fresh Java int[3], and if Java stores 120 in nb[0], the
            // finally block copies that back so the caller sees 120.
            IntPtr native_cbI = JNIEnv.NewArray(cbI);
            IntPtr native_nb = JNIEnv.NewArray(nb);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [6];
                __args [0] = new JniArgumentValue(l);
                __args [1] = new JniArgumentValue(r);
                __args [2] = new JniArgumentValue(c);
                __args [3] = new JniArgumentValue(p);
                __args [4] = new JniArgumentValue(native_cbI);
                __args [5] = new JniArgumentValue(native_nb);
                var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod(__id, this, __args);
                return __rm;
            } finally {
                // The copy-back runs in finally, so it also happens when the Java call throws.
                // Deleting the local reference right after keeps repeated calls from filling the
                // JNI local reference table.
                if (cbI != null) {
                    JNIEnv.CopyArray(native_cbI, cbI);
                    JNIEnv.DeleteLocalRef(native_cbI);
                }
                if (nb != null) {
                    JNIEnv.CopyArray(native_nb, nb);
                    JNIEnv.DeleteLocalRef(native_nb);
                }
                // Keeps the managed arrays alive until the copy-back and the Java call have both
                // finished.
                GC.KeepAlive(cbI);
                GC.KeepAlive(nb);
            }
        }

        static Delegate cb_readPktHead_IIIIarrayarrayarrayLcom_melnodex_onboarding_nfc_lib_jj2000_j2k_codestream_reader_CBlkInfo_arrayI;
        static Delegate GetReadPktHead_IIIIarrayarrayarrayLcom_melnodex_onboarding_nfc_lib_jj2000_j2k_codestream_reader_CBlkInfo_arrayIHandler()
        {
            if (cb_readPktHead_IIIIarrayarrayarrayLcom_melnodex_onboarding_nfc_lib_jj2000_j2k_codestream_reader_CBlkInfo_arrayI == null)
                cb_readPktHead_IIIIarrayarrayarrayLcom_melnodex_onboarding_nfc_lib_jj2000_j2k_codestream_reader_CBlkInfo_arrayI = JNINativeWrapper.CreateDelegate((_JniMarshal_PPIIIILL_Z) n_ReadPktHead_IIIIarrayarrayarrayLcom_melnodex_onboarding_nfc_lib_jj2000_j2k_codestream_reader_CBlkInfo_arrayI);
            return cb_readPktHead_IIIIarrayarrayarrayLcom_melnodex_onboarding_nfc_lib_jj2000_j2k_codestream_reader_CBlkInfo_arrayI;
        }

        /// <summary>
        /// Follows the same read, call and copy-back order as the ReadPktBody callback, forwarding
        /// l, r, c, p, cbI and nb in that order.
        /// </summary>
        static bool n_ReadPktHead_IIIIarrayarrayarrayLcom_melnodex_onboarding_nfc_lib_jj2000_j2k_codestream_reader_CBlkInfo_arrayI(IntPtr jnienv, IntPtr native__this, int l, int r, int c, int p, IntPtr native_cbI, IntPtr native_nb)
        {
            var __this = Java.Lang.Object.GetObject<PktDecoder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var cbI = (Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.Reader.CBlkInfo[][][]) JNIEnv.GetArray(native_cbI, JniHandleOwnership.DoNotTransfer, typeof (Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.Reader.CBlkInfo[][]));
            var nb = (int[]) JNIEnv.GetArray(native_nb, JniHandleOwnership.DoNotTransfer, typeof (int));
            bool __result = __this.ReadPktHead(l, r, c, p, cbI, nb);
            if (cbI != null)
                JNIEnv.CopyArray(cbI, native_cbI);
            if (nb != null)
                JNIEnv.CopyArray(nb, native_nb);
            return __result;
        }

        [Register("readPktHead", "(IIII[[[Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/codestream/reader/CBlkInfo;[I)Z", "GetReadPktHead_IIIIarrayarrayarrayLcom_melnodex_onboarding_nfc_lib_jj2000_j2k_codestream_reader_CBlkInfo_arrayIHandler")]
        public virtual unsafe bool ReadPktHead(int l, int r, int c, int p, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.Reader.CBlkInfo[][][] cbI, int[] nb)
        {
            const string __id = "readPktHead.(IIII[[[Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/codestream/reader/CBlkInfo;[I)Z";
            IntPtr native_cbI = JNIEnv.NewArray(cbI);
            IntPtr native_nb = JNIEnv.NewArray(nb);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [6];
                __args [0] = new JniArgumentValue(l);
                __args [1] = new JniArgumentValue(r);
                __args [2] = new JniArgumentValue(c);
                __args [3] = new JniArgumentValue(p);
                __args [4] = new JniArgumentValue(native_cbI);
                __args [5] = new JniArgumentValue(native_nb);
                var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod(__id, this, __args);
                return __rm;
            } finally {
                // Copies Java's writes back into cbI and nb and releases each temporary Java
                // array. Arrays that were null are skipped.
                if (cbI != null) {
                    JNIEnv.CopyArray(native_cbI, cbI);
                    JNIEnv.DeleteLocalRef(native_cbI);
                }
                if (nb != null) {
                    JNIEnv.CopyArray(native_nb, nb);
                    JNIEnv.DeleteLocalRef(native_nb);
                }
                GC.KeepAlive(cbI);
                GC.KeepAlive(nb);
            }
        }

        static Delegate cb_readSOPMarker_arrayIIII;
        static Delegate GetReadSOPMarker_arrayIIIIHandler()
        {
            if (cb_readSOPMarker_arrayIIII == null)
                cb_readSOPMarker_arrayIIII = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLIII_Z) n_ReadSOPMarker_arrayIIII);
            return cb_readSOPMarker_arrayIIII;
        }

        /// <summary>
        /// The argument order here differs from the packet methods: the array comes first, then p,
        /// c, r. That matches the ([IIII)Z descriptor.
        /// </summary>
        static bool n_ReadSOPMarker_arrayIIII(IntPtr jnienv, IntPtr native__this, IntPtr native_nBytes, int p, int c, int r)
        {
            var __this = Java.Lang.Object.GetObject<PktDecoder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var nBytes = (int[]) JNIEnv.GetArray(native_nBytes, JniHandleOwnership.DoNotTransfer, typeof (int));
            bool __result = __this.ReadSOPMarker(nBytes, p, c, r);
            if (nBytes != null)
                JNIEnv.CopyArray(nBytes, native_nBytes);
            return __result;
        }

        [Register("readSOPMarker", "([IIII)Z", "GetReadSOPMarker_arrayIIIIHandler")]
        public virtual unsafe bool ReadSOPMarker(int[] nBytes, int p, int c, int r)
        {
            const string __id = "readSOPMarker.([IIII)Z";
            // nBytes is copied to a new Java int array. The finally block writes any Java changes
            // back into it and then frees the local reference.
            IntPtr native_nBytes = JNIEnv.NewArray(nBytes);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [4];
                __args [0] = new JniArgumentValue(native_nBytes);
                __args [1] = new JniArgumentValue(p);
                __args [2] = new JniArgumentValue(c);
                __args [3] = new JniArgumentValue(r);
                var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod(__id, this, __args);
                return __rm;
            } finally {
                if (nBytes != null) {
                    JNIEnv.CopyArray(native_nBytes, nBytes);
                    JNIEnv.DeleteLocalRef(native_nBytes);
                }
                GC.KeepAlive(nBytes);
            }
        }

        static Delegate cb_restart_IarrayIIarrayarrayarrayarrayarrayLcom_melnodex_onboarding_nfc_lib_jj2000_j2k_codestream_reader_CBlkInfo_ZLjava_io_ByteArrayInputStream_;
        static Delegate GetRestart_IarrayIIarrayarrayarrayarrayarrayLcom_melnodex_onboarding_nfc_lib_jj2000_j2k_codestream_reader_CBlkInfo_ZLjava_io_ByteArrayInputStream_Handler()
        {
            if (cb_restart_IarrayIIarrayarrayarrayarrayarrayLcom_melnodex_onboarding_nfc_lib_jj2000_j2k_codestream_reader_CBlkInfo_ZLjava_io_ByteArrayInputStream_ == null)
                cb_restart_IarrayIIarrayarrayarrayarrayarrayLcom_melnodex_onboarding_nfc_lib_jj2000_j2k_codestream_reader_CBlkInfo_ZLjava_io_ByteArrayInputStream_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPILILZL_L) n_Restart_IarrayIIarrayarrayarrayarrayarrayLcom_melnodex_onboarding_nfc_lib_jj2000_j2k_codestream_reader_CBlkInfo_ZLjava_io_ByteArrayInputStream_);
            return cb_restart_IarrayIIarrayarrayarrayarrayarrayLcom_melnodex_onboarding_nfc_lib_jj2000_j2k_codestream_reader_CBlkInfo_ZLjava_io_ByteArrayInputStream_;
        }

        /// <summary>
        /// The Java arrays mdl and cbI are read as managed copies, and pphbais is wrapped without
        /// taking ownership. The returned five-level array is converted to a new Java array before
        /// the argument arrays are written back.
        /// </summary>
        static IntPtr n_Restart_IarrayIIarrayarrayarrayarrayarrayLcom_melnodex_onboarding_nfc_lib_jj2000_j2k_codestream_reader_CBlkInfo_ZLjava_io_ByteArrayInputStream_(IntPtr jnienv, IntPtr native__this, int nc, IntPtr native_mdl, int nl, IntPtr native_cbI, bool pph, IntPtr native_pphbais)
        {
            var __this = Java.Lang.Object.GetObject<PktDecoder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var mdl = (int[]) JNIEnv.GetArray(native_mdl, JniHandleOwnership.DoNotTransfer, typeof (int));
            // Passing CBlkInfo[][][][] as the element type yields the five-level CBlkInfo array
            // that Restart expects.
            var cbI = (Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.Reader.CBlkInfo[][][][][]) JNIEnv.GetArray(native_cbI, JniHandleOwnership.DoNotTransfer, typeof (Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.Reader.CBlkInfo[][][][]));
            var pphbais = Java.Lang.Object.GetObject<Java.IO.ByteArrayInputStream>(native_pphbais, JniHandleOwnership.DoNotTransfer);
            global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.Reader.CBlkInfo[][][][][] __result = __this.Restart(nc, mdl, nl, cbI, pph, pphbais);
            IntPtr __ret = JNIEnv.NewArray(__result);
            if (mdl != null)
                JNIEnv.CopyArray(mdl, native_mdl);
            if (cbI != null)
                JNIEnv.CopyArray(cbI, native_cbI);
            return __ret;
        }

        [Register("restart", "(I[II[[[[[Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/codestream/reader/CBlkInfo;ZLjava/io/ByteArrayInputStream;)[[[[[Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/codestream/reader/CBlkInfo;", "GetRestart_IarrayIIarrayarrayarrayarrayarrayLcom_melnodex_onboarding_nfc_lib_jj2000_j2k_codestream_reader_CBlkInfo_ZLjava_io_ByteArrayInputStream_Handler")]
        public virtual unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.Reader.CBlkInfo[][][][][] Restart(int nc, int[] mdl, int nl, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.Reader.CBlkInfo[][][][][] cbI, bool pph, global::Java.IO.ByteArrayInputStream pphbais)
        {
            const string __id = "restart.(I[II[[[[[Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/codestream/reader/CBlkInfo;ZLjava/io/ByteArrayInputStream;)[[[[[Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/codestream/reader/CBlkInfo;";
            IntPtr native_mdl = JNIEnv.NewArray(mdl);
            IntPtr native_cbI = JNIEnv.NewArray(cbI);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [6];
                __args [0] = new JniArgumentValue(nc);
                __args [1] = new JniArgumentValue(native_mdl);
                __args [2] = new JniArgumentValue(nl);
                __args [3] = new JniArgumentValue(native_cbI);
                __args [4] = new JniArgumentValue(pph);
                // A null stream is sent as IntPtr.Zero, so Java sees null. Otherwise only the
                // stream's handle is passed, with no copying of its contents.
                __args [5] = new JniArgumentValue((pphbais == null) ? IntPtr.Zero : ((Java.Lang.Object) pphbais).Handle);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
                // GetArray with TransferLocalRef turns the returned Java array into a managed
                // CBlkInfo five-level array and releases the local reference it came in.
                return (Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.Reader.CBlkInfo[][][][][]) JNIEnv.GetArray(__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.Reader.CBlkInfo[][][][]));
            } finally {
                if (mdl != null) {
                    JNIEnv.CopyArray(native_mdl, mdl);
                    JNIEnv.DeleteLocalRef(native_mdl);
                }
                if (cbI != null) {
                    JNIEnv.CopyArray(native_cbI, cbI);
                    JNIEnv.DeleteLocalRef(native_cbI);
                }
                GC.KeepAlive(mdl);
                GC.KeepAlive(cbI);
                // pphbais was passed only by handle, so it must stay reachable until the Java call
                // has returned.
                GC.KeepAlive(pphbais);
            }
        }

        /// <summary>
        /// Mirrors the constants of the entropy-coder options interface as C# consts. Their values
        /// are compiled into each caller, so editing a value here does not change the Java side.
        /// The OPT_ values 1, 2, 4, 8, 16 and 32 are distinct single bits, so OR-ing them keeps
        /// each one testable with &amp;; for example, OptBypass | OptTermPass is 5.
        /// </summary>
        public static class InterfaceConsts {

            [Register("FIRST_BYPASS_PASS_IDX")]
            public const int FirstBypassPassIdx = 10;

            [Register("MAX_CB_AREA")]
            public const int MaxCbArea = 4096;

            /// <summary>
            /// MaxCbDim times MinCbDim is 1024 × 4 = 4096, which equals MaxCbArea.
            /// </summary>
            [Register("MAX_CB_DIM")]
            public const int MaxCbDim = 1024;

            [Register("MIN_CB_DIM")]
            public const int MinCbDim = 4;

            [Register("NUM_EMPTY_PASSES_IN_MS_BP")]
            public const int NumEmptyPassesInMsBp = 2;

            [Register("NUM_NON_BYPASS_MS_BP")]
            public const int NumNonBypassMsBp = 4;

            [Register("NUM_PASSES")]
            public const int NumPasses = 3;

            [Register("OPT_BYPASS")]
            public const int OptBypass = 1;

            [Register("OPT_PRED_TERM")]
            public const int OptPredTerm = 16;

            [Register("OPT_RESET_MQ")]
            public const int OptResetMq = 2;

            [Register("OPT_SEG_SYMBOLS")]
            public const int OptSegSymbols = 32;

            [Register("OPT_TERM_PASS")]
            public const int OptTermPass = 4;

            [Register("OPT_VERT_STR_CAUSAL")]
            public const int OptVertStrCausal = 8;

            [Register("STRIPE_HEIGHT")]
            public const int StripeHeight = 4;
        }
    }
}
