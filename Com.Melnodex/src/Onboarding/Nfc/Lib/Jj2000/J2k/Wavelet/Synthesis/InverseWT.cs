/*
 * Exposes a Java inverse wavelet transform class to managed code through JNI, so managed code can
 * build one, call it, or subclass it. Calls from managed code pack their arguments into JNI
 * argument arrays and go through the shared peer-member table. Calls from Java reach managed
 * overrides through cached delegates that the handler methods named in the Register attributes
 * create. When Java hands over an object whose concrete type has no managed binding, the internal
 * invoker class stands in for the abstract class and forwards every abstract member back to the
 * Java object.
 */
using Android.Runtime;
using Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Decoder;
using Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image;
using Java.Interop;
using System;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis
{

    /// <summary>
    /// <para>The inverse wavelet transform module. It takes wavelet coefficients in the tiles and performs the inverse wavelet transform on these.</para>
    /// <para>For each tile component this module chooses the actual filter implementation to be used. For this purpose it analyzes the specifications for wavelet transforms in the decoder specifications as well as the capabilities of the filter implementations. Then it instantly allocates a filter instance of the choosen type for each component.</para>
    /// </summary>
    /// <java-name>
    /// com/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/synthesis/InverseWT
    /// </java-name>
    [global::Android.Runtime.Register("com/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/synthesis/InverseWT", DoNotGenerateAcw = true)]
    public abstract class InverseWT : global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.InvWTAdapter, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IBlkImgDataSrc, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IImgData
    {
        /// <summary>
        /// Per-class JNI lookup table tied to the Java class name and this managed type; every
        /// constructor call, static call, class handle and threshold value in this class goes
        /// through it, so the Java name must match the Register attributes.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/synthesis/InverseWT", typeof(InverseWT));

        /// <summary>
        /// Each cached delegate starts null and is built once by its handler method, so later
        /// requests from the runtime reuse the same delegate instead of wrapping the static entry
        /// point again.
        /// </summary>
        static Delegate? cb_getCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_I;
        static Delegate? cb_getInternCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_I;
        static Delegate? cb_getFixedPoint_I;

        /// <summary>
        /// Raw JNI handle of the Java class, read from the peer table; it is a global class
        /// reference owned by the table, so callers must not release it.
        /// </summary>
        internal static IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Hands the Java.Lang.Object base this class's lookup table, so inherited member lookups
        /// resolve against the Java InverseWT class and not a parent class.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
            get
            {
                return _members;
            }
        }

        /// <summary>
        /// Class handle the Java.Lang.Object base compares against when deciding how to dispatch
        /// calls on this peer.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Managed type paired with the threshold class; it is the type passed to the peer table
        /// above, so both describe the same binding level.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected override global::System.Type ThresholdType
        {
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
            get
            {
                return _members.ManagedPeerType;
            }
        }

        /// <summary>
        /// Wraps a Java object that already exists instead of creating one; the ownership value
        /// decides whether this wrapper takes over the JNI reference or only borrows it.
        /// </summary>
        protected InverseWT(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <java-name>
        /// getCompData
        /// </java-name>
        [global::Android.Runtime.Register("getCompData", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;I)Lcom/melnodex/onboarding/nfc/lib/jj2000" +
            "/j2k/image/DataBlk;", "GetGetCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_IHandler")]
        public abstract global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk GetCompData(global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk blk, int c);

        /// <java-name>
        /// getFixedPoint
        /// </java-name>
        [global::Android.Runtime.Register("getFixedPoint", "(I)I", "GetGetFixedPoint_IHandler")]
        public abstract int GetFixedPoint(int c);

        /// <java-name>
        /// getInternCompData
        /// </java-name>
        [global::Android.Runtime.Register("getInternCompData", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;I)Lcom/melnodex/onboarding/nfc/" +
            "lib/jj2000/j2k/image/DataBlk;", "GetGetInternCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_IHandler")]
        public abstract global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk GetInternCompData(global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk blk, int c);

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet.synthesis']/class[@name='InverseWT']/constructor[@name='InverseWT' and count(parameter)=2 and parameter[1][@type='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet.synthesis.MultiResImgData'] and parameter[2][@type='com.melnodex.onboarding.nfc.lib.jj2000.j2k.decoder.DecoderSpecs']]"
        [global::Android.Runtime.Register(".ctor", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/synthesis/MultiResImgData;Lcom/melnodex/onboardi" +
            "ng/nfc/lib/jj2000/j2k/decoder/DecoderSpecs;)V", "")]
        public unsafe InverseWT(global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IMultiResImgData src, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Decoder.DecoderSpecs decSpec)
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero handle here means the Java object already exists and this managed peer is
            // being attached to it, so creating a second Java instance would split one object in
            // two.
            if (Handle != IntPtr.Zero)
                return;

            try
            {
                // The two JNI arguments live on the stack only for this call; a null managed
                // argument becomes IntPtr.Zero, which Java receives as null.
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                // The interface argument is cast to Java.Lang.Object to reach its handle, so an
                // implementation that does not derive from Java.Lang.Object throws
                // InvalidCastException here.
                __args[0] = new JniArgumentValue((src == null) ? IntPtr.Zero : ((global::Java.Lang.Object)src).Handle);
                __args[1] = new JniArgumentValue((decSpec == null) ? IntPtr.Zero : ((global::Java.Lang.Object)decSpec).Handle);
                // Passing GetType() lets a managed subclass get a Java instance of its own
                // registered Java type instead of the base class, so Java calls reach its
                // overrides.
                var __r = _members.InstanceMethods.StartCreateInstance("(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/synthesis/MultiResImgData;" +
                        "Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/decoder/DecoderSpecs;)V", GetType(), __args);
                // The new local reference is handed to this wrapper, which takes ownership of it;
                // it must be set before the Java constructor runs so callbacks during construction
                // find this peer.
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                // Runs the Java constructor with the same signature and arguments on the object
                // already attached to this wrapper.
                _members.InstanceMethods.FinishCreateInstance("(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/synthesis/MultiResImgData;Lcom/melnodex/o" +
                        "nboarding/nfc/lib/jj2000/j2k/decoder/DecoderSpecs;)V", this, __args);
            }
            finally
            {
                // Keeps both managed wrappers reachable until the JNI calls return, so their Java
                // handles are not collected while Java still reads them.
                global::System.GC.KeepAlive(src);
                global::System.GC.KeepAlive(decSpec);
            }
        }

        /// <summary>
        /// <para>Instantiates the wavelet transform of this tile component.</para>
        /// </summary>
        /// <java-name>
        /// createInstance
        /// </java-name>
        [global::Android.Runtime.Register("createInstance", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/synthesis/CBlkWTDataSrcDec;" +
            "Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/decoder/DecoderSpecs;)Lcom/melnodex/onboarding/nfc/l" +
            "ib/jj2000/j2k/wavelet/synthesis/InverseWT;", "")]
        public static unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.InverseWT CreateInstance(global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.ICBlkWTDataSrcDec src, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Decoder.DecoderSpecs decSpec)
        {
            // Calls the Java static factory, which decides which concrete transform object to
            // build from the source and decoder specifications.
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue((src == null) ? IntPtr.Zero : ((global::Java.Lang.Object)src).Handle);
                __args[1] = new JniArgumentValue((decSpec == null) ? IntPtr.Zero : ((global::Java.Lang.Object)decSpec).Handle);
                // The lookup key is the method name joined to its JNI signature; the signature
                // must match the Java declaration exactly or the method lookup fails at run time.
                var __rm = _members.StaticMethods.InvokeObjectMethod("createInstance.(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/synthesis/CBlkWTDataSrcDec;" +
                        "Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/decoder/DecoderSpecs;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/" +
                        "synthesis/InverseWT;", __args);
                // The returned local reference is handed to the wrapper, which takes ownership; if
                // the Java object has no managed subclass, the runtime can hand back the invoker
                // declared below.
                return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.InverseWT>(__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            }
            finally
            {
                global::System.GC.KeepAlive(src);
                global::System.GC.KeepAlive(decSpec);
            }
        }


        /// <summary>
        /// Named in the Register attribute of GetCompData, so the runtime calls it when binding a
        /// managed override of getCompData to its Java method.
        /// </summary>
        static Delegate GetGetCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_IHandler()
        {
            if (cb_getCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_I == null)
                cb_getCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLI_L)n_GetCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_I);
            return cb_getCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_I;
        }

        /// <summary>
        /// Entry point Java calls for getCompData on a managed subclass: it finds the managed peer
        /// and block wrapper, calls the override, and turns the result back into a JNI reference.
        /// </summary>
        static IntPtr n_GetCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_I(IntPtr jnienv, IntPtr native__this, IntPtr native_blk, int c)
        {
            // DoNotTransfer is used because the caller owns these references; the wrappers only
            // borrow them for the length of this call.
            var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.InverseWT>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var blk = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk>(native_blk, JniHandleOwnership.DoNotTransfer)!;
            global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk __ret = __this.GetCompData(blk, c);
            // Returns a new local reference for Java to own; a null result goes back as a null
            // handle.
            return JNIEnv.ToLocalJniHandle(__ret);
        }

        static Delegate GetGetFixedPoint_IHandler()
        {
            if (cb_getFixedPoint_I == null)
                cb_getFixedPoint_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_I)n_GetFixedPoint_I);
            return cb_getFixedPoint_I;
        }

        /// <summary>
        /// Java-side entry for getFixedPoint: resolves the peer and returns the override's int
        /// unchanged, since an int needs no conversion.
        /// </summary>
        static int n_GetFixedPoint_I(IntPtr jnienv, IntPtr native__this, int c)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.InverseWT>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            int __ret = __this.GetFixedPoint(c);
            return __ret;
        }

        /// <summary>
        /// Handler named in the Register attribute of GetInternCompData; it follows the same lazy
        /// caching as the getCompData handler.
        /// </summary>
        static Delegate GetGetInternCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_IHandler()
        {
            if (cb_getInternCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_I == null)
                cb_getInternCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLI_L)n_GetInternCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_I);
            return cb_getInternCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_I;
        }

        /// <summary>
        /// Same marshaling path as the getCompData entry point, but it calls GetInternCompData on
        /// the peer.
        /// </summary>
        static IntPtr n_GetInternCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_I(IntPtr jnienv, IntPtr native__this, IntPtr native_blk, int c)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.InverseWT>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var blk = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk>(native_blk, JniHandleOwnership.DoNotTransfer)!;
            global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk __ret = __this.GetInternCompData(blk, c);
            return JNIEnv.ToLocalJniHandle(__ret);
        }
    }

    [global::Android.Runtime.Register("com/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/synthesis/InverseWT", DoNotGenerateAcw = true)]
    internal class InverseWTInvoker : InverseWT
    {
        /// <summary>
        /// Separate lookup table keyed to the invoker type, so the threshold checks treat the
        /// invoker as a binding type rather than a user subclass.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/synthesis/InverseWT", typeof(InverseWTInvoker));

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
            get
            {
                return _members;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected override global::System.Type ThresholdType
        {
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
            get
            {
                return _members.ManagedPeerType;
            }
        }

        /// <summary>
        /// Only wraps an existing Java object; unlike the abstract class, it has no constructor
        /// that creates one.
        /// </summary>
        public InverseWTInvoker(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        /// <java-name>
        /// getCompData
        /// </java-name>
        [global::Android.Runtime.Register("getCompData", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;I)Lcom/melnodex/onboarding/nfc/lib/jj2000" +
            "/j2k/image/DataBlk;", "GetGetCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_IHandler")]
        public override unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk GetCompData(global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk blk, int c)
        {
            // Forwards to the Java object; InvokeAbstractObjectMethod makes a virtual Java call,
            // so the Java subclass's own implementation runs.
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue((blk == null) ? IntPtr.Zero : ((global::Java.Lang.Object)blk).Handle);
                __args[1] = new JniArgumentValue(c);
                // Method key is name plus JNI signature; it must match the Register attribute
                // above for Java and managed dispatch to agree.
                var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod("getCompData.(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;I)Lcom/melnodex/onboarding/nf" +
                        "c/lib/jj2000/j2k/image/DataBlk;", this, __args);
                // The result's local reference is handed to the new or cached wrapper, which takes
                // ownership and releases it.
                return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk>(__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            }
            finally
            {
                // Keeps the block wrapper alive until Java has finished reading its handle.
                global::System.GC.KeepAlive(blk);
            }
        }

        /// <java-name>
        /// getFixedPoint
        /// </java-name>
        [global::Android.Runtime.Register("getFixedPoint", "(I)I", "GetGetFixedPoint_IHandler")]
        public override unsafe int GetFixedPoint(int c)
        {
            // A single int argument needs no null handling or lifetime guard, so there is no
            // try/finally here.
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(c);
            // Virtual Java call; the int result is returned unchanged.
            var __rm = _members.InstanceMethods.InvokeAbstractInt32Method("getFixedPoint.(I)I", this, __args);
            return __rm;
        }

        /// <java-name>
        /// getInternCompData
        /// </java-name>
        [global::Android.Runtime.Register("getInternCompData", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;I)Lcom/melnodex/onboarding/nfc/" +
            "lib/jj2000/j2k/image/DataBlk;", "GetGetInternCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_IHandler")]
        public override unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk GetInternCompData(global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk blk, int c)
        {
            // Same marshaling path as GetCompData but targets getInternCompData; a null block is
            // passed to Java as null.
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue((blk == null) ? IntPtr.Zero : ((global::Java.Lang.Object)blk).Handle);
                __args[1] = new JniArgumentValue(c);
                var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod("getInternCompData.(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;I)Lcom/melnodex/o" +
                        "nboarding/nfc/lib/jj2000/j2k/image/DataBlk;", this, __args);
                return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk>(__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            }
            finally
            {
                global::System.GC.KeepAlive(blk);
            }
        }

        /// <java-name>
        /// getNomRangeBits
        /// </java-name>
        [global::Android.Runtime.Register("getNomRangeBits", "(I)I", "GetGetNomRangeBits_IHandler")]
        public override unsafe int GetNomRangeBits(int c)
        {
            // This member and the next two are abstract in the inherited chain; the invoker must
            // override them so it can be instantiated, and each one forwards to the Java object.
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(c);
            var __rm = _members.InstanceMethods.InvokeAbstractInt32Method("getNomRangeBits.(I)I", this, __args);
            return __rm;
        }

        /// <java-name>
        /// getImplementationType
        /// </java-name>
        [global::Android.Runtime.Register("getImplementationType", "(I)I", "GetGetImplementationType_IHandler")]
        public override unsafe int GetImplementationType(int c)
        {
            // Forwards the int argument to getImplementationType and returns the Java result
            // unchanged.
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(c);
            var __rm = _members.InstanceMethods.InvokeAbstractInt32Method("getImplementationType.(I)I", this, __args);
            return __rm;
        }

        /// <java-name>
        /// isReversible
        /// </java-name>
        [global::Android.Runtime.Register("isReversible", "(II)Z", "GetIsReversible_IIHandler")]
        public override unsafe bool IsReversible(int t, int c)
        {
            // The two ints are passed in declared order, t first and then c, matching the (II)Z
            // signature.
            JniArgumentValue* __args = stackalloc JniArgumentValue[2];
            __args[0] = new JniArgumentValue(t);
            __args[1] = new JniArgumentValue(c);
            // The Java boolean comes back already converted to a managed bool by the boolean
            // invoke call.
            var __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod("isReversible.(II)Z", this, __args);
            return __rm;
        }

    }
}
