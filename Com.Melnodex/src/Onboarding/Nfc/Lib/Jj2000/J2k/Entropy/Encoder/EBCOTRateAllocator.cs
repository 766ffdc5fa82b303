/*
 * Wraps a Java object through JNI so managed code can construct it and call its finalize,
 * initialize, runAndWrite and five Write methods that share one signature. Each public method
 * packs its arguments into a stack buffer of JniArgumentValue and forwards the call through the
 * static _members table to the Java side. Each static n_ method is the reverse path: Java calls it
 * and it dispatches to the C# member, so a managed subclass override runs. The Register attributes
 * name Get…Handler methods, and the runtime uses these to fetch a cached delegate for that
 * callback. Array arguments cross by copy in both directions, so changes made on either side
 * appear in the caller's array after the call.
 */
using Android.Runtime;
using Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.Writer;
using Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Encoder;
using Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Util;
using Java.Interop;
using System;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder
{
    [global::Android.Runtime.Register("com/melnodex/onboarding/nfc/lib/jj2000/j2k/entropy/encoder/EBCOTRateAllocator", DoNotGenerateAcw = true)]
    public partial class EBCOTRateAllocator : global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.PostCompRateAllocator
    {
        /// <summary>
        /// JNI class handle for this binding's Java class. The `new` modifier hides the parent's
        /// class_ref, so code written against this type resolves to this class and not to
        /// PostCompRateAllocator's.
        /// </summary>
        internal static new IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Hands base-class code this type's own member table, so inherited dispatch resolves
        /// method IDs against this Java class rather than the parent's.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get
            {
                return _members;
            }
        }

        /// <summary>
        /// The runtime reads ThresholdClass together with ThresholdType to learn which Java class
        /// and managed type this wrapper is bound to. That is how it tells an instance of exactly
        /// this type from a managed subclass of it.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override IntPtr ThresholdClass
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override global::System.Type ThresholdType
        {
            get
            {
                return _members.ManagedPeerType;
            }
        }

        /// <summary>
        /// Activation constructor: wraps a Java object that already exists and runs no Java
        /// constructor. The transfer argument says whether this wrapper takes over the reference
        /// behind javaReference.
        /// </summary>
        protected EBCOTRateAllocator(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Creates a new Java object through the five-argument Java constructor, passing each
        /// argument as its Java handle. A null argument reaches Java as a null reference.
        /// </summary>
        [global::Android.Runtime.Register(".ctor", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/entropy/encoder/CodedCBlkDataSrcEnc;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/entropy/encoder/LayersInfo;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/codestream/writer/CodestreamWriter;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/encoder/EncoderSpecs;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/util/ParameterList;)V", "")]
        public unsafe EBCOTRateAllocator(global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.ICodedCBlkDataSrcEnc src, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.LayersInfo lyrs, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.Writer.CodestreamWriter writer, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Encoder.EncoderSpecs encSpec, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Util.ParameterList pl) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // The handle is already non-zero only if this instance was bound to a Java object
            // before this body ran, as happens when Java itself creates the object and the runtime
            // builds its managed peer. Returning here keeps a second Java object from being made.
            if (Handle != IntPtr.Zero)
                return;

            try
            {
                // One slot per constructor parameter, in signature order; the buffer lives only
                // for this call.
                JniArgumentValue* __args = stackalloc JniArgumentValue[5];
                // The explicit cast means an ICodedCBlkDataSrcEnc implementation that does not
                // derive from Java.Lang.Object throws InvalidCastException here, before any Java
                // object exists.
                __args[0] = new JniArgumentValue((src == null) ? IntPtr.Zero : ((global::Java.Lang.Object)src).Handle);
                __args[1] = new JniArgumentValue((lyrs == null) ? IntPtr.Zero : ((global::Java.Lang.Object)lyrs).Handle);
                __args[2] = new JniArgumentValue((writer == null) ? IntPtr.Zero : ((global::Java.Lang.Object)writer).Handle);
                __args[3] = new JniArgumentValue((encSpec == null) ? IntPtr.Zero : ((global::Java.Lang.Object)encSpec).Handle);
                __args[4] = new JniArgumentValue((pl == null) ? IntPtr.Zero : ((global::Java.Lang.Object)pl).Handle);
                // Passing this.GetType() matters for subclasses. For exactly EBCOTRateAllocator
                // the Java object is allocated and constructed here. For a managed subclass it is
                // only allocated with the subclass's Java type, and FinishCreateInstance runs the
                // constructor.
                var __r = _members.InstanceMethods.StartCreateInstance("(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/entropy/encoder/CodedCBlkDataSrcEnc;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/entropy/encoder/LayersInfo;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/codestream/writer/CodestreamWriter;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/encoder/EncoderSpecs;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/util/ParameterList;)V", this.GetType(), __args);
                // TransferLocalRef hands the local reference from the JNI call to this wrapper, so
                // it is not deleted separately. Doing this before FinishCreateInstance lets
                // virtual calls made from inside the Java constructor map back to this instance.
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance("(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/entropy/encoder/CodedCBlkDataSrcEnc;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/entropy/encoder/LayersInfo;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/codestream/writer/CodestreamWriter;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/encoder/EncoderSpecs;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/util/ParameterList;)V", this, __args);
            }
            finally
            {
                // Only raw handles went into __args. KeepAlive holds each argument's wrapper until
                // after both JNI calls, so none can be collected, and its Java reference released,
                // while Java still uses it.
                global::System.GC.KeepAlive(src);
                global::System.GC.KeepAlive(lyrs);
                global::System.GC.KeepAlive(writer);
                global::System.GC.KeepAlive(encSpec);
                global::System.GC.KeepAlive(pl);
            }
        }

        /// <summary>
        /// Delegate for the Java-to-managed finalize callback. It is built on the first request and
        /// then reused, which keeps it reachable for as long as native code may call it.
        /// </summary>
        static Delegate? cb_finalize;
#pragma warning disable 0169
        /// <summary>
        /// Connector named in the Register attribute on Finalize. Nothing in C# calls it directly;
        /// the runtime finds it by that name when a managed subclass overrides Finalize.
        /// </summary>
        static Delegate GetFinalizeHandler()
        {
            if (cb_finalize == null)
                cb_finalize = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_V)n_Finalize);
            return cb_finalize;
        }

        /// <summary>
        /// Java calls this with the JNI environment and the object's handle. GetObject finds or
        /// makes the managed wrapper without taking ownership of native__this, then calls the C#
        /// Finalize, which reaches any managed override.
        /// </summary>
        static void n_Finalize(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.EBCOTRateAllocator __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.EBCOTRateAllocator>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.Finalize();
        }
