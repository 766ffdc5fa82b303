/*
 * Wraps a Java object registered as StdEntropyDecoder that extends the EntropyDecoder binding and
 * implements IStdEntropyCoderOptions; every call is forwarded through JNI to that object. The
 * constructor passes a code-block source, a DecoderSpecs object and three plain values to the Java
 * constructor and binds the result to this wrapper. GetCodeBlock and GetInternCodeBlock override
 * the base class and, like Finalize, dispatch virtually. Each has a static handler that Java
 * reaches through its Register connector, so a managed subclass override also answers calls made
 * from Java. InterfaceConsts repeats, as C# constants, the option and size values bound to the
 * Java fields named in their attributes.
 */
using System;
using Android.Runtime;
using Java.Interop;
using JObject = Java.Lang.Object;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Decoder
{
    /// <summary>
    /// Binds to the existing Java class named here; no new Java class is produced for this type.
    /// </summary>
    [Android.Runtime.Register("com/melnodex/onboarding/nfc/lib/jj2000/j2k/entropy/decoder/StdEntropyDecoder", DoNotGenerateAcw = true)]
    public class StdEntropyDecoder : EntropyDecoder, IStdEntropyCoderOptions
    {
        /// <summary>
        /// Shared lookup table for this class's Java constructor and methods, kept separate from
        /// the one the base class uses.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/melnodex/onboarding/nfc/lib/jj2000/j2k/entropy/decoder/StdEntropyDecoder", typeof(StdEntropyDecoder));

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
        /// Reports this class as the binding's own type, so the base class can tell when a managed
        /// subclass is the runtime type.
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
        /// Used to wrap a Java object that already exists instead of creating a new one.
        /// </summary>
        protected StdEntropyDecoder(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// The signature must match the Java constructor (source, DecoderSpecs, boolean, boolean,
        /// int) exactly, or the lookup fails when the constructor runs.
        /// </summary>
        [Android.Runtime.Register(".ctor", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/entropy/decoder/CodedCBlkDataSrcDec;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/decoder/DecoderSpecs;ZZI)V", "")]
        public unsafe StdEntropyDecoder(ICodedCBlkDataSrcDec? src, Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Decoder.DecoderSpecs? decSpec, bool doer, bool verber, int mQuit) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string __id = "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/entropy/decoder/CodedCBlkDataSrcDec;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/decoder/DecoderSpecs;ZZI)V";

            // Skips creation when a subclass constructor has already bound a Java object to this
            // wrapper.
            if (Handle != IntPtr.Zero)
                return;

            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[5];
                // src is typed as an interface, so it is cast to Java.Lang.Object to get its
                // handle; an implementation not derived from that class makes the cast throw here.
                __args[0] = new JniArgumentValue(src is null ? IntPtr.Zero : ((JObject)src).Handle);
                __args[1] = new JniArgumentValue(decSpec is null ? IntPtr.Zero : decSpec.Handle);
                // doer, verber and mQuit are plain values passed unchanged; no array copying is
                // needed, so the finally block below only keeps objects alive.
                __args[2] = new JniArgumentValue(doer);
                __args[3] = new JniArgumentValue(verber);
                __args[4] = new JniArgumentValue(mQuit);
                // GetType() lets a managed subclass get a Java object of its own registered class.
                var __r = _members.InstanceMethods.StartCreateInstance(__id, GetType(), __args);
                // The wrapper takes ownership of the new local reference from the Java
                // constructor.
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(__id, this, __args);
            }
            finally
            {
                // Keeps src and decSpec reachable until the Java constructor has finished with the
                // handles taken from them.
                GC.KeepAlive(src);
                GC.KeepAlive(decSpec);
            }
        }

        /// <summary>
        /// Cached after first use; the handler below is the entry point Java uses when it calls
        /// finalize on this object.
        /// </summary>
        static Delegate? cb_finalize;
#pragma warning disable 0169
        static Delegate GetFinalizeHandler()
        {
            if (cb_finalize is null)
                cb_finalize = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_V)n_Finalize);
            return cb_finalize;
        }

        /// <summary>
        /// Forwards a Java finalize call to the managed Finalize, so a managed override runs in its
        /// place.
        /// </summary>
        static void n_Finalize(nint jnienv, nint native__this)
        {
            var __this = Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Decoder.StdEntropyDecoder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.Finalize();
        }
