/*
 * Wraps a Java object registered as MQDecoder and forwards every call to it through JNI, so the
 * decoding itself runs on the Java side. The public constructor creates the Java object and binds
 * it to this wrapper. Each method then finds its Java counterpart by a name-and-signature string
 * in the shared _members table and invokes it on that object. Managed arrays are copied into new
 * Java arrays before a call and copied back afterwards, which is how values Java writes into them
 * reach the caller. ByteInputBuffer and CheckPredTerm dispatch virtually and have callback
 * handlers; the other methods are called non-virtually.
 */
using System;
using Android.Runtime;
using Java.Interop;
using JObject = Java.Lang.Object;
using JavaObjectAttribute = Android.Runtime.RegisterAttribute;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Decoder
{
    /// <summary>
    /// DoNotGenerateAcw tells the build to create no Java class for this type, so it binds to the
    /// existing Java class named in the attribute.
    /// </summary>
    [Android.Runtime.Register("com/melnodex/onboarding/nfc/lib/jj2000/j2k/entropy/decoder/MQDecoder", DoNotGenerateAcw = true)]
    public class MQDecoder : JObject
    {
        /// <summary>
        /// Holds the method and constructor lookups for the Java class; every call in this type
        /// resolves its JNI method through this one table.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/melnodex/onboarding/nfc/lib/jj2000/j2k/entropy/decoder/MQDecoder", typeof(MQDecoder));

        /// <summary>
        /// Returns the JNI handle of the Java class itself, not of any instance.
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
        /// ThresholdClass and ThresholdType let the Java.Lang.Object base tell whether the runtime
        /// type is this class or a managed subclass when it chooses how to dispatch.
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
        /// Used when the runtime wraps a Java object that already exists; transfer says whether
        /// this wrapper takes ownership of the given reference.
        /// </summary>
        protected MQDecoder(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// The signature string must match the Java constructor exactly (ByteInputBuffer, int,
        /// int[]), or the lookup fails when the constructor runs.
        /// </summary>
        [Android.Runtime.Register(".ctor", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/entropy/decoder/ByteInputBuffer;I[I)V", "")]
        public unsafe MQDecoder(Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Decoder.ByteInputBuffer? iStream, int nrOfContexts, int[]? initStates) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string __id = "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/entropy/decoder/ByteInputBuffer;I[I)V";

            // A managed subclass may already have created and bound its own Java object; running
            // the Java constructor again would replace that binding.
            if (Handle != IntPtr.Zero)
                return;

            // The Java constructor needs a Java int array, so initStates is copied into a new one
            // first.
            IntPtr native_initStates = JNIEnv.NewArray(initStates);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                // A null iStream is passed to Java as a null reference instead of throwing here.
                __args[0] = new JniArgumentValue(iStream is null ? IntPtr.Zero : iStream.Handle);
                __args[1] = new JniArgumentValue(nrOfContexts);
                __args[2] = new JniArgumentValue(native_initStates);
                // Passing GetType() lets a managed subclass get a Java object of its own
                // registered class rather than of the base class.
                var __r = _members.InstanceMethods.StartCreateInstance(__id, GetType(), __args);
                // The wrapper takes over the local reference returned by the Java constructor, so
                // it must not be deleted separately.
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(__id, this, __args);
            }
            finally
            {
                // Copying back lets the caller see any changes the Java constructor made to the
                // array; the local reference is freed only after that copy.
                if (initStates is not null)
                {
                    JNIEnv.CopyArray(native_initStates, initStates);
                    JNIEnv.DeleteLocalRef(native_initStates);
                }

                // Keeps both managed arguments from being collected while the Java side may still
                // be using what was passed from them.
                GC.KeepAlive(iStream);
                GC.KeepAlive(initStates);
            }
        }

        /// <summary>
        /// Caches the delegate so it is created once, on first request, and reused after that.
        /// </summary>
        static Delegate? cb_getByteInputBuffer;
#pragma warning disable 0169
        /// <summary>
        /// Reached only through the connector name given in the property's Register attribute, so
        /// managed code never calls it directly.
        /// </summary>
        static Delegate GetGetByteInputBufferHandler()
        {
            if (cb_getByteInputBuffer is null)
                cb_getByteInputBuffer = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetByteInputBuffer);
            return cb_getByteInputBuffer;
        }

        /// <summary>
        /// Runs when Java calls getByteInputBuffer: it finds the managed wrapper for the Java this
        /// and reads the property, so a managed override is the one that answers.
        /// </summary>
        static nint n_GetByteInputBuffer(nint jnienv, nint native__this)
        {
            var __this = Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Decoder.MQDecoder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Returns a new local reference for the wrapped object, which the JNI caller then
            // owns.
            return JNIEnv.ToLocalJniHandle(__this.ByteInputBuffer);
        }
#pragma warning restore 0169

        public virtual unsafe Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Decoder.ByteInputBuffer? ByteInputBuffer
        {
            [JavaObjectAttribute("getByteInputBuffer", "()Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/entropy/decoder/ByteInputBuffer;", "GetGetByteInputBufferHandler")]
            get
            {
                const string __id = "getByteInputBuffer.()Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/entropy/decoder/ByteInputBuffer;";
                // Virtual dispatch means a Java subclass override of getByteInputBuffer is the one
                // that runs.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                // Ownership of the returned local reference moves to the wrapper; a null result
                // from Java comes back as null.
                return Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Decoder.ByteInputBuffer>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        public unsafe int NumCtxts
        {
            [Android.Runtime.Register("getNumCtxts", "()I", "")]
            get
            {
                const string __id = "getNumCtxts.()I";
                // Called non-virtually, so a Java subclass override of getNumCtxts is skipped.
                var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method(__id, this, null);
                return __rm;
            }
        }

        static Delegate? cb_checkPredTerm;
#pragma warning disable 0169
        static Delegate GetCheckPredTermHandler()
        {
            if (cb_checkPredTerm is null)
                cb_checkPredTerm = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_Z)n_CheckPredTerm);
            return cb_checkPredTerm;
        }

        /// <summary>
        /// Runs when Java calls checkPredTerm, forwarding it to the managed method so that a
        /// managed override decides the result.
        /// </summary>
        static bool n_CheckPredTerm(nint jnienv, nint native__this)
        {
            var __this = Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Decoder.MQDecoder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.CheckPredTerm();
        }
#pragma warning restore 0169

        [Android.Runtime.Register("checkPredTerm", "()Z", "GetCheckPredTermHandler")]
        public virtual unsafe bool CheckPredTerm()
        {
            const string __id = "checkPredTerm.()Z";
            // Invoked virtually, unlike the decode and reset methods below.
            var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod(__id, this, null);
            return __rm;
        }

        [Android.Runtime.Register("decodeSymbol", "(I)I", "")]
        public unsafe int DecodeSymbol(int context)
        {
            const string __id = "decodeSymbol.(I)I";

            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(context);
            // Passes context unchanged to Java, which decides what values are valid; the int Java
            // returns is passed straight back.
            var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method(__id, this, __args);
            return __rm;
        }

        /// <summary>
        /// Neither bits nor cX can be null-checked on the Java side before the call; both are
        /// copied into Java arrays first.
        /// </summary>
        [Android.Runtime.Register("decodeSymbols", "([I[II)V", "")]
        public unsafe void DecodeSymbols(int[]? bits, int[]? cX, int n)
        {
            const string __id = "decodeSymbols.([I[II)V";
            IntPtr native_bits = JNIEnv.NewArray(bits);
            IntPtr native_cX = JNIEnv.NewArray(cX);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                __args[0] = new JniArgumentValue(native_bits);
                __args[1] = new JniArgumentValue(native_cX);
                __args[2] = new JniArgumentValue(n);
                // The Java method returns nothing, so its results can reach the caller only
                // through the arrays copied back below.
                _members.InstanceMethods.InvokeNonvirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                // Copies the whole Java array back over the managed one; for example, a bits array
                // of length 8 gets all 8 elements overwritten with whatever Java left in them.
                if (bits is not null)
                {
                    JNIEnv.CopyArray(native_bits, bits);
                    JNIEnv.DeleteLocalRef(native_bits);
                }

                if (cX is not null)
                {
                    JNIEnv.CopyArray(native_cX, cX);
                    JNIEnv.DeleteLocalRef(native_cX);
                }

                GC.KeepAlive(bits);
                GC.KeepAlive(cX);
            }
        }

        /// <summary>
        /// Same array round trip as DecodeSymbols, but with a single context value and a boolean
        /// result from Java.
        /// </summary>
        [Android.Runtime.Register("fastDecodeSymbols", "([III)Z", "")]
        public unsafe bool FastDecodeSymbols(int[]? bits, int ctxt, int n)
        {
            const string __id = "fastDecodeSymbols.([III)Z";
            IntPtr native_bits = JNIEnv.NewArray(bits);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                __args[0] = new JniArgumentValue(native_bits);
                __args[1] = new JniArgumentValue(ctxt);
                __args[2] = new JniArgumentValue(n);
                var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod(__id, this, __args);
                // The finally block still runs after this return, so bits is already updated when
                // the caller gets the result.
                return __rm;
            }
            finally
            {
                if (bits is not null)
                {
                    JNIEnv.CopyArray(native_bits, bits);
                    JNIEnv.DeleteLocalRef(native_bits);
                }

                GC.KeepAlive(bits);
            }
        }

        /// <summary>
        /// The whole buf is copied to Java and back, whatever off and len select, so copy cost
        /// grows with buf's full length.
        /// </summary>
        [Android.Runtime.Register("nextSegment", "([BII)V", "")]
        public unsafe void NextSegment(byte[]? buf, int off, int len)
        {
            const string __id = "nextSegment.([BII)V";
            IntPtr native_buf = JNIEnv.NewArray(buf);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                __args[0] = new JniArgumentValue(native_buf);
                __args[1] = new JniArgumentValue(off);
                __args[2] = new JniArgumentValue(len);
                _members.InstanceMethods.InvokeNonvirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                if (buf is not null)
                {
                    JNIEnv.CopyArray(native_buf, buf);
                    JNIEnv.DeleteLocalRef(native_buf);
                }

                GC.KeepAlive(buf);
            }
        }

        /// <summary>
        /// Passes c to Java unchecked; ResetCtxts takes no argument.
        /// </summary>
        [Android.Runtime.Register("resetCtxt", "(I)V", "")]
        public unsafe void ResetCtxt(int c)
        {
            const string __id = "resetCtxt.(I)V";

            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(c);
            _members.InstanceMethods.InvokeNonvirtualVoidMethod(__id, this, __args);
        }

        [Android.Runtime.Register("resetCtxts", "()V", "")]
        public unsafe void ResetCtxts()
        {
            const string __id = "resetCtxts.()V";
            _members.InstanceMethods.InvokeNonvirtualVoidMethod(__id, this, null);
        }
    }
}
