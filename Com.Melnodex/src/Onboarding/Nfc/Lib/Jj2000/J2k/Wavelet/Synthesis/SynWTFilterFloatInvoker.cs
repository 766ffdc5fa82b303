/*
 * Lets managed code call a Java object typed as the abstract SynWTFilterFloat class: every member
 * here forwards to the Java method named in its Register attribute through JNI, using the shared
 * peer-member table. The two synthesis methods copy their three managed float arrays into new Java
 * arrays, call the Java method, then copy each Java array back so the Java writes show up in the
 * caller's arrays. The property getters and IsSameAsFullWT pass only primitives and return Java's
 * result as is, with no caching, so each read is a fresh JNI call.
 */
using System;
using Android.Runtime;
using Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis;
using Java.Interop;
using Java.IO;
using Java.Lang;
using Object = Java.Lang.Object;
using String = Java.Lang.String;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet.synthesis']/class[@name='SynWTFilterFloat']"
    [global::Android.Runtime.Register("com/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/synthesis/SynWTFilterFloat", DoNotGenerateAcw = true)]
    internal class SynWTFilterFloatInvoker : global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.SynWTFilterFloat {
        /// <summary>
        /// Wraps an existing Java object handle rather than creating one; the transfer value tells
        /// the base how to treat the handle's JNI reference.
        /// </summary>
        public SynWTFilterFloatInvoker (global::System.IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer) {}

        /// <summary>
        /// Shared by all instances, this table resolves and caches the Java method IDs that the
        /// string keys below name, such as "synthetize_hpf.([FIII[FIII[FII)V".
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/synthesis/SynWTFilterFloat", typeof (SynWTFilterFloatInvoker));

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            // Hands the base class the same member table the methods use, so base lookups and this
            // invoker resolve against one Java class.
            get { return _members; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            // Reports the managed type bound to the member table, which is SynWTFilterFloatInvoker
            // as given when the table was built.
            get { return _members.ManagedPeerType; }
        }

        [global::Android.Runtime.Register ("synthetize_hpf", "([FIII[FIII[FII)V", "GetSynthetize_hpf_arrayFIIIarrayFIIIarrayFIIHandler")]
        public override unsafe void Synthetize_hpf (float[] lowSig, int lowOff, int lowLen, int lowStep, float[] highSig, int highOff, int highLen, int highStep, float[] outSig, int outOff, int outStep)
        {
            // Each managed array is copied into a new Java float array here; until the finally
            // block copies back, Java works only on these copies.
            IntPtr native_lowSig = global::Android.Runtime.JNIEnv.NewArray (lowSig);
            IntPtr native_highSig = global::Android.Runtime.JNIEnv.NewArray (highSig);
            IntPtr native_outSig = global::Android.Runtime.JNIEnv.NewArray (outSig);
            try {
                // The eleven slots match the JNI signature in order: array, offset, length, step
                // for the low signal, the same four for the high signal, then array, offset, step
                // for the output.
                JniArgumentValue* __args = stackalloc JniArgumentValue [11];
                __args [0] = new JniArgumentValue (native_lowSig);
                __args [1] = new JniArgumentValue (lowOff);
                __args [2] = new JniArgumentValue (lowLen);
                __args [3] = new JniArgumentValue (lowStep);
                __args [4] = new JniArgumentValue (native_highSig);
                __args [5] = new JniArgumentValue (highOff);
                __args [6] = new JniArgumentValue (highLen);
                __args [7] = new JniArgumentValue (highStep);
                __args [8] = new JniArgumentValue (native_outSig);
                __args [9] = new JniArgumentValue (outOff);
                __args [10] = new JniArgumentValue (outStep);
                // The abstract-method call dispatches virtually, so the concrete Java subclass's
                // synthetize_hpf is the code that runs.
                _members.InstanceMethods.InvokeAbstractVoidMethod ("synthetize_hpf.([FIII[FIII[FII)V", this, __args);
            } finally {
                // Copy-back sits in finally, so even if the Java call throws, whatever Java
                // already wrote to its copy still reaches the managed array and the local
                // reference is freed; a null managed array skips both steps.
                if (lowSig != null) {
                    // Copies all three arrays back, not just outSig, because the Java side may
                    // also have written to the input arrays and the caller must see those changes.
                    global::Android.Runtime.JNIEnv.CopyArray (native_lowSig, lowSig);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_lowSig);
                }
                if (highSig != null) {
                    global::Android.Runtime.JNIEnv.CopyArray (native_highSig, highSig);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_highSig);
                }
                if (outSig != null) {
                    global::Android.Runtime.JNIEnv.CopyArray (native_outSig, outSig);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_outSig);
                }
                // Keeps the managed arrays reachable until after the copy-back, so they cannot be
                // collected while the call is still in progress.
                GC.KeepAlive (lowSig);
                GC.KeepAlive (highSig);
                GC.KeepAlive (outSig);
            }
        }

        /// <summary>
        /// Mirrors Synthetize_hpf step for step; only the Java method key differs, so any change to
        /// marshalling or copy-back must be made in both methods.
        /// </summary>
        [global::Android.Runtime.Register ("synthetize_lpf", "([FIII[FIII[FII)V", "GetSynthetize_lpf_arrayFIIIarrayFIIIarrayFIIHandler")]
        public override unsafe void Synthetize_lpf (float[] lowSig, int lowOff, int lowLen, int lowStep, float[] highSig, int highOff, int highLen, int highStep, float[] outSig, int outOff, int outStep)
        {
            // As in Synthetize_hpf, Java gets copies of the arrays, and the finally block writes
            // their contents back into the managed arrays.
            IntPtr native_lowSig = global::Android.Runtime.JNIEnv.NewArray (lowSig);
            IntPtr native_highSig = global::Android.Runtime.JNIEnv.NewArray (highSig);
            IntPtr native_outSig = global::Android.Runtime.JNIEnv.NewArray (outSig);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [11];
                __args [0] = new JniArgumentValue (native_lowSig);
                __args [1] = new JniArgumentValue (lowOff);
                __args [2] = new JniArgumentValue (lowLen);
                __args [3] = new JniArgumentValue (lowStep);
                __args [4] = new JniArgumentValue (native_highSig);
                __args [5] = new JniArgumentValue (highOff);
                __args [6] = new JniArgumentValue (highLen);
                __args [7] = new JniArgumentValue (highStep);
                __args [8] = new JniArgumentValue (native_outSig);
                __args [9] = new JniArgumentValue (outOff);
                __args [10] = new JniArgumentValue (outStep);
                // Dispatches to the Java subclass's synthetize_lpf with the same eleven arguments
                // in the same order.
                _members.InstanceMethods.InvokeAbstractVoidMethod ("synthetize_lpf.([FIII[FIII[FII)V", this, __args);
            } finally {
                // Same copy-back and cleanup as above: each array that is not null is refreshed
                // from Java and its local reference is deleted, even when the call fails.
                if (lowSig != null) {
                    global::Android.Runtime.JNIEnv.CopyArray (native_lowSig, lowSig);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_lowSig);
                }
                if (highSig != null) {
                    global::Android.Runtime.JNIEnv.CopyArray (native_highSig, highSig);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_highSig);
                }
                if (outSig != null) {
                    global::Android.Runtime.JNIEnv.CopyArray (native_outSig, outSig);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_outSig);
                }
                GC.KeepAlive (lowSig);
                GC.KeepAlive (highSig);
                GC.KeepAlive (outSig);
            }
        }

        /// <summary>
        /// Each Support getter in this file has no logic of its own: it passes no arguments and
        /// returns the int from the matching Java getter.
        /// </summary>
        public override unsafe int AnHighNegSupport {
            [global::Android.Runtime.Register ("getAnHighNegSupport", "()I", "GetGetAnHighNegSupportHandler")]
            get {
                // Passing null for the arguments matches the empty parameter list in the "()I"
                // signature.
                return _members.InstanceMethods.InvokeAbstractInt32Method ("getAnHighNegSupport.()I", this, null);
            }
        }

        public override unsafe int AnHighPosSupport {
            [global::Android.Runtime.Register ("getAnHighPosSupport", "()I", "GetGetAnHighPosSupportHandler")]
            get {
                return _members.InstanceMethods.InvokeAbstractInt32Method ("getAnHighPosSupport.()I", this, null);
            }
        }

        public override unsafe int AnLowNegSupport {
            [global::Android.Runtime.Register ("getAnLowNegSupport", "()I", "GetGetAnLowNegSupportHandler")]
            get {
                return _members.InstanceMethods.InvokeAbstractInt32Method ("getAnLowNegSupport.()I", this, null);
            }
        }

        public override unsafe int AnLowPosSupport {
            [global::Android.Runtime.Register ("getAnLowPosSupport", "()I", "GetGetAnLowPosSupportHandler")]
            get {
                return _members.InstanceMethods.InvokeAbstractInt32Method ("getAnLowPosSupport.()I", this, null);
            }
        }

        /// <summary>
        /// Returns the Java getImplType value unchanged; this code does not check or map it.
        /// </summary>
        public override unsafe int ImplType {
            [global::Android.Runtime.Register ("getImplType", "()I", "GetGetImplTypeHandler")]
            get {
                return _members.InstanceMethods.InvokeAbstractInt32Method ("getImplType.()I", this, null);
            }
        }

        /// <summary>
        /// The "()Z" signature means Java returns a boolean, fetched through the boolean variant of
        /// the abstract-method call.
        /// </summary>
        public override unsafe bool IsReversible {
            [global::Android.Runtime.Register ("isReversible", "()Z", "GetIsReversibleHandler")]
            get {
                return _members.InstanceMethods.InvokeAbstractBooleanMethod ("isReversible.()Z", this, null);
            }
        }

        /// <summary>
        /// The four Syn getters work the same way as the four An getters above, differing only in
        /// the Java method they name.
        /// </summary>
        public override unsafe int SynHighNegSupport {
            [global::Android.Runtime.Register ("getSynHighNegSupport", "()I", "GetGetSynHighNegSupportHandler")]
            get {
                return _members.InstanceMethods.InvokeAbstractInt32Method ("getSynHighNegSupport.()I", this, null);
            }
        }

        public override unsafe int SynHighPosSupport {
            [global::Android.Runtime.Register ("getSynHighPosSupport", "()I", "GetGetSynHighPosSupportHandler")]
            get {
                return _members.InstanceMethods.InvokeAbstractInt32Method ("getSynHighPosSupport.()I", this, null);
            }
        }

        public override unsafe int SynLowNegSupport {
            [global::Android.Runtime.Register ("getSynLowNegSupport", "()I", "GetGetSynLowNegSupportHandler")]
            get {
                return _members.InstanceMethods.InvokeAbstractInt32Method ("getSynLowNegSupport.()I", this, null);
            }
        }

        public override unsafe int SynLowPosSupport {
            [global::Android.Runtime.Register ("getSynLowPosSupport", "()I", "GetGetSynLowPosSupportHandler")]
            get {
                return _members.InstanceMethods.InvokeAbstractInt32Method ("getSynLowPosSupport.()I", this, null);
            }
        }

        /// <summary>
        /// Checks against the Java implementation whether the given overlap and length settings
        /// give the same result as a full transform; all logic stays on the Java side.
        /// </summary>
        [global::Android.Runtime.Register ("isSameAsFullWT", "(III)Z", "GetIsSameAsFullWT_IIIHandler")]
        public override unsafe bool IsSameAsFullWT (int tailOvrlp, int headOvrlp, int inLen)
        {
            // Three slots, in the order of the "(III)" signature: tailOvrlp, headOvrlp, inLen.
            JniArgumentValue* __args = stackalloc JniArgumentValue [3];
            __args [0] = new JniArgumentValue (tailOvrlp);
            __args [1] = new JniArgumentValue (headOvrlp);
            __args [2] = new JniArgumentValue (inLen);
            // The Java boolean result is returned directly; no array marshalling is needed because
            // every argument is a primitive.
            return _members.InstanceMethods.InvokeAbstractBooleanMethod ("isSameAsFullWT.(III)Z", this, __args);
        }

    }
}