#pragma warning restore 0169

        [Android.Runtime.Register("finalize", "()V", "GetFinalizeHandler")]
        public virtual unsafe void Finalize()
        {
            const string __id = "finalize.()V";
            // Calls Java finalize on the bound object through virtual dispatch; calling it from
            // managed code runs that Java logic immediately.
            _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, null);
        }

        /// <summary>
        /// Holds the handler for Java calls to getCodeBlock; its long name encodes the Java
        /// parameter types so overloads cannot clash.
        /// </summary>
        static Delegate? cb_getCodeBlock_IIILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_wavelet_synthesis_SubbandSyn_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_;
#pragma warning disable 0169
        static Delegate GetGetCodeBlock_IIILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_wavelet_synthesis_SubbandSyn_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_Handler()
        {
            if (cb_getCodeBlock_IIILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_wavelet_synthesis_SubbandSyn_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_ is null)
                cb_getCodeBlock_IIILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_wavelet_synthesis_SubbandSyn_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPIIILL_L)n_GetCodeBlock_IIILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_wavelet_synthesis_SubbandSyn_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_);
            return cb_getCodeBlock_IIILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_wavelet_synthesis_SubbandSyn_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_;
        }

        /// <summary>
        /// Converts the Java this, sb and cblk references into managed wrappers without taking
        /// ownership, then calls the managed GetCodeBlock.
        /// </summary>
        static nint n_GetCodeBlock_IIILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_wavelet_synthesis_SubbandSyn_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_(nint jnienv, nint native__this, int c, int m, int n, nint native_sb, nint native_cblk)
        {
            var __this = Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Decoder.StdEntropyDecoder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var sb = Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.SubbandSyn>(native_sb, JniHandleOwnership.DoNotTransfer)!;
            var cblk = Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk>(native_cblk, JniHandleOwnership.DoNotTransfer)!;
            // The managed result becomes a new local reference for the Java caller to own.
            return JNIEnv.ToLocalJniHandle(__this.GetCodeBlock(c, m, n, sb, cblk));
        }
#pragma warning restore 0169

        /// <summary>
        /// Overrides the base binding; the connector named last in the attribute lets Java reach a
        /// managed override of this method.
        /// </summary>
        [Android.Runtime.Register("getCodeBlock", "(IIILcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/synthesis/SubbandSyn;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;", "GetGetCodeBlock_IIILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_wavelet_synthesis_SubbandSyn_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_Handler")]
        public override unsafe Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk GetCodeBlock(int c, int m, int n, Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.SubbandSyn? sb, Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk? cblk)
        {
            const string __id = "getCodeBlock.(IIILcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/synthesis/SubbandSyn;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[5];
                __args[0] = new JniArgumentValue(c);
                __args[1] = new JniArgumentValue(m);
                __args[2] = new JniArgumentValue(n);
                // Null sb or cblk is sent to Java as a null reference, so Java decides how to
                // handle a missing block.
                __args[3] = new JniArgumentValue(sb is null ? IntPtr.Zero : sb.Handle);
                __args[4] = new JniArgumentValue(cblk is null ? IntPtr.Zero : cblk.Handle);
                // Virtual dispatch, so a Java subclass override of getCodeBlock runs.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
                // The null-forgiving operator only silences the compiler: if Java returns null,
                // null is still returned.
                return Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk>(__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            }
            finally
            {
                // Keeps sb and cblk alive until the Java call has returned, since only their raw
                // handles were passed.
                GC.KeepAlive(sb);
                GC.KeepAlive(cblk);
            }
        }

        /// <summary>
        /// Handler cache for getInternCodeBlock, built the same way as the getCodeBlock one.
        /// </summary>
        static Delegate? cb_getInternCodeBlock_IIILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_wavelet_synthesis_SubbandSyn_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_;
