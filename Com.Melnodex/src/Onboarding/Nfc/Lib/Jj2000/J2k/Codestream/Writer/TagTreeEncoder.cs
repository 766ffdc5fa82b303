/*
 * Exposes a Java tag-tree encoder class to managed code through JNI. Each property and method
 * forwards to the Java object through the shared _members lookup cache: fields are read or written
 * by encoded name, and methods are invoked with stack-allocated argument blocks. Calls also run
 * the other way. When Java invokes encode, reset, restore, save, setValue or setValues on an
 * object whose managed type overrides them, the lazily built cb_ delegates route through the n_
 * entry points into the managed virtual methods. Managed int[] arguments are copied into new Java
 * arrays before a call and copied back afterwards, so edits made on either side reach the caller.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.Writer
{
    /// <summary>
    /// DoNotGenerateAcw stops the build from emitting a Java callable wrapper for this type,
    /// because the named Java class is bound rather than created.
    /// </summary>
    [Register("com/melnodex/onboarding/nfc/lib/jj2000/j2k/codestream/writer/TagTreeEncoder", DoNotGenerateAcw = true)]
    public class TagTreeEncoder : Java.Lang.Object
    {
        /// <summary>
        /// One callback delegate per overridable Java method signature. Each is null until its
        /// Get...Handler connector first runs, and is then reused for every later registration.
        /// </summary>
        private static Delegate cb_encode_IIILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_codestream_writer_BitOutputBuffer_;
        private static Delegate cb_reset;
        private static Delegate cb_reset_arrayI;
        private static Delegate cb_restore;
        private static Delegate cb_save;
        private static Delegate cb_setValue_III;
        private static Delegate cb_setValues_arrayI;

        /// <summary>
        /// Holds the JNI class reference and cached member IDs for the Java class. Every field and
        /// method access below looks members up by a "name.signature" string, so a mistyped
        /// signature fails only at run time, on first use.
        /// </summary>
        private static readonly JniPeerMembers _members = new XAPeerMembers("com/melnodex/onboarding/nfc/lib/jj2000/j2k/codestream/writer/TagTreeEncoder", typeof(TagTreeEncoder));

        /// <summary>
        /// Each get or set goes through JNI to the Java int field. No copy is kept on the managed
        /// side, so a read always returns what Java code last stored.
        /// </summary>
        [Register("h")]
        protected int H
        {
            get { return _members.InstanceFields.GetInt32Value("h.I", this); }
            set { _members.InstanceFields.SetValue("h.I", this, value); }
        }

        [Register("lvls")]
        protected int Lvls
        {
            get { return _members.InstanceFields.GetInt32Value("lvls.I", this); }
            set { _members.InstanceFields.SetValue("lvls.I", this, value); }
        }

        /// <summary>
        /// The Java boolean field is read and written live, the same way as the int fields.
        /// </summary>
        [Register("saved")]
        protected bool Saved
        {
            get { return _members.InstanceFields.GetBooleanValue("saved.Z", this); }
            set { _members.InstanceFields.SetValue("saved.Z", this, value); }
        }

        /// <summary>
        /// For the two-dimensional array fields, each get wraps the field's current Java array in a
        /// new managed list. Each set builds a new Java array from the list and stores it in the
        /// field, replacing the old array rather than filling it.
        /// </summary>
        [Register("treeS")]
        protected IList<int[]> TreeS
        {
            get { return GetIntMatrixField("treeS.[[I"); }
            set { SetIntMatrixField("treeS.[[I", value); }
        }

        [Register("treeSbak")]
        protected IList<int[]> TreeSbak
        {
            get { return GetIntMatrixField("treeSbak.[[I"); }
            set { SetIntMatrixField("treeSbak.[[I", value); }
        }

        [Register("treeV")]
        protected IList<int[]> TreeV
        {
            get { return GetIntMatrixField("treeV.[[I"); }
            set { SetIntMatrixField("treeV.[[I", value); }
        }

        [Register("treeVbak")]
        protected IList<int[]> TreeVbak
        {
            get { return GetIntMatrixField("treeVbak.[[I"); }
            set { SetIntMatrixField("treeVbak.[[I", value); }
        }

        [Register("w")]
        protected int W
        {
            get { return _members.InstanceFields.GetInt32Value("w.I", this); }
            set { _members.InstanceFields.SetValue("w.I", this, value); }
        }

        /// <summary>
        /// Raw handle of the Java class reference cached in _members.
        /// </summary>
        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType tell the Java.Lang.Object base which Java class and
        /// managed type this binding is anchored to.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// The runtime uses this constructor to wrap a Java object that already exists. The
        /// transfer value says whether the wrapper takes over the given reference.
        /// </summary>
        protected TagTreeEncoder(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "(II)V", "")]
        public unsafe TagTreeEncoder(int h, int w) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero handle means a Java object is already bound to this peer, so no second
            // Java object is created.
            if (Handle != IntPtr.Zero)
            {
                return;
            }
            JniArgumentValue* args = stackalloc JniArgumentValue[2];
            args[0] = new JniArgumentValue(h);
            args[1] = new JniArgumentValue(w);
            // Passing GetType() lets a managed subclass instantiate its own Java type. The local
            // reference is handed to this peer before FinishCreateInstance runs the Java
            // constructor with the same arguments.
            JniObjectReference instance = _members.InstanceMethods.StartCreateInstance("(II)V", GetType(), args);
            SetHandle(instance.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("(II)V", this, args);
        }

        [Register(".ctor", "(II[I)V", "")]
        public unsafe TagTreeEncoder(int h, int w, int[] val) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
            {
                return;
            }
            // val is copied into a new local Java array that lives only for the duration of the
            // constructor call.
            IntPtr nativeVal = JNIEnv.NewArray(val);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[3];
                args[0] = new JniArgumentValue(h);
                args[1] = new JniArgumentValue(w);
                args[2] = new JniArgumentValue(nativeVal);
                JniObjectReference instance = _members.InstanceMethods.StartCreateInstance("(II[I)V", GetType(), args);
                SetHandle(instance.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance("(II[I)V", this, args);
            }
            finally
            {
                // After the call, any changes the Java constructor made to the array are copied
                // back into val, and then the local reference is released. GC.KeepAlive keeps val
                // reachable until this point.
                if (val != null)
                {
                    JNIEnv.CopyArray(nativeVal, val);
                    JNIEnv.DeleteLocalRef(nativeVal);
                }
                GC.KeepAlive(val);
            }
        }

        public unsafe int Height
        {
            // getHeight and getWidth are invoked non-virtually, so the Java class's own
            // implementations run even if a Java subclass overrides them.
            [Register("getHeight", "()I", "")]
            get { return _members.InstanceMethods.InvokeNonvirtualInt32Method("getHeight.()I", this, null); }
        }

        public unsafe int Width
        {
            [Register("getWidth", "()I", "")]
            get { return _members.InstanceMethods.InvokeNonvirtualInt32Method("getWidth.()I", this, null); }
        }

        /// <summary>
        /// Ownership of the local reference returned by the field read passes to the new list, so
        /// the caller must not delete it separately.
        /// </summary>
        private IList<int[]> GetIntMatrixField(string encodedMember)
        {
            JniObjectReference value = _members.InstanceFields.GetObjectValue(encodedMember, this);
            return JavaArray<int[]>.FromJniHandle(value.Handle, JniHandleOwnership.TransferLocalRef);
        }

        private void SetIntMatrixField(string encodedMember, IList<int[]> value)
        {
            // The local array reference is deleted in the finally block even if the store throws.
            // The Java field holds its own reference to the array.
            IntPtr nativeValue = JavaArray<int[]>.ToLocalJniHandle(value);
            try
            {
                _members.InstanceFields.SetValue(encodedMember, this, new JniObjectReference(nativeValue));
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeValue);
            }
        }

        /// <summary>
        /// Connector named in Encode's Register attribute. The runtime calls it when it registers
        /// native methods for a managed subclass that overrides Encode.
        /// </summary>
        private static Delegate GetEncode_IIILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_codestream_writer_BitOutputBuffer_Handler()
        {
            if (cb_encode_IIILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_codestream_writer_BitOutputBuffer_ == null)
            {
                cb_encode_IIILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_codestream_writer_BitOutputBuffer_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPIIIL_V(n_Encode_IIILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_codestream_writer_BitOutputBuffer_));
            }
            return cb_encode_IIILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_codestream_writer_BitOutputBuffer_;
        }

        /// <summary>
        /// Entry point for calls from Java. It resolves the managed peers for this and for out
        /// without taking ownership of either reference, then calls the virtual Encode so a managed
        /// override runs.
        /// </summary>
        private static void n_Encode_IIILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_codestream_writer_BitOutputBuffer_(IntPtr jnienv, IntPtr native__this, int m, int n, int t, IntPtr native__out)
        {
            TagTreeEncoder self = GetObject<TagTreeEncoder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            BitOutputBuffer output = GetObject<BitOutputBuffer>(native__out, JniHandleOwnership.DoNotTransfer);
            self.Encode(m, n, t, output);
        }

        [Register("encode", "(IIILcom/melnodex/onboarding/nfc/lib/jj2000/j2k/codestream/writer/BitOutputBuffer;)V", "GetEncode_IIILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_codestream_writer_BitOutputBuffer_Handler")]
        public virtual unsafe void Encode(int m, int n, int t, BitOutputBuffer @out)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[4];
                args[0] = new JniArgumentValue(m);
                args[1] = new JniArgumentValue(n);
                args[2] = new JniArgumentValue(t);
                // A null out is passed to Java as a null reference.
                args[3] = new JniArgumentValue(@out == null ? IntPtr.Zero : @out.Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod("encode.(IIILcom/melnodex/onboarding/nfc/lib/jj2000/j2k/codestream/writer/BitOutputBuffer;)V", this, args);
            }
            finally
            {
                // Keeps the out wrapper, and with it the Java reference, alive until the Java call
                // returns.
                GC.KeepAlive(@out);
            }
        }

        private static Delegate GetResetHandler()
        {
            if (cb_reset == null)
            {
                cb_reset = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_V(n_Reset));
            }
            return cb_reset;
        }

        private static void n_Reset(IntPtr jnienv, IntPtr native__this)
        {
            GetObject<TagTreeEncoder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).Reset();
        }

        /// <summary>
        /// The no-argument reset and the int[] overload below are distinct Java methods, each with
        /// its own callback delegate and connector.
        /// </summary>
        [Register("reset", "()V", "GetResetHandler")]
        public virtual unsafe void Reset()
        {
            _members.InstanceMethods.InvokeVirtualVoidMethod("reset.()V", this, null);
        }

        private static Delegate GetReset_arrayIHandler()
        {
            if (cb_reset_arrayI == null)
            {
                cb_reset_arrayI = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_Reset_arrayI));
            }
            return cb_reset_arrayI;
        }

        private static void n_Reset_arrayI(IntPtr jnienv, IntPtr native__this, IntPtr native_val)
        {
            TagTreeEncoder self = GetObject<TagTreeEncoder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The Java array is copied into a new managed array. After Reset returns, the managed
            // contents are copied back, so the Java caller sees changes made by a managed
            // override.
            int[] val = (int[])JNIEnv.GetArray(native_val, JniHandleOwnership.DoNotTransfer, typeof(int));
            self.Reset(val);
            if (val != null)
            {
                JNIEnv.CopyArray(val, native_val);
            }
        }

        [Register("reset", "([I)V", "GetReset_arrayIHandler")]
        public virtual unsafe void Reset(int[] val)
        {
            // A fresh Java copy of val is made for each call, so Java never holds the managed
            // array itself.
            IntPtr nativeVal = JNIEnv.NewArray(val);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(nativeVal);
                _members.InstanceMethods.InvokeVirtualVoidMethod("reset.([I)V", this, args);
            }
            finally
            {
                // This is the same copy-back as in the constructor: edits Java makes to the array
                // reach val before the local reference is deleted.
                if (val != null)
                {
                    JNIEnv.CopyArray(nativeVal, val);
                    JNIEnv.DeleteLocalRef(nativeVal);
                }
                GC.KeepAlive(val);
            }
        }

        private static Delegate GetRestoreHandler()
        {
            if (cb_restore == null)
            {
                cb_restore = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_V(n_Restore));
            }
            return cb_restore;
        }

        /// <summary>
        /// Resolves the managed peer without taking its reference and dispatches through the
        /// virtual Restore, so a managed override runs.
        /// </summary>
        private static void n_Restore(IntPtr jnienv, IntPtr native__this)
        {
            GetObject<TagTreeEncoder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).Restore();
        }

        /// <summary>
        /// Forwards to the Java restore method. The managed side keeps no state of its own to
        /// update.
        /// </summary>
        [Register("restore", "()V", "GetRestoreHandler")]
        public virtual unsafe void Restore()
        {
            _members.InstanceMethods.InvokeVirtualVoidMethod("restore.()V", this, null);
        }

        private static Delegate GetSaveHandler()
        {
            if (cb_save == null)
            {
                cb_save = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_V(n_Save));
            }
            return cb_save;
        }

        /// <summary>
        /// Same pattern as n_Restore, dispatching to the virtual Save.
        /// </summary>
        private static void n_Save(IntPtr jnienv, IntPtr native__this)
        {
            GetObject<TagTreeEncoder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).Save();
        }

        /// <summary>
        /// Forwards to the Java save method with no arguments.
        /// </summary>
        [Register("save", "()V", "GetSaveHandler")]
        public virtual unsafe void Save()
        {
            _members.InstanceMethods.InvokeVirtualVoidMethod("save.()V", this, null);
        }

        private static Delegate GetSetValue_IIIHandler()
        {
            if (cb_setValue_III == null)
            {
                cb_setValue_III = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPIII_V(n_SetValue_III));
            }
            return cb_setValue_III;
        }

        /// <summary>
        /// The ints arrive unmarshalled from Java and are passed straight to the virtual SetValue.
        /// </summary>
        private static void n_SetValue_III(IntPtr jnienv, IntPtr native__this, int m, int n, int v)
        {
            GetObject<TagTreeEncoder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).SetValue(m, n, v);
        }

        [Register("setValue", "(III)V", "GetSetValue_IIIHandler")]
        public virtual unsafe void SetValue(int m, int n, int v)
        {
            // The three ints go directly into the stack argument block. With no array or object to
            // marshal, no finally cleanup is needed.
            JniArgumentValue* args = stackalloc JniArgumentValue[3];
            args[0] = new JniArgumentValue(m);
            args[1] = new JniArgumentValue(n);
            args[2] = new JniArgumentValue(v);
            _members.InstanceMethods.InvokeVirtualVoidMethod("setValue.(III)V", this, args);
        }

        private static Delegate GetSetValues_arrayIHandler()
        {
            if (cb_setValues_arrayI == null)
            {
                cb_setValues_arrayI = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetValues_arrayI));
            }
            return cb_setValues_arrayI;
        }

        /// <summary>
        /// Like n_Reset_arrayI, the Java array is copied in before the call and copied back after
        /// it, so edits made by an override are visible to Java.
        /// </summary>
        private static void n_SetValues_arrayI(IntPtr jnienv, IntPtr native__this, IntPtr native_val)
        {
            TagTreeEncoder self = GetObject<TagTreeEncoder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            int[] val = (int[])JNIEnv.GetArray(native_val, JniHandleOwnership.DoNotTransfer, typeof(int));
            self.SetValues(val);
            if (val != null)
            {
                JNIEnv.CopyArray(val, native_val);
            }
        }

        [Register("setValues", "([I)V", "GetSetValues_arrayIHandler")]
        public virtual unsafe void SetValues(int[] val)
        {
            // val is copied into a new local Java array for the call, and any changes Java makes
            // are copied back in the finally block.
            IntPtr nativeVal = JNIEnv.NewArray(val);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(nativeVal);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setValues.([I)V", this, args);
            }
            finally
            {
                if (val != null)
                {
                    JNIEnv.CopyArray(nativeVal, val);
                    JNIEnv.DeleteLocalRef(nativeVal);
                }
                GC.KeepAlive(val);
            }
        }
    }
}