#pragma warning restore 0169

        /// <summary>
        /// Declared `new` and virtual, so it hides the inherited Finalize yet managed subclasses
        /// can still override it and be reached through GetFinalizeHandler.
        /// </summary>
        [global::Android.Runtime.Register("finalize", "()V", "GetFinalizeHandler")]
        public unsafe virtual new void Finalize()
        {
            const string __id = "finalize.()V";
            // For an instance of exactly this type, InvokeVirtualVoidMethod makes a virtual JNI
            // call; for a managed subclass it calls non-virtually. That way an override that calls
            // base reaches the Java code instead of looping back through n_Finalize.
            _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, null);
        }

        /// <summary>
        /// Cached callback delegate for initialize, built on first use in the same way as
        /// cb_finalize.
        /// </summary>
        static Delegate? cb_initialize;
#pragma warning disable 0169
        static Delegate GetInitializeHandler()
        {
            if (cb_initialize == null)
                cb_initialize = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_V)n_Initialize);
            return cb_initialize;
        }

        /// <summary>
        /// Reverse path for initialize: Java calls this, and it resolves the managed peer and runs
        /// its Initialize, including any override.
        /// </summary>
        static void n_Initialize(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.EBCOTRateAllocator __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.EBCOTRateAllocator>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.Initialize();
        }
#pragma warning restore 0169

        /// <summary>
        /// Overrides the parent's Initialize, so callers holding a PostCompRateAllocator reach this
        /// forwarding version and the Java initialize method runs.
        /// </summary>
        [global::Android.Runtime.Register("initialize", "()V", "GetInitializeHandler")]
        public unsafe override void Initialize()
        {
            const string __id = "initialize.()V";
            _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, null);
        }

        /// <summary>
        /// Cached callback delegate for runAndWrite, created once and reused.
        /// </summary>
        static Delegate? cb_runAndWrite;