#pragma warning disable 0169
        static Delegate GetGetInternCodeBlock_IIILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_wavelet_synthesis_SubbandSyn_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_Handler()
        {
            if (cb_getInternCodeBlock_IIILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_wavelet_synthesis_SubbandSyn_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_ is null)
                cb_getInternCodeBlock_IIILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_wavelet_synthesis_SubbandSyn_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPIIILL_L)n_GetInternCodeBlock_IIILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_wavelet_synthesis_SubbandSyn_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_);
            return cb_getInternCodeBlock_IIILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_wavelet_synthesis_SubbandSyn_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_;
        }

        /// <summary>
        /// Wraps the Java arguments without taking ownership and forwards them to the managed
        /// GetInternCodeBlock, so overrides are honoured.
        /// </summary>
        static nint n_GetInternCodeBlock_IIILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_wavelet_synthesis_SubbandSyn_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_(nint jnienv, nint native__this, int c, int m, int n, nint native_sb, nint native_cblk)
        {
            var __this = Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Decoder.StdEntropyDecoder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var sb = Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.SubbandSyn>(native_sb, JniHandleOwnership.DoNotTransfer)!;
            var cblk = Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk>(native_cblk, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle(__this.GetInternCodeBlock(c, m, n, sb, cblk));
        }
#pragma warning restore 0169

        /// <summary>
        /// Same argument layout and marshalling as GetCodeBlock; only the Java method invoked
        /// differs.
        /// </summary>
        [Android.Runtime.Register("getInternCodeBlock", "(IIILcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/synthesis/SubbandSyn;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;", "GetGetInternCodeBlock_IIILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_wavelet_synthesis_SubbandSyn_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_Handler")]
        public override unsafe Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk GetInternCodeBlock(int c, int m, int n, Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.SubbandSyn? sb, Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk? cblk)
        {
            const string __id = "getInternCodeBlock.(IIILcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/synthesis/SubbandSyn;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[5];
                __args[0] = new JniArgumentValue(c);
                __args[1] = new JniArgumentValue(m);
                __args[2] = new JniArgumentValue(n);
                __args[3] = new JniArgumentValue(sb is null ? IntPtr.Zero : sb.Handle);
                __args[4] = new JniArgumentValue(cblk is null ? IntPtr.Zero : cblk.Handle);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
                // As with GetCodeBlock, a null Java result passes through despite the non-null
                // return type.
                return Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk>(__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            }
            finally
            {
                GC.KeepAlive(sb);
                GC.KeepAlive(cblk);
            }
        }

        /// <summary>
        /// Compile-time constants: the values are copied into calling code, so editing them here
        /// changes nothing on the Java side.
        /// </summary>
        public static class InterfaceConsts
        {
            /// <summary>
            /// Numerically equals NumNonBypassMsBp * NumPasses − NumEmptyPassesInMsBp, that is 4 ×
            /// 3 − 2 = 10.
            /// </summary>
            [Android.Runtime.Register("FIRST_BYPASS_PASS_IDX")]
            public const int FirstBypassPassIdx = 10;

            /// <summary>
            /// With MaxCbDim at 1024, the area limit stops both sides from reaching it: 1024 × 4 =
            /// 4096 fits, but 1024 × 8 = 8192 does not.
            /// </summary>
            [Android.Runtime.Register("MAX_CB_AREA")]
            public const int MaxCbArea = 4096;

            [Android.Runtime.Register("MAX_CB_DIM")]
            public const int MaxCbDim = 1024;

            /// <summary>
            /// Equals StripeHeight, so a side at this minimum holds exactly one stripe of 4.
            /// </summary>
            [Android.Runtime.Register("MIN_CB_DIM")]
            public const int MinCbDim = 4;

            [Android.Runtime.Register("NUM_EMPTY_PASSES_IN_MS_BP")]
            public const int NumEmptyPassesInMsBp = 2;

            [Android.Runtime.Register("NUM_NON_BYPASS_MS_BP")]
            public const int NumNonBypassMsBp = 4;

            [Android.Runtime.Register("NUM_PASSES")]
            public const int NumPasses = 3;

            /// <summary>
            /// Each OPT_ value (1, 2, 4, 8, 16, 32) sets a single distinct bit, so several can be
            /// OR-ed into one value and still be told apart; for example 1 | 4 = 5.
            /// </summary>
            [Android.Runtime.Register("OPT_BYPASS")]
            public const int OptBypass = 1;

            [Android.Runtime.Register("OPT_PRED_TERM")]
            public const int OptPredTerm = 16;

            [Android.Runtime.Register("OPT_RESET_MQ")]
            public const int OptResetMq = 2;

            [Android.Runtime.Register("OPT_SEG_SYMBOLS")]
            public const int OptSegSymbols = 32;

            [Android.Runtime.Register("OPT_TERM_PASS")]
            public const int OptTermPass = 4;

            [Android.Runtime.Register("OPT_VERT_STR_CAUSAL")]
            public const int OptVertStrCausal = 8;

            /// <summary>
            /// Same value as MinCbDim: 4.
            /// </summary>
            [Android.Runtime.Register("STRIPE_HEIGHT")]
            public const int StripeHeight = 4;
        }
    }
}
