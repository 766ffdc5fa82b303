/*
 * Exposes a Java post-compression rate allocator class to .NET through JNI, so managed code can
 * create one, read its layer count, hand it a header encoder and run its initialize and
 * runAndWrite steps. Each managed member forwards to a Java method or field, found by name and JNI
 * signature through the shared static _members table, and pins its managed arguments with
 * GC.KeepAlive until the Java call returns. In the other direction, the static n_ callbacks and
 * their lazily cached delegates let Java reach managed overrides. PostCompRateAllocatorInvoker
 * supplies a concrete type for wrapping Java instances of this abstract class.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder
{
    /// <summary>
    /// <para>A class that implements the termination and truncation point decision for JPEG 2000. The class is abstract because there are different J2K decision algorithms in existence (BitBudget, PCRD-OPT...). The extending classes implement the actual decision algorithm.</para>
    /// </summary>
    /// <java-name>
    /// com/melnodex/onboarding/nfc/lib/jj2000/j2k/entropy/encoder/PostCompRateAllocator
    /// </java-name>
    [global::Android.Runtime.Register("com/melnodex/onboarding/nfc/lib/jj2000/j2k/entropy/encoder/PostCompRateAllocator", DoNotGenerateAcw = true)]
    public abstract class PostCompRateAllocator : global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.ImgDataAdapter
    {


        /// <summary>
        /// <para>Prefix for encoder options: 'A'</para>
        /// </summary>
        /// <java-name>
        /// OPT_PREFIX
        /// </java-name>
        [global::Android.Runtime.Register("OPT_PREFIX")]
        public const char OptPrefix = 'A';

        // Metadata.xml XPath method reference: path="/api/package[@name=&quot;com.melnodex.onboarding.nfc.lib.jj2000.j2k.entropy.encoder&quot;]/class[@name=&quot;PostCompRateAllocator&quot;]/method[@name=&quot;initialize&quot; and count(parameter)=0]"
        [Register("initialize", "()V", "GetInitializeHandler")]
        public abstract void Initialize();
        // Metadata.xml XPath method reference: path="/api/package[@name=&quot;com.melnodex.onboarding.nfc.lib.jj2000.j2k.entropy.encoder&quot;]/class[@name=&quot;PostCompRateAllocator&quot;]/method[@name=&quot;runAndWrite&quot; and count(parameter)=0]"
        [Register("runAndWrite", "()V", "GetRunAndWriteHandler")]
        public abstract void RunAndWrite();

        /// <summary>
        /// Cached callback delegates, one per overridable Java method; holding them in static
        /// fields keeps each delegate reachable for as long as Java may call the native function
        /// built from it.
        /// </summary>
        static Delegate cb_getNumLayers;
        static Delegate cb_initialize;
        static Delegate cb_runAndWrite;
        static Delegate cb_setHeaderEncoder_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_codestream_writer_HeaderEncoder_;

        /// <summary>
        /// Resolves and caches JNI class, method and field ids for the Java class named here; every
        /// member of this type looks up its Java counterpart through this table using
        /// "name.signature" keys.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/melnodex/onboarding/nfc/lib/jj2000/j2k/entropy/encoder/PostCompRateAllocator", typeof(PostCompRateAllocator));

        /// <summary>
        /// Returns the shared member table so base-class plumbing resolves ids against this Java
        /// class rather than the parent adapter class.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
            get { return _members; }
        }

        /// <summary>
        /// Reports the Java class handle that this managed type is bound to, taken from the same
        /// member table.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override IntPtr ThresholdClass { get { return _members.JniPeerType.PeerReference.Handle; } }

        /// <summary>
        /// Reports the managed type that _members was built for, which is PostCompRateAllocator
        /// itself here and the invoker type in the subclass below.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override global::System.Type ThresholdType { get { return _members.ManagedPeerType; } }

        /// <java-name>
        /// src
        /// </java-name>
        [Register("src")]
        protected global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.ICodedCBlkDataSrcEnc Src
        {
            // Reads the Java field "src" by name and type signature; the local reference that
            // comes back is handed to GetObject with TransferLocalRef, so the wrapper takes it
            // over and frees it after obtaining or creating the managed peer.
            get
            {
                return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.ICodedCBlkDataSrcEnc>(_members.InstanceFields.GetObjectValue("src.Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/entropy/encoder/CodedCBlkDataSrcEnc;", this).Handle, JniHandleOwnership.TransferLocalRef);
            }
            // Writes the Java field "src"; the argument is turned into a JNI handle first because
            // the field store needs a raw object reference, not a managed object.
            set
            {
                // Creates a local JNI reference for the value, which must be released on this
                // thread once the store is done.
                IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle(value);
                try
                {
                    _members.InstanceFields.SetValue("src.Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/entropy/encoder/CodedCBlkDataSrcEnc;", this, new JniObjectReference(native_value));
                }
                finally
                {
                    // Runs even if the field store throws, so the local reference is never leaked;
                    // the Java field keeps its own reference to the object.
                    global::Android.Runtime.JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <java-name>
        /// encSpec
        /// </java-name>
        [Register("encSpec")]
        protected global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Encoder.EncoderSpecs EncSpec
        {
            // Same pattern as Src: the local reference returned for the "encSpec" field is taken
            // over by the wrapper returned from GetObject.
            get
            {
                return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Encoder.EncoderSpecs>(_members.InstanceFields.GetObjectValue("encSpec.Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/encoder/EncoderSpecs;", this).Handle, JniHandleOwnership.TransferLocalRef);
            }
            // Same pattern as the Src setter: make a local handle, store it into the Java field,
            // then free the local handle.
            set
            {
                IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle(value);
                try
                {
                    _members.InstanceFields.SetValue("encSpec.Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/encoder/EncoderSpecs;", this, new JniObjectReference(native_value));
                }
                finally
                {
                    global::Android.Runtime.JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// Raw handle of the Java class, for other binding code that needs the class reference
        /// itself rather than an instance.
        /// </summary>
        internal static IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Wraps an existing Java object handle instead of creating a new Java instance; the
        /// transfer value says whether this wrapper takes over the reference or leaves it with the
        /// caller.
        /// </summary>
        protected PostCompRateAllocator(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name=&quot;com.melnodex.onboarding.nfc.lib.jj2000.j2k.entropy.encoder&quot;]/class[@name=&quot;PostCompRateAllocator&quot;]/constructor[@name=&quot;PostCompRateAllocator&quot; and count(parameter)=4 and parameter[1][@type=&quot;com.melnodex.onboarding.nfc.lib.jj2000.j2k.entropy.encoder.CodedCBlkDataSrcEnc&quot;] and parameter[2][@type=&quot;int&quot;] and parameter[3][@type=&quot;com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.writer.CodestreamWriter&quot;] and parameter[4][@type=&quot;com.melnodex.onboarding.nfc.lib.jj2000.j2k.encoder.EncoderSpecs&quot;]"
        [Register(".ctor", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/entropy/encoder/CodedCBlkDataSrcEnc;ILcom/melnodex/onboarding/nfc/lib/jj2000/j2k/codestream/writer/CodestreamWriter;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/encoder/EncoderSpecs;)V", "")]
        public unsafe PostCompRateAllocator(global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.ICodedCBlkDataSrcEnc src, int nl, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.Writer.CodestreamWriter bw, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Encoder.EncoderSpecs encSpec) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero handle means a Java object already exists for this instance, as when Java
            // itself constructed it and activated the managed peer, so creating a second Java
            // object must be skipped.
            if (Handle != IntPtr.Zero)
                return;

            try
            {
                // Four JNI argument slots on the stack, matching the four parameters in the
                // constructor signature string used below.
                JniArgumentValue* __args = stackalloc JniArgumentValue[4];
                // src is typed as an interface, so it is cast to Java.Lang.Object to reach its
                // handle; a null argument is passed to Java as a null reference.
                __args[0] = new JniArgumentValue(((global::Java.Lang.Object)(src)) == null ? IntPtr.Zero : ((global::Java.Lang.Object)(src)).Handle);
                // The layer count goes across as a plain JNI int.
                __args[1] = new JniArgumentValue(nl);
                __args[2] = new JniArgumentValue(bw == null ? IntPtr.Zero : ((global::Java.Lang.Object)bw).Handle);
                __args[3] = new JniArgumentValue(encSpec == null ? IntPtr.Zero : ((global::Java.Lang.Object)encSpec).Handle);
                // Passing GetType() lets a managed subclass cause its own Java class to be
                // allocated instead of this abstract one; this step only allocates, it does not
                // yet run the Java constructor.
                var __r = _members.InstanceMethods.StartCreateInstance("(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/entropy/encoder/CodedCBlkDataSrcEnc;ILcom/melnodex/onboarding/nfc/lib/jj2000/j2k/codestream/writer/CodestreamWriter;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/encoder/EncoderSpecs;)V", GetType(), __args);
                // Binds the new Java object to this managed instance and takes over the local
                // reference before the Java constructor runs, so any callbacks made during
                // construction already find this peer.
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                // Now runs the Java constructor with the same signature and arguments on the
                // object allocated above.
                _members.InstanceMethods.FinishCreateInstance("(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/entropy/encoder/CodedCBlkDataSrcEnc;ILcom/melnodex/onboarding/nfc/lib/jj2000/j2k/codestream/writer/CodestreamWriter;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/encoder/EncoderSpecs;)V", this, __args);
            }
            finally
            {
                // Keeps the managed argument wrappers alive until the JNI calls finish, so their
                // handles stay valid for the whole constructor call.
                global::System.GC.KeepAlive(src);
                global::System.GC.KeepAlive(bw);
                global::System.GC.KeepAlive(encSpec);
            }
        }


        /// <summary>
        /// Named in the Register attribute of NumLayers; builds the callback delegate on first use
        /// and returns the cached one after that.
        /// </summary>
        static Delegate GetGetNumLayersHandler()
        {
            // JNINativeWrapper.CreateDelegate wraps n_GetNumLayers so it can be registered as the
            // JNI native method for getNumLayers.
            if (cb_getNumLayers == null)
                cb_getNumLayers = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I)n_GetNumLayers);
            return cb_getNumLayers;
        }

        /// <summary>
        /// Entry point when Java calls getNumLayers on an object whose managed type overrides
        /// NumLayers.
        /// </summary>
        static int n_GetNumLayers(IntPtr jnienv, IntPtr native__this)
        {
            // DoNotTransfer because the object reference belongs to the JNI caller and must not be
            // freed by the wrapper lookup.
            global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.PostCompRateAllocator __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.PostCompRateAllocator>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Calls the managed property, so the override's value is what Java receives.
            return __this.NumLayers;
        }

        /// <summary>
        /// Virtual so managed subclasses can override it; the override is then reached from Java
        /// through n_GetNumLayers.
        /// </summary>
        public virtual unsafe int NumLayers
        {
            // Metadata.xml XPath method reference: path="/api/package[@name=&quot;com.melnodex.onboarding.nfc.lib.jj2000.j2k.entropy.encoder&quot;]/class[@name=&quot;PostCompRateAllocator&quot;]/method[@name=&quot;getNumLayers&quot; and count(parameter)=0]"
            [Register("getNumLayers", "()I", "GetGetNumLayersHandler")]
            get
            {
                // Method name plus JNI signature "()I", meaning no parameters and an int result;
                // this is the lookup key in _members.
                const string __id = "getNumLayers.()I";

                try
                {
                    // Calls the Java getNumLayers with no arguments and returns its int result
                    // unchanged.
                    var __rm = _members.InstanceMethods.InvokeVirtualInt32Method(__id, this, null);
                    return __rm;
                }
                finally
                {
                }
            }
        }


        // Metadata.xml XPath method reference: path="/api/package[@name=&quot;com.melnodex.onboarding.nfc.lib.jj2000.j2k.entropy.encoder&quot;]/class[@name=&quot;PostCompRateAllocator&quot;]/method[@name=&quot;createInstance&quot; and count(parameter)=5 and parameter[1][@type=&quot;com.melnodex.onboarding.nfc.lib.jj2000.j2k.entropy.encoder.CodedCBlkDataSrcEnc&quot;] and parameter[2][@type=&quot;com.melnodex.onboarding.nfc.lib.jj2000.j2k.util.ParameterList&quot;] and parameter[3][@type=&quot;float&quot;] and parameter[4][@type=&quot;com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.writer.CodestreamWriter&quot;] and parameter[5][@type=&quot;com.melnodex.onboarding.nfc.lib.jj2000.j2k.encoder.EncoderSpecs&quot;]"
        [Register("createInstance", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/entropy/encoder/CodedCBlkDataSrcEnc;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/util/ParameterList;FLcom/melnodex/onboarding/nfc/lib/jj2000/j2k/codestream/writer/CodestreamWriter;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/encoder/EncoderSpecs;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/entropy/encoder/PostCompRateAllocator;", "")]
        public static unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.PostCompRateAllocator CreateInstance(global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.ICodedCBlkDataSrcEnc src, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Util.ParameterList pl, float rate, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.Writer.CodestreamWriter bw, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Encoder.EncoderSpecs encSpec)
        {
            // Static factory: the Java side reads the parameter list and returns the concrete
            // allocator it builds, so the managed caller never names a subclass.
            try
            {
                // Five argument slots, in the same order as the five parameters of the
                // createInstance signature.
                JniArgumentValue* __args = stackalloc JniArgumentValue[5];
                __args[0] = new JniArgumentValue(((global::Java.Lang.Object)(src)) == null ? IntPtr.Zero : ((global::Java.Lang.Object)(src)).Handle);
                __args[1] = new JniArgumentValue(((global::Java.Lang.Object)(pl)) == null ? IntPtr.Zero : ((global::Java.Lang.Object)(pl)).Handle);
                // The target rate is passed as a JNI float, matching the "F" in the signature.
                __args[2] = new JniArgumentValue(rate);
                __args[3] = new JniArgumentValue(bw == null ? IntPtr.Zero : ((global::Java.Lang.Object)bw).Handle);
                __args[4] = new JniArgumentValue(encSpec == null ? IntPtr.Zero : ((global::Java.Lang.Object)encSpec).Handle);
                // Static call, so no instance is involved; the result comes back as a local object
                // reference.
                var __rm = _members.StaticMethods.InvokeObjectMethod("createInstance.(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/entropy/encoder/CodedCBlkDataSrcEnc;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/util/ParameterList;FLcom/melnodex/onboarding/nfc/lib/jj2000/j2k/codestream/writer/CodestreamWriter;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/encoder/EncoderSpecs;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/entropy/encoder/PostCompRateAllocator;", __args);
                // Wraps the returned Java object; when no more specific managed type is registered
                // for its class, the abstract type is represented by PostCompRateAllocatorInvoker,
                // which exists for exactly that case.
                return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.PostCompRateAllocator>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Pins all four object arguments until the static call has returned.
                global::System.GC.KeepAlive(src);
                global::System.GC.KeepAlive(pl);
                global::System.GC.KeepAlive(bw);
                global::System.GC.KeepAlive(encSpec);
            }
        }


        // Metadata.xml XPath method reference: path="/api/package[@name=&quot;com.melnodex.onboarding.nfc.lib.jj2000.j2k.entropy.encoder&quot;]/class[@name=&quot;PostCompRateAllocator&quot;]/method[@name=&quot;getParameterInfo&quot; and count(parameter)=0]"
        [Register("getParameterInfo", "()[[Ljava/lang/String;", "")]
        public static unsafe string[][] GetParameterInfo()
        {
            // Calls the static Java getParameterInfo and copies its String[][] result into a
            // managed jagged array, element type string[]; TransferLocalRef frees the Java array
            // reference after the copy.
            return (string[][])global::Android.Runtime.JNIEnv.GetArray(_members.StaticMethods.InvokeObjectMethod("getParameterInfo.()[[Ljava/lang/String;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof(string[]));
        }

        /// <summary>
        /// Referenced by name from the Register attribute on Initialize; creates the callback
        /// delegate once and reuses it.
        /// </summary>
        static Delegate GetInitializeHandler()
        {
            if (cb_initialize == null)
                cb_initialize = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_V)n_Initialize);
            return cb_initialize;
        }

        /// <summary>
        /// Java entry point for initialize on an object whose managed type implements Initialize.
        /// </summary>
        static void n_Initialize(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.PostCompRateAllocator __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.PostCompRateAllocator>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Dispatches to the managed implementation, which for a managed subclass is its own
            // override.
            __this.Initialize();
        }

        /// <summary>
        /// Referenced by name from the Register attribute on RunAndWrite; caches its delegate the
        /// same way.
        /// </summary>
        static Delegate GetRunAndWriteHandler()
        {
            if (cb_runAndWrite == null)
                cb_runAndWrite = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_V)n_RunAndWrite);
            return cb_runAndWrite;
        }

        /// <summary>
        /// Java entry point for runAndWrite; looks up the managed peer without taking over the
        /// reference, then calls RunAndWrite on it.
        /// </summary>
        static void n_RunAndWrite(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.PostCompRateAllocator __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.PostCompRateAllocator>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.RunAndWrite();
        }

        /// <summary>
        /// Handler named in SetHeaderEncoder's Register attribute; the delegate type has one extra
        /// pointer parameter for the header encoder argument.
        /// </summary>
        static Delegate GetSetHeaderEncoder_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_codestream_writer_HeaderEncoder_Handler()
        {
            if (cb_setHeaderEncoder_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_codestream_writer_HeaderEncoder_ == null)
                cb_setHeaderEncoder_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_codestream_writer_HeaderEncoder_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_SetHeaderEncoder_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_codestream_writer_HeaderEncoder_);
            return cb_setHeaderEncoder_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_codestream_writer_HeaderEncoder_;
        }

        /// <summary>
        /// Java entry point for setHeaderEncoder, receiving both the target object and the argument
        /// as raw JNI references.
        /// </summary>
        static void n_SetHeaderEncoder_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_codestream_writer_HeaderEncoder_(IntPtr jnienv, IntPtr native__this, IntPtr native_headEnc)
        {
            global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.PostCompRateAllocator __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.PostCompRateAllocator>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The argument reference also belongs to the JNI caller, so it is wrapped with
            // DoNotTransfer; a null reference yields a null headEnc.
            global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.Writer.HeaderEncoder headEnc = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.Writer.HeaderEncoder>(native_headEnc, JniHandleOwnership.DoNotTransfer);
            __this.SetHeaderEncoder(headEnc);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name=&quot;com.melnodex.onboarding.nfc.lib.jj2000.j2k.entropy.encoder&quot;]/class[@name=&quot;PostCompRateAllocator&quot;]/method[@name=&quot;setHeaderEncoder&quot; and count(parameter)=1 and parameter[1][@type=&quot;com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.writer.HeaderEncoder&quot;]"
        [Register("setHeaderEncoder", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/codestream/writer/HeaderEncoder;)V", "GetSetHeaderEncoder_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_codestream_writer_HeaderEncoder_Handler")]
        public virtual unsafe void SetHeaderEncoder(global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.Writer.HeaderEncoder headEnc)
        {
            // JNI key for setHeaderEncoder: one HeaderEncoder parameter and a void result.
            const string __id = "setHeaderEncoder.(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/codestream/writer/HeaderEncoder;)V";

            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // A null encoder is passed to Java as a null reference.
                __args[0] = new JniArgumentValue(headEnc == null ? IntPtr.Zero : ((global::Java.Lang.Object)headEnc).Handle);
                // Calls setHeaderEncoder on the Java object with the single argument.
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                // Keeps the encoder wrapper alive until Java has received its handle.
                global::System.GC.KeepAlive(headEnc);
            }
        }
    }

    /// <summary>
    /// <para>A class that implements the termination and truncation point decision for JPEG 2000. The class is abstract because there are different J2K decision algorithms in existence (BitBudget, PCRD-OPT...). The extending classes implement the actual decision algorithm.</para>
    /// </summary>
    /// <java-name>
    /// com/melnodex/onboarding/nfc/lib/jj2000/j2k/entropy/encoder/PostCompRateAllocator
    /// </java-name>
    [global::Android.Runtime.Register("com/melnodex/onboarding/nfc/lib/jj2000/j2k/entropy/encoder/PostCompRateAllocator", DoNotGenerateAcw = true)]
    internal class PostCompRateAllocatorInvoker : PostCompRateAllocator
    {

        /// <summary>
        /// Separate member table keyed to the invoker type, so its ManagedPeerType is
        /// PostCompRateAllocatorInvoker while the Java class stays the same.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/melnodex/onboarding/nfc/lib/jj2000/j2k/entropy/encoder/PostCompRateAllocator", typeof(PostCompRateAllocatorInvoker));

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
            get { return _members; }
        }

        /// <summary>
        /// Overrides the threshold type so the runtime treats the invoker, not the abstract base,
        /// as the managed type bound to this Java class.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override global::System.Type ThresholdType { get { return _members.ManagedPeerType; } }

        /// <summary>
        /// Only wraps an existing Java handle; the invoker has no way to create a new Java object.
        /// </summary>
        public PostCompRateAllocatorInvoker(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }

        // Metadata.xml XPath method reference: path="/api/package[@name=&quot;com.melnodex.onboarding.nfc.lib.jj2000.j2k.entropy.encoder&quot;]/class[@name=&quot;PostCompRateAllocator&quot;]/method[@name=&quot;initialize&quot; and count(parameter)=0]"
        [global::Android.Runtime.Register("initialize", "()V", "GetInitializeHandler")]
        public override unsafe void Initialize()
        {
            // JNI key for initialize: no parameters, void result.
            const string __id = "initialize.()V";

            try
            {
                // The abstract-method call always dispatches virtually on the Java object, so
                // whichever Java subclass it really is supplies the behaviour.
                _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, null);
            }
            finally
            {
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name=&quot;com.melnodex.onboarding.nfc.lib.jj2000.j2k.entropy.encoder&quot;]/class[@name=&quot;PostCompRateAllocator&quot;]/method[@name=&quot;runAndWrite&quot; and count(parameter)=0]"
        [global::Android.Runtime.Register("runAndWrite", "()V", "GetRunAndWriteHandler")]
        public override unsafe void RunAndWrite()
        {
            // JNI key for runAndWrite: no parameters, void result.
            const string __id = "runAndWrite.()V";

            try
            {
                // Like Initialize, forwards with virtual dispatch to the Java object's own
                // runAndWrite implementation.
                _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, null);
            }
            finally
            {
            }
        }

    }
}