#pragma warning disable 0169
        static Delegate GetRunAndWriteHandler()
        {
            if (cb_runAndWrite == null)
                cb_runAndWrite = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_V)n_RunAndWrite);
            return cb_runAndWrite;
        }

        /// <summary>
        /// Java-side entry for a managed override of RunAndWrite. The peer is looked up without
        /// taking ownership of native__this.
        /// </summary>
        static void n_RunAndWrite(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.EBCOTRateAllocator __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.EBCOTRateAllocator>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.RunAndWrite();
        }
#pragma warning restore 0169

        /// <summary>
        /// Forwards to the Java runAndWrite method. It takes no arguments, so null is passed in
        /// place of an argument buffer.
        /// </summary>
        [global::Android.Runtime.Register("runAndWrite", "()V", "GetRunAndWriteHandler")]
        public unsafe override void RunAndWrite()
        {
            const string __id = "runAndWrite.()V";
            _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, null);
        }

        /// <summary>
        /// Cached delegate for the writeCompPosResLy callback. Its delegate type matches that
        /// native shape: environment, this, five ints, one array reference, one int, and no return
        /// value.
        /// </summary>
        static Delegate? cb_writeCompPosResLy_IIIIIarrayarrayII;
#pragma warning disable 0169
        static Delegate GetWriteCompPosResLy_IIIIIarrayarrayIIHandler()
        {
            if (cb_writeCompPosResLy_IIIIIarrayarrayII == null)
                cb_writeCompPosResLy_IIIIIarrayarrayII = JNINativeWrapper.CreateDelegate((_JniMarshal_PPIIIIILI_V)n_WriteCompPosResLy_IIIIIarrayarrayII);
            return cb_writeCompPosResLy_IIIIIarrayarrayII;
        }

        /// <summary>
        /// Java calls this when a managed subclass overrides WriteCompPosResLy. The Java int[][] is
        /// copied into a new managed jagged array, the override runs, and its contents are copied
        /// back so the Java caller sees any changes.
        /// </summary>
        static void n_WriteCompPosResLy_IIIIIarrayarrayII(IntPtr jnienv, IntPtr native__this, int t, int rs, int re, int cs, int ce, IntPtr native_lys, int lye)
        {
            global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.EBCOTRateAllocator __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.EBCOTRateAllocator>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // typeof(int[]) is the element type, so the result is an int[][]. If it comes back
            // null, null is handed on and nothing is copied back.
            int[][]? lys = (int[][]?)global::Android.Runtime.JNIEnv.GetArray(native_lys, JniHandleOwnership.DoNotTransfer, typeof(int[]));
            __this.WriteCompPosResLy(t, rs, re, cs, ce, lys!, lye);
            if (lys != null)
                JNIEnv.CopyArray(lys, native_lys);
        }
#pragma warning restore 0169

        /// <summary>
        /// Forwards to the Java writeCompPosResLy. lys crosses by copy: a Java array is built from
        /// it, and afterwards its contents are copied back into lys, so changes the Java method
        /// makes show up in the caller's array.
        /// </summary>
        [global::Android.Runtime.Register("writeCompPosResLy", "(IIIII[[II)V", "GetWriteCompPosResLy_IIIIIarrayarrayIIHandler")]
        public unsafe virtual void WriteCompPosResLy(int t, int rs, int re, int cs, int ce, int[][] lys, int lye)
        {
            // Built before the try, so the finally can copy from it and free it. If NewArray
            // itself throws, there is nothing to release.
            IntPtr native_lys = global::Android.Runtime.JNIEnv.NewArray(lys);
            try
            {
                // Seven slots, in the (IIIII[[II) order: the five ints, the array handle, then
                // lye.
                JniArgumentValue* __args = stackalloc JniArgumentValue[7];
                __args[0] = new JniArgumentValue(t);
                __args[1] = new JniArgumentValue(rs);
                __args[2] = new JniArgumentValue(re);
                __args[3] = new JniArgumentValue(cs);
                __args[4] = new JniArgumentValue(ce);
                __args[5] = new JniArgumentValue(native_lys);
                __args[6] = new JniArgumentValue(lye);
                const string __id = "writeCompPosResLy.(IIIII[[II)V";
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                // The copy-back sits in finally, so lys reflects the Java array even when the Java
                // call throws. The local reference is then deleted so repeated calls do not pile
                // up local references.
                if (lys != null)
                {
                    JNIEnv.CopyArray(native_lys, lys);
                    JNIEnv.DeleteLocalRef(native_lys);
                }
                // Keeps lys reachable until the copy-back and the JNI call that used its copy are
                // done.
                global::System.GC.KeepAlive(lys);
            }
        }

        /// <summary>
        /// Cached callback delegate for writeLyResCompPos, built like the writeCompPosResLy one.
        /// </summary>
        static Delegate? cb_writeLyResCompPos_IIIIIarrayarrayII;
#pragma warning disable 0169
        static Delegate GetWriteLyResCompPos_IIIIIarrayarrayIIHandler()
        {
            if (cb_writeLyResCompPos_IIIIIarrayarrayII == null)
                cb_writeLyResCompPos_IIIIIarrayarrayII = JNINativeWrapper.CreateDelegate((_JniMarshal_PPIIIIILI_V)n_WriteLyResCompPos_IIIIIarrayarrayII);
            return cb_writeLyResCompPos_IIIIIarrayarrayII;
        }

        /// <summary>
        /// Reverse path for writeLyResCompPos: copies the Java array in, runs the managed method or
        /// its override, then copies the result back to Java.
        /// </summary>
        static void n_WriteLyResCompPos_IIIIIarrayarrayII(IntPtr jnienv, IntPtr native__this, int t, int rs, int re, int cs, int ce, IntPtr native_lys, int lye)
        {
            global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.EBCOTRateAllocator __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.EBCOTRateAllocator>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            int[][]? lys = (int[][]?)global::Android.Runtime.JNIEnv.GetArray(native_lys, JniHandleOwnership.DoNotTransfer, typeof(int[]));
            __this.WriteLyResCompPos(t, rs, re, cs, ce, lys!, lye);
            if (lys != null)
                JNIEnv.CopyArray(lys, native_lys);
        }
#pragma warning restore 0169

        /// <summary>
        /// Forwards to the Java writeLyResCompPos with the same copy-in, copy-back handling of lys
        /// as WriteCompPosResLy.
        /// </summary>
        [global::Android.Runtime.Register("writeLyResCompPos", "(IIIII[[II)V", "GetWriteLyResCompPos_IIIIIarrayarrayIIHandler")]
        public unsafe virtual void WriteLyResCompPos(int t, int rs, int re, int cs, int ce, int[][] lys, int lye)
        {
            IntPtr native_lys = global::Android.Runtime.JNIEnv.NewArray(lys);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[7];
                __args[0] = new JniArgumentValue(t);
                __args[1] = new JniArgumentValue(rs);
                __args[2] = new JniArgumentValue(re);
                __args[3] = new JniArgumentValue(cs);
                __args[4] = new JniArgumentValue(ce);
                __args[5] = new JniArgumentValue(native_lys);
                __args[6] = new JniArgumentValue(lye);
                const string __id = "writeLyResCompPos.(IIIII[[II)V";
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                // Skipped when lys is null, so a null argument is neither copied into nor freed.
                if (lys != null)
                {
                    JNIEnv.CopyArray(native_lys, lys);
                    JNIEnv.DeleteLocalRef(native_lys);
                }
                global::System.GC.KeepAlive(lys);
            }
        }

        /// <summary>
        /// Cached callback delegate for writePosCompResLy, created on first request.
        /// </summary>
        static Delegate? cb_writePosCompResLy_IIIIIarrayarrayII;
#pragma warning disable 0169
        static Delegate GetWritePosCompResLy_IIIIIarrayarrayIIHandler()
        {
            if (cb_writePosCompResLy_IIIIIarrayarrayII == null)
                cb_writePosCompResLy_IIIIIarrayarrayII = JNINativeWrapper.CreateDelegate((_JniMarshal_PPIIIIILI_V)n_WritePosCompResLy_IIIIIarrayarrayII);
            return cb_writePosCompResLy_IIIIIarrayarrayII;
        }

        /// <summary>
        /// Java-side entry for a managed override of WritePosCompResLy. Changes the override makes
        /// to lys are written back into native_lys.
        /// </summary>
        static void n_WritePosCompResLy_IIIIIarrayarrayII(IntPtr jnienv, IntPtr native__this, int t, int rs, int re, int cs, int ce, IntPtr native_lys, int lye)
        {
            global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.EBCOTRateAllocator __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.EBCOTRateAllocator>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            int[][]? lys = (int[][]?)global::Android.Runtime.JNIEnv.GetArray(native_lys, JniHandleOwnership.DoNotTransfer, typeof(int[]));
            __this.WritePosCompResLy(t, rs, re, cs, ce, lys!, lye);
            if (lys != null)
                JNIEnv.CopyArray(lys, native_lys);
        }
#pragma warning restore 0169

        /// <summary>
        /// Forwards to the Java writePosCompResLy. The Java array is a copy, so the caller sees
        /// Java's changes only through the copy-back in finally.
        /// </summary>
        [global::Android.Runtime.Register("writePosCompResLy", "(IIIII[[II)V", "GetWritePosCompResLy_IIIIIarrayarrayIIHandler")]
        public unsafe virtual void WritePosCompResLy(int t, int rs, int re, int cs, int ce, int[][] lys, int lye)
        {
            IntPtr native_lys = global::Android.Runtime.JNIEnv.NewArray(lys);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[7];
                __args[0] = new JniArgumentValue(t);
                __args[1] = new JniArgumentValue(rs);
                __args[2] = new JniArgumentValue(re);
                __args[3] = new JniArgumentValue(cs);
                __args[4] = new JniArgumentValue(ce);
                __args[5] = new JniArgumentValue(native_lys);
                __args[6] = new JniArgumentValue(lye);
                const string __id = "writePosCompResLy.(IIIII[[II)V";
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                // The copy-back comes before the local reference is deleted; the other order would
                // read from a freed reference.
                if (lys != null)
                {
                    JNIEnv.CopyArray(native_lys, lys);
                    JNIEnv.DeleteLocalRef(native_lys);
                }
                global::System.GC.KeepAlive(lys);
            }
        }

        /// <summary>
        /// Cached callback delegate for writeResLyCompPos.
        /// </summary>
        static Delegate? cb_writeResLyCompPos_IIIIIarrayarrayII;
#pragma warning disable 0169
        static Delegate GetWriteResLyCompPos_IIIIIarrayarrayIIHandler()
        {
            if (cb_writeResLyCompPos_IIIIIarrayarrayII == null)
                cb_writeResLyCompPos_IIIIIarrayarrayII = JNINativeWrapper.CreateDelegate((_JniMarshal_PPIIIIILI_V)n_WriteResLyCompPos_IIIIIarrayarrayII);
            return cb_writeResLyCompPos_IIIIIarrayarrayII;
        }

        /// <summary>
        /// Reverse path for writeResLyCompPos, with the array copied in before the managed call and
        /// copied out after it.
        /// </summary>
        static void n_WriteResLyCompPos_IIIIIarrayarrayII(IntPtr jnienv, IntPtr native__this, int t, int rs, int re, int cs, int ce, IntPtr native_lys, int lye)
        {
            global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.EBCOTRateAllocator __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.EBCOTRateAllocator>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            int[][]? lys = (int[][]?)global::Android.Runtime.JNIEnv.GetArray(native_lys, JniHandleOwnership.DoNotTransfer, typeof(int[]));
            __this.WriteResLyCompPos(t, rs, re, cs, ce, lys!, lye);
            if (lys != null)
                JNIEnv.CopyArray(lys, native_lys);
        }
#pragma warning restore 0169

        /// <summary>
        /// Forwards to the Java writeResLyCompPos; the arguments go in the order t, rs, re, cs, ce,
        /// lys, lye.
        /// </summary>
        [global::Android.Runtime.Register("writeResLyCompPos", "(IIIII[[II)V", "GetWriteResLyCompPos_IIIIIarrayarrayIIHandler")]
        public unsafe virtual void WriteResLyCompPos(int t, int rs, int re, int cs, int ce, int[][] lys, int lye)
        {
            IntPtr native_lys = global::Android.Runtime.JNIEnv.NewArray(lys);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[7];
                __args[0] = new JniArgumentValue(t);
                __args[1] = new JniArgumentValue(rs);
                __args[2] = new JniArgumentValue(re);
                __args[3] = new JniArgumentValue(cs);
                __args[4] = new JniArgumentValue(ce);
                __args[5] = new JniArgumentValue(native_lys);
                __args[6] = new JniArgumentValue(lye);
                const string __id = "writeResLyCompPos.(IIIII[[II)V";
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                // Updates lys from the Java array, then frees the local reference made by NewArray
                // above.
                if (lys != null)
                {
                    JNIEnv.CopyArray(native_lys, lys);
                    JNIEnv.DeleteLocalRef(native_lys);
                }
                global::System.GC.KeepAlive(lys);
            }
        }

        /// <summary>
        /// Cached callback delegate for writeResPosCompLy, the last of the five Write methods.
        /// </summary>
        static Delegate? cb_writeResPosCompLy_IIIIIarrayarrayII;
#pragma warning disable 0169
        static Delegate GetWriteResPosCompLy_IIIIIarrayarrayIIHandler()
        {
            if (cb_writeResPosCompLy_IIIIIarrayarrayII == null)
                cb_writeResPosCompLy_IIIIIarrayarrayII = JNINativeWrapper.CreateDelegate((_JniMarshal_PPIIIIILI_V)n_WriteResPosCompLy_IIIIIarrayarrayII);
            return cb_writeResPosCompLy_IIIIIarrayarrayII;
        }

        /// <summary>
        /// Java-side entry for a managed override of WriteResPosCompLy. The peer is resolved
        /// without taking ownership, and the array is copied both ways around the call.
        /// </summary>
        static void n_WriteResPosCompLy_IIIIIarrayarrayII(IntPtr jnienv, IntPtr native__this, int t, int rs, int re, int cs, int ce, IntPtr native_lys, int lye)
        {
            global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.EBCOTRateAllocator __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.EBCOTRateAllocator>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            int[][]? lys = (int[][]?)global::Android.Runtime.JNIEnv.GetArray(native_lys, JniHandleOwnership.DoNotTransfer, typeof(int[]));
            __this.WriteResPosCompLy(t, rs, re, cs, ce, lys!, lye);
            if (lys != null)
                JNIEnv.CopyArray(lys, native_lys);
        }
#pragma warning restore 0169

        /// <summary>
        /// Forwards to the Java writeResPosCompLy with the same argument layout and array handling
        /// as the other four Write methods.
        /// </summary>
        [global::Android.Runtime.Register("writeResPosCompLy", "(IIIII[[II)V", "GetWriteResPosCompLy_IIIIIarrayarrayIIHandler")]
        public unsafe virtual void WriteResPosCompLy(int t, int rs, int re, int cs, int ce, int[][] lys, int lye)
        {
            IntPtr native_lys = global::Android.Runtime.JNIEnv.NewArray(lys);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[7];
                __args[0] = new JniArgumentValue(t);
                __args[1] = new JniArgumentValue(rs);
                __args[2] = new JniArgumentValue(re);
                __args[3] = new JniArgumentValue(cs);
                __args[4] = new JniArgumentValue(ce);
                __args[5] = new JniArgumentValue(native_lys);
                __args[6] = new JniArgumentValue(lye);
                const string __id = "writeResPosCompLy.(IIIII[[II)V";
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                // Runs even when the Java method throws, so the array is copied back and the local
                // reference freed on every path.
                if (lys != null)
                {
                    JNIEnv.CopyArray(native_lys, lys);
                    JNIEnv.DeleteLocalRef(native_lys);
                }
                global::System.GC.KeepAlive(lys);
            }
        }

        /// <summary>
        /// The static member table that every property and method above reads. It ties this managed
        /// type to its JNI class name, so method and constructor IDs are resolved against that Java
        /// class.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/melnodex/onboarding/nfc/lib/jj2000/j2k/entropy/encoder/EBCOTRateAllocator", typeof(EBCOTRateAllocator));
    }
}
