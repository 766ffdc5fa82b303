/*
 * Wraps a Java object that implements the Java InvWTData interface, so managed code can use it
 * through IInvWTData and IMultiResImgData. It also provides the static entry points that Java uses
 * to call managed implementations. Every outbound call follows one pattern: look up a JNI method
 * ID against class_ref on first use and cache it per instance, pack the arguments into a stack
 * buffer of JValue, then let JNIEnv make the call on Handle. Inbound calls land in the static n_
 * methods, which find the managed peer for the Java this pointer and forward to the matching
 * interface member. The Get...Handler methods build and cache the delegates for those n_ methods.
 * Validate runs before the base constructor keeps the handle, and class_ref lives from the
 * constructor until Dispose.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis {
    /// <summary>
    /// Ties this class to the Java name given here. DoNotGenerateAcw=true stops a Java callable
    /// wrapper class from being produced for it, so this type only wraps existing Java objects and
    /// adds no Java class of its own.
    /// </summary>
    [global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/synthesis/InvWTData", DoNotGenerateAcw=true)]
    internal class IInvWTDataInvoker : global::Java.Lang.Object, IInvWTData, IMultiResImgData {
        /// <summary>
        /// Class handle of the InvWTData interface itself, read from the shared _members. Validate
        /// tests incoming handles against it. Method lookups instead use the object's concrete
        /// class held in class_ref.
        /// </summary>
        static IntPtr java_class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        
        /// <summary>
        /// Returns the one static _members instance, so every invoker shares a single peer-members
        /// table instead of building its own.
        /// </summary>
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

            
        /// <summary>
        /// Reports the concrete runtime class captured in the constructor rather than the interface
        /// class, so the base class sees the object's actual Java type.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

            
        /// <summary>
        /// The managed type recorded in _members, which is IInvWTDataInvoker, because that typeof
        /// is passed to the XAPeerMembers constructor at the bottom of the class.
        /// </summary>
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        
        /// <summary>
        /// Turns a raw JNI handle into the managed IInvWTData view. The transfer value decides
        /// whether the caller's reference is handed to the wrapper to release or left for the
        /// caller to manage.
        /// </summary>
        public static global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IInvWTData? GetObject( IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
        {
            return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IInvWTData> (handle, transfer);
        }

        /// <summary>
        /// Runs inside the base constructor's argument list, so the type check happens before
        /// Java.Lang.Object takes the handle. If the object does not implement InvWTData, it throws
        /// InvalidCastException with the object's real class name. A handle that passes is returned
        /// unchanged.
        /// </summary>
        static IntPtr Validate (IntPtr handle)
        {
            if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                        JNIEnv.GetClassNameFromInstance (handle), "com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet.synthesis.InvWTData"));
            return handle;
        }
        
        /// <summary>
        /// Releases the global reference to the concrete class before the base class releases the
        /// object handle. Setting class_ref to zero afterwards makes a second Dispose skip
        /// DeleteGlobalRef, so the same reference is never deleted twice.
        /// </summary>
        protected override void Dispose (bool disposing)
        {
            if (this.class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef (this.class_ref);
            this.class_ref = IntPtr.Zero;
            base.Dispose (disposing);
        }
        
        /// <summary>
        /// Handle is already set by the base constructor when this body runs. GetObjectClass
        /// returns a local reference that is only valid in the current JNI frame. The code
        /// therefore promotes it to a global reference for class_ref and frees the local one at
        /// once, so it does not take up a slot in the local-reference table.
        /// </summary>
        public IInvWTDataInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
        {
            IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
            this.class_ref = JNIEnv.NewGlobalRef (local_ref);
            JNIEnv.DeleteLocalRef (local_ref);
        }
        
        /// <summary>
        /// Static, so one delegate serves every instance and stays reachable for as long as native
        /// code may hold a pointer to it.
        /// </summary>
        static Delegate? cb_getCbULX;
        
        /// <summary>
        /// Creates the wrapper delegate on the first request and returns the same object on later
        /// requests. The cast picks the delegate type whose shape matches n_GetCbULX: two IntPtr
        /// parameters and an int result.
        /// </summary>
        static Delegate GetGetCbULXHandler ()
        {
            if (cb_getCbULX is null)
                cb_getCbULX = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetCbULX);
            return cb_getCbULX;
        }
        
        /// <summary>
        /// Entry point for calls coming from Java. native__this is the Java object the call was
        /// made on. DoNotTransfer leaves that reference owned by the calling JNI frame. The ! only
        /// silences the nullable warning, so if no peer were found, the next line would throw
        /// NullReferenceException.
        /// </summary>
        static int n_GetCbULX (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IInvWTData __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IInvWTData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.CbULX;
        }
        
        /// <summary>
        /// Per-instance method ID cache, where zero means it has not been looked up yet. IDs are
        /// resolved against this instance's class_ref, so each invoker resolves its own.
        /// </summary>
        IntPtr id_getCbULX;
        public int CbULX {
            get {
                if (id_getCbULX == IntPtr.Zero)
                    id_getCbULX = JNIEnv.GetMethodID (class_ref, "getCbULX", "()I");
                // A call with no arguments needs no JValue buffer, so this uses the CallIntMethod
                // overload without one.
                return JNIEnv.CallIntMethod (Handle, id_getCbULX);
            }
        }
        
        static Delegate? cb_getCbULY;
#pragma warning disable 0169
        static Delegate GetGetCbULYHandler ()
        {
            if (cb_getCbULY is null)
                cb_getCbULY = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetCbULY);
            return cb_getCbULY;
        }
        
        /// <summary>
        /// Same inbound path as n_GetCbULX: resolve the peer for native__this without taking
        /// ownership, then return its CbULY.
        /// </summary>
        static int n_GetCbULY (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IInvWTData __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IInvWTData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.CbULY;
        }
        
#pragma warning restore 0169
        IntPtr id_getCbULY;
        /// <summary>
        /// Each read crosses into Java. Only the method ID is cached, never the returned value.
        /// </summary>
        public int CbULY {
            get {
                if (id_getCbULY == IntPtr.Zero)
                    id_getCbULY = JNIEnv.GetMethodID (class_ref, "getCbULY", "()I");
                return JNIEnv.CallIntMethod (Handle, id_getCbULY);
            }
        }
        
        static Delegate? cb_getSynSubbandTree_II;
#pragma warning disable 0169
        /// <summary>
        /// Builds the delegate for the callback that takes two ints and returns an object. The cast
        /// names a delegate type for (IntPtr, IntPtr, int, int) returning IntPtr.
        /// </summary>
        static Delegate GetGetSynSubbandTree_IIHandler ()
        {
            if (cb_getSynSubbandTree_II is null)
                cb_getSynSubbandTree_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_L) n_GetSynSubbandTree_II);
            return cb_getSynSubbandTree_II;
        }
        
        /// <summary>
        /// Inbound side of GetSynSubbandTree. t and c pass through unchanged, and the managed
        /// SubbandSyn result is turned into a new local JNI reference, which Java receives as the
        /// return value.
        /// </summary>
        static IntPtr n_GetSynSubbandTree_II (IntPtr jnienv, IntPtr native__this, int t, int c)
        {
            global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IInvWTData __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IInvWTData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle (__this.GetSynSubbandTree (t, c));
        }
        
#pragma warning restore 0169
        IntPtr id_getSynSubbandTree_II;
        /// <summary>
        /// Looks up getSynSubbandTree with descriptor (II) followed by the SubbandSyn class type,
        /// meaning two ints in and one SubbandSyn object out.
        /// </summary>
        public unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.SubbandSyn? GetSynSubbandTree (int t, int c)
        {
            if (id_getSynSubbandTree_II == IntPtr.Zero)
                id_getSynSubbandTree_II = JNIEnv.GetMethodID (class_ref, "getSynSubbandTree", "(II)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/synthesis/SubbandSyn;");
            // Two JValue slots on the stack, filled in the Java parameter order: t, then c. The
            // buffer only lives until this method returns, which is enough because the JNI call is
            // synchronous.
            JValue* __args = stackalloc JValue [2];
            __args [0] = new JValue (t);
            __args [1] = new JValue (c);
            // CallObjectMethod returns a local reference. TransferLocalRef gives it to the wrapper
            // that GetObject builds, so this method does not delete it itself.
            return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.SubbandSyn> (JNIEnv.CallObjectMethod (Handle, id_getSynSubbandTree_II, __args), JniHandleOwnership.TransferLocalRef)!;
        }
        
        static Delegate? cb_getNomTileHeight;
#pragma warning disable 0169
        static Delegate GetGetNomTileHeightHandler ()
        {
            if (cb_getNomTileHeight is null)
                cb_getNomTileHeight = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetNomTileHeight);
            return cb_getNomTileHeight;
        }
        
        /// <summary>
        /// Inbound getter that hands Java the managed NomTileHeight value with no conversion, since
        /// int maps straight to a JNI int.
        /// </summary>
        static int n_GetNomTileHeight (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IInvWTData __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IInvWTData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.NomTileHeight;
        }
        
#pragma warning restore 0169
        IntPtr id_getNomTileHeight;
        /// <summary>
        /// Read-only property backed by Java getNomTileHeight. Every read is a new JNI call.
        /// </summary>
        public int NomTileHeight {
            get {
                if (id_getNomTileHeight == IntPtr.Zero)
                    id_getNomTileHeight = JNIEnv.GetMethodID (class_ref, "getNomTileHeight", "()I");
                return JNIEnv.CallIntMethod (Handle, id_getNomTileHeight);
            }
        }
        
        static Delegate? cb_getNomTileWidth;
#pragma warning disable 0169
        static Delegate GetGetNomTileWidthHandler ()
        {
            if (cb_getNomTileWidth is null)
                cb_getNomTileWidth = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetNomTileWidth);
            return cb_getNomTileWidth;
        }
        
        /// <summary>
        /// Mirrors n_GetNomTileHeight for the width, returning the peer's NomTileWidth as is.
        /// </summary>
        static int n_GetNomTileWidth (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IInvWTData __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IInvWTData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.NomTileWidth;
        }
        
#pragma warning restore 0169
        IntPtr id_getNomTileWidth;
        /// <summary>
        /// Like NomTileHeight, each access crosses into Java, so reading it in a loop costs one JNI
        /// call per read.
        /// </summary>
        public int NomTileWidth {
            get {
                if (id_getNomTileWidth == IntPtr.Zero)
                    id_getNomTileWidth = JNIEnv.GetMethodID (class_ref, "getNomTileWidth", "()I");
                return JNIEnv.CallIntMethod (Handle, id_getNomTileWidth);
            }
        }
        
        static Delegate? cb_getNumComps;
#pragma warning disable 0169
        static Delegate GetGetNumCompsHandler ()
        {
            if (cb_getNumComps is null)
                cb_getNumComps = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetNumComps);
            return cb_getNumComps;
        }
        
        /// <summary>
        /// Inbound getter for NumComps. As with the other parameterless getters, native__this is
        /// resolved without taking ownership.
        /// </summary>
        static int n_GetNumComps (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IInvWTData __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IInvWTData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.NumComps;
        }
        
#pragma warning restore 0169
        IntPtr id_getNumComps;
        /// <summary>
        /// Forwarded to getNumComps ()I. The value is not cached on the managed side.
        /// </summary>
        public int NumComps {
            get {
                if (id_getNumComps == IntPtr.Zero)
                    id_getNumComps = JNIEnv.GetMethodID (class_ref, "getNumComps", "()I");
                return JNIEnv.CallIntMethod (Handle, id_getNumComps);
            }
        }
        
        static Delegate? cb_getNumTiles;
#pragma warning disable 0169
        static Delegate GetGetNumTilesHandler ()
        {
            if (cb_getNumTiles is null)
                cb_getNumTiles = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetNumTiles);
            return cb_getNumTiles;
        }
        
        /// <summary>
        /// Inbound path for the parameterless getNumTiles. It has its own delegate field, separate
        /// from the Coord overload's.
        /// </summary>
        static int n_GetNumTiles (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IInvWTData __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IInvWTData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.NumTiles;
        }
        
#pragma warning restore 0169
        IntPtr id_getNumTiles;
        public int NumTiles {
            get {
                if (id_getNumTiles == IntPtr.Zero)
                    id_getNumTiles = JNIEnv.GetMethodID (class_ref, "getNumTiles", "()I");
                return JNIEnv.CallIntMethod (Handle, id_getNumTiles);
            }
        }
        
        static Delegate? cb_getTileIdx;
#pragma warning disable 0169
        static Delegate GetGetTileIdxHandler ()
        {
            if (cb_getTileIdx is null)
                cb_getTileIdx = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetTileIdx);
            return cb_getTileIdx;
        }
        
        static int n_GetTileIdx (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IInvWTData __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IInvWTData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.TileIdx;
        }
        
#pragma warning restore 0169
        IntPtr id_getTileIdx;
        /// <summary>
        /// Read on every access, so the result is whatever the Java object reports at that moment.
        /// No managed copy exists that could go stale.
        /// </summary>
        public int TileIdx {
            get {
                if (id_getTileIdx == IntPtr.Zero)
                    id_getTileIdx = JNIEnv.GetMethodID (class_ref, "getTileIdx", "()I");
                return JNIEnv.CallIntMethod (Handle, id_getTileIdx);
            }
        }
        
        static Delegate? cb_getTilePartULX;
#pragma warning disable 0169
        static Delegate GetGetTilePartULXHandler ()
        {
            if (cb_getTilePartULX is null)
                cb_getTilePartULX = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetTilePartULX);
            return cb_getTilePartULX;
        }
        
        static int n_GetTilePartULX (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IInvWTData __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IInvWTData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.TilePartULX;
        }
        
#pragma warning restore 0169
        IntPtr id_getTilePartULX;
        public int TilePartULX {
            get {
                if (id_getTilePartULX == IntPtr.Zero)
                    id_getTilePartULX = JNIEnv.GetMethodID (class_ref, "getTilePartULX", "()I");
                return JNIEnv.CallIntMethod (Handle, id_getTilePartULX);
            }
        }
        
        static Delegate? cb_getTilePartULY;
#pragma warning disable 0169
        static Delegate GetGetTilePartULYHandler ()
        {
            if (cb_getTilePartULY is null)
                cb_getTilePartULY = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetTilePartULY);
            return cb_getTilePartULY;
        }
        
        static int n_GetTilePartULY (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IInvWTData __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IInvWTData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.TilePartULY;
        }
        
#pragma warning restore 0169
        IntPtr id_getTilePartULY;
        /// <summary>
        /// Same shape as TilePartULX: one lazy ID lookup, then a call with no arguments that
        /// returns an int.
        /// </summary>
        public int TilePartULY {
            get {
                if (id_getTilePartULY == IntPtr.Zero)
                    id_getTilePartULY = JNIEnv.GetMethodID (class_ref, "getTilePartULY", "()I");
                return JNIEnv.CallIntMethod (Handle, id_getTilePartULY);
            }
        }
        
        static Delegate? cb_getCompImgHeight_II;
#pragma warning disable 0169
        static Delegate GetGetCompImgHeight_IIHandler ()
        {
            if (cb_getCompImgHeight_II is null)
                cb_getCompImgHeight_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_I) n_GetCompImgHeight_II);
            return cb_getCompImgHeight_II;
        }
        
        /// <summary>
        /// Forwards n and rl, in that order, to the managed GetCompImgHeight and sends the int
        /// result back to Java unchanged.
        /// </summary>
        static int n_GetCompImgHeight_II (IntPtr jnienv, IntPtr native__this, int n, int rl)
        {
            global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IInvWTData __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IInvWTData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.GetCompImgHeight (n, rl);
        }
        
#pragma warning restore 0169
        IntPtr id_getCompImgHeight_II;
        /// <summary>
        /// Descriptor (II)I: two int parameters and an int result. The first parameter is named n
        /// here but c in GetCompImgWidth; either way it goes into the first JValue slot.
        /// </summary>
        public unsafe int GetCompImgHeight (int n, int rl)
        {
            if (id_getCompImgHeight_II == IntPtr.Zero)
                id_getCompImgHeight_II = JNIEnv.GetMethodID (class_ref, "getCompImgHeight", "(II)I");
            // Slot order must match the Java signature. Both values are int, so swapping n and rl
            // would still be accepted by JNI and go unnoticed at runtime.
            JValue* __args = stackalloc JValue [2];
            __args [0] = new JValue (n);
            __args [1] = new JValue (rl);
            return JNIEnv.CallIntMethod (Handle, id_getCompImgHeight_II, __args);
        }
        
        static Delegate? cb_getCompImgWidth_II;
#pragma warning disable 0169
        static Delegate GetGetCompImgWidth_IIHandler ()
        {
            if (cb_getCompImgWidth_II is null)
                cb_getCompImgWidth_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_I) n_GetCompImgWidth_II);
            return cb_getCompImgWidth_II;
        }
        
        /// <summary>
        /// Inbound twin of GetCompImgWidth: c and rl arrive as plain ints and are passed through in
        /// the same order.
        /// </summary>
        static int n_GetCompImgWidth_II (IntPtr jnienv, IntPtr native__this, int c, int rl)
        {
            global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IInvWTData __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IInvWTData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.GetCompImgWidth (c, rl);
        }
        
#pragma warning restore 0169
        IntPtr id_getCompImgWidth_II;
        public unsafe int GetCompImgWidth (int c, int rl)
        {
            if (id_getCompImgWidth_II == IntPtr.Zero)
                id_getCompImgWidth_II = JNIEnv.GetMethodID (class_ref, "getCompImgWidth", "(II)I");
            JValue* __args = stackalloc JValue [2];
            __args [0] = new JValue (c);
            __args [1] = new JValue (rl);
            return JNIEnv.CallIntMethod (Handle, id_getCompImgWidth_II, __args);
        }
        
        static Delegate? cb_getCompSubsX_I;
#pragma warning disable 0169
        static Delegate GetGetCompSubsX_IHandler ()
        {
            if (cb_getCompSubsX_I is null)
                cb_getCompSubsX_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_GetCompSubsX_I);
            return cb_getCompSubsX_I;
        }
        
        /// <summary>
        /// Callback with one int: c arrives as a plain int and needs no reference conversion,
        /// unlike the Coord callbacks below.
        /// </summary>
        static int n_GetCompSubsX_I (IntPtr jnienv, IntPtr native__this, int c)
        {
            global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IInvWTData __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IInvWTData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.GetCompSubsX (c);
        }
        
#pragma warning restore 0169
        IntPtr id_getCompSubsX_I;
        /// <summary>
        /// Descriptor (I)I, so the argument buffer holds exactly one JValue, carrying c.
        /// </summary>
        public unsafe int GetCompSubsX (int c)
        {
            if (id_getCompSubsX_I == IntPtr.Zero)
                id_getCompSubsX_I = JNIEnv.GetMethodID (class_ref, "getCompSubsX", "(I)I");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (c);
            return JNIEnv.CallIntMethod (Handle, id_getCompSubsX_I, __args);
        }
        
        static Delegate? cb_getCompSubsY_I;
#pragma warning disable 0169
        static Delegate GetGetCompSubsY_IHandler ()
        {
            if (cb_getCompSubsY_I is null)
                cb_getCompSubsY_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_GetCompSubsY_I);
            return cb_getCompSubsY_I;
        }
        
        /// <summary>
        /// Inbound getter taking one int. It mirrors n_GetCompSubsX_I but calls GetCompSubsY.
        /// </summary>
        static int n_GetCompSubsY_I (IntPtr jnienv, IntPtr native__this, int c)
        {
            global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IInvWTData __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IInvWTData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.GetCompSubsY (c);
        }
        
#pragma warning restore 0169
        IntPtr id_getCompSubsY_I;
        /// <summary>
        /// Resolved under getCompSubsY with (I)I. Its ID field is separate from GetCompSubsX's,
        /// even though the descriptors are the same.
        /// </summary>
        public unsafe int GetCompSubsY (int c)
        {
            if (id_getCompSubsY_I == IntPtr.Zero)
                id_getCompSubsY_I = JNIEnv.GetMethodID (class_ref, "getCompSubsY", "(I)I");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (c);
            return JNIEnv.CallIntMethod (Handle, id_getCompSubsY_I, __args);
        }
        
        static Delegate? cb_getImgHeight_I;
#pragma warning disable 0169
        static Delegate GetGetImgHeight_IHandler ()
        {
            if (cb_getImgHeight_I is null)
                cb_getImgHeight_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_GetImgHeight_I);
            return cb_getImgHeight_I;
        }
        
        /// <summary>
        /// Inbound form of GetImgHeight: rl passes straight through to the managed member.
        /// </summary>
        static int n_GetImgHeight_I (IntPtr jnienv, IntPtr native__this, int rl)
        {
            global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IInvWTData __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IInvWTData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.GetImgHeight (rl);
        }
        
#pragma warning restore 0169
        IntPtr id_getImgHeight_I;
        public unsafe int GetImgHeight (int rl)
        {
            if (id_getImgHeight_I == IntPtr.Zero)
                id_getImgHeight_I = JNIEnv.GetMethodID (class_ref, "getImgHeight", "(I)I");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (rl);
            return JNIEnv.CallIntMethod (Handle, id_getImgHeight_I, __args);
        }
        
        static Delegate? cb_getImgULX_I;
#pragma warning disable 0169
        static Delegate GetGetImgULX_IHandler ()
        {
            if (cb_getImgULX_I is null)
                cb_getImgULX_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_GetImgULX_I);
            return cb_getImgULX_I;
        }
        
        static int n_GetImgULX_I (IntPtr jnienv, IntPtr native__this, int rl)
        {
            global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IInvWTData __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IInvWTData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.GetImgULX (rl);
        }
        
#pragma warning restore 0169
        IntPtr id_getImgULX_I;
        public unsafe int GetImgULX (int rl)
        {
            if (id_getImgULX_I == IntPtr.Zero)
                id_getImgULX_I = JNIEnv.GetMethodID (class_ref, "getImgULX", "(I)I");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (rl);
            return JNIEnv.CallIntMethod (Handle, id_getImgULX_I, __args);
        }
        
        static Delegate? cb_getImgULY_I;
#pragma warning disable 0169
        static Delegate GetGetImgULY_IHandler ()
        {
            if (cb_getImgULY_I is null)
                cb_getImgULY_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_GetImgULY_I);
            return cb_getImgULY_I;
        }
        
        static int n_GetImgULY_I (IntPtr jnienv, IntPtr native__this, int rl)
        {
            global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IInvWTData __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IInvWTData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.GetImgULY (rl);
        }
        
#pragma warning restore 0169
        IntPtr id_getImgULY_I;
        /// <summary>
        /// Uses getImgULY with rl in the only slot. The ID is cached on first use like the rest.
        /// </summary>
        public unsafe int GetImgULY (int rl)
        {
            if (id_getImgULY_I == IntPtr.Zero)
                id_getImgULY_I = JNIEnv.GetMethodID (class_ref, "getImgULY", "(I)I");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (rl);
            return JNIEnv.CallIntMethod (Handle, id_getImgULY_I, __args);
        }
        
        static Delegate? cb_getImgWidth_I;
#pragma warning disable 0169
        static Delegate GetGetImgWidth_IHandler ()
        {
            if (cb_getImgWidth_I is null)
                cb_getImgWidth_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_GetImgWidth_I);
            return cb_getImgWidth_I;
        }
        
        static int n_GetImgWidth_I (IntPtr jnienv, IntPtr native__this, int rl)
        {
            global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IInvWTData __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IInvWTData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.GetImgWidth (rl);
        }
        
#pragma warning restore 0169
        IntPtr id_getImgWidth_I;
        /// <summary>
        /// Last of the rl-only image getters. Each call crosses into Java with no managed caching
        /// of the result.
        /// </summary>
        public unsafe int GetImgWidth (int rl)
        {
            if (id_getImgWidth_I == IntPtr.Zero)
                id_getImgWidth_I = JNIEnv.GetMethodID (class_ref, "getImgWidth", "(I)I");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (rl);
            return JNIEnv.CallIntMethod (Handle, id_getImgWidth_I, __args);
        }
        
        /// <summary>
        /// Delegate cache for the getNumTiles callback that takes a Coord. The long name carries
        /// the Java parameter type so it does not clash with cb_getNumTiles.
        /// </summary>
        static Delegate? cb_getNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_;
#pragma warning disable 0169
        static Delegate GetGetNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_Handler ()
        {
            if (cb_getNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_ is null)
                cb_getNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_);
            return cb_getNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_;
        }
        
        /// <summary>
        /// Both the this pointer and native_co belong to the Java caller, which is why
        /// DoNotTransfer is used for both. co is declared nullable and is passed on as is to
        /// GetNumTiles.
        /// </summary>
        static IntPtr n_GetNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_ (IntPtr jnienv, IntPtr native__this, IntPtr native_co)
        {
            global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IInvWTData __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IInvWTData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord? co = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord> (native_co, JniHandleOwnership.DoNotTransfer);
            // The Coord returned by the managed side becomes a new local reference handed back to
            // Java.
            return JNIEnv.ToLocalJniHandle (__this.GetNumTiles (co));
        }
        
#pragma warning restore 0169
        IntPtr id_getNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_;
        /// <summary>
        /// Outbound Coord overload. Wrapping co in a JValue passes its JNI handle as the single
        /// object argument.
        /// </summary>
        public unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord? GetNumTiles (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord? co)
        {
            if (id_getNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_ == IntPtr.Zero)
                id_getNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_ = JNIEnv.GetMethodID (class_ref, "getNumTiles", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/Coord;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/Coord;");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (co);
            // Unlike GetSynSubbandTree, no ! is applied here, so the result keeps its nullable
            // Coord? type for the caller.
            return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord> (JNIEnv.CallObjectMethod (Handle, id_getNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_, __args), JniHandleOwnership.TransferLocalRef);
        }
        
        static Delegate? cb_getResULX_II;
#pragma warning disable 0169
        static Delegate GetGetResULX_IIHandler ()
        {
            if (cb_getResULX_II is null)
                cb_getResULX_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_I) n_GetResULX_II);
            return cb_getResULX_II;
        }
        
        /// <summary>
        /// Forwards c and rl to the managed GetResULX and returns its int result to Java.
        /// </summary>
        static int n_GetResULX_II (IntPtr jnienv, IntPtr native__this, int c, int rl)
        {
            global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IInvWTData __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IInvWTData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.GetResULX (c, rl);
        }
        
#pragma warning restore 0169
        IntPtr id_getResULX_II;
        public unsafe int GetResULX (int c, int rl)
        {
            if (id_getResULX_II == IntPtr.Zero)
                id_getResULX_II = JNIEnv.GetMethodID (class_ref, "getResULX", "(II)I");
            JValue* __args = stackalloc JValue [2];
            __args [0] = new JValue (c);
            __args [1] = new JValue (rl);
            return JNIEnv.CallIntMethod (Handle, id_getResULX_II, __args);
        }
        
        static Delegate? cb_getResULY_II;
#pragma warning disable 0169
        static Delegate GetGetResULY_IIHandler ()
        {
            if (cb_getResULY_II is null)
                cb_getResULY_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_I) n_GetResULY_II);
            return cb_getResULY_II;
        }
        
        /// <summary>
        /// Inbound twin of GetResULY. The parameter order c, rl is kept end to end.
        /// </summary>
        static int n_GetResULY_II (IntPtr jnienv, IntPtr native__this, int c, int rl)
        {
            global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IInvWTData __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IInvWTData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.GetResULY (c, rl);
        }
        
#pragma warning restore 0169
        IntPtr id_getResULY_II;
        /// <summary>
        /// Uses getResULY with the same two-int layout. Its method ID is cached in its own field.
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
        
        static Delegate? cb_getTile_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_;
#pragma warning disable 0169
        static Delegate GetGetTile_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_Handler ()
        {
            if (cb_getTile_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_ is null)
                cb_getTile_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetTile_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_);
            return cb_getTile_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_;
        }
        
        /// <summary>
        /// Same ownership rules as the Coord getNumTiles callback: neither incoming reference is
        /// taken over, and the result goes back to Java as a new local reference.
        /// </summary>
        static IntPtr n_GetTile_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_ (IntPtr jnienv, IntPtr native__this, IntPtr native_co)
        {
            global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IInvWTData __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IInvWTData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord? co = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord> (native_co, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.GetTile (co));
        }
        
#pragma warning restore 0169
        IntPtr id_getTile_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_;
        /// <summary>
        /// Same Coord-in, Coord-out shape as the GetNumTiles overload, but bound to the Java method
        /// getTile. The two share no ID field.
        /// </summary>
        public unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord? GetTile (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord? co)
        {
            if (id_getTile_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_ == IntPtr.Zero)
                id_getTile_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_ = JNIEnv.GetMethodID (class_ref, "getTile", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/Coord;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/Coord;");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (co);
            // Ownership of the local reference that CallObjectMethod returns passes to the Coord
            // wrapper, so nothing here deletes it.
            return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord> (JNIEnv.CallObjectMethod (Handle, id_getTile_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_, __args), JniHandleOwnership.TransferLocalRef);
        }
        
        static Delegate? cb_getTileCompHeight_III;
#pragma warning disable 0169
        static Delegate GetGetTileCompHeight_IIIHandler ()
        {
            if (cb_getTileCompHeight_III is null)
                cb_getTileCompHeight_III = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIII_I) n_GetTileCompHeight_III);
            return cb_getTileCompHeight_III;
        }
        
        /// <summary>
        /// Callback with three ints. t, c and rl are forwarded in the order Java supplied them.
        /// </summary>
        static int n_GetTileCompHeight_III (IntPtr jnienv, IntPtr native__this, int t, int c, int rl)
        {
            global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IInvWTData __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IInvWTData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.GetTileCompHeight (t, c, rl);
        }
        
#pragma warning restore 0169
        IntPtr id_getTileCompHeight_III;
        /// <summary>
        /// Descriptor (III)I: three int parameters and an int result. For example, (t, c, rl) = (0,
        /// 1, 2) puts 0, 1 and 2 into slots 0, 1 and 2.
        /// </summary>
        public unsafe int GetTileCompHeight (int t, int c, int rl)
        {
            if (id_getTileCompHeight_III == IntPtr.Zero)
                id_getTileCompHeight_III = JNIEnv.GetMethodID (class_ref, "getTileCompHeight", "(III)I");
            // Three stack slots are sized to the descriptor. Using fewer would make JNI read past
            // the buffer for the missing arguments.
            JValue* __args = stackalloc JValue [3];
            __args [0] = new JValue (t);
            __args [1] = new JValue (c);
            __args [2] = new JValue (rl);
            return JNIEnv.CallIntMethod (Handle, id_getTileCompHeight_III, __args);
        }
        
        static Delegate? cb_getTileCompWidth_III;
#pragma warning disable 0169
        static Delegate GetGetTileCompWidth_IIIHandler ()
        {
            if (cb_getTileCompWidth_III is null)
                cb_getTileCompWidth_III = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIII_I) n_GetTileCompWidth_III);
            return cb_getTileCompWidth_III;
        }
        
        /// <summary>
        /// Width counterpart of n_GetTileCompHeight_III, with the same three ints passed through
        /// unchanged.
        /// </summary>
        static int n_GetTileCompWidth_III (IntPtr jnienv, IntPtr native__this, int t, int c, int rl)
        {
            global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IInvWTData __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IInvWTData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.GetTileCompWidth (t, c, rl);
        }
        
#pragma warning restore 0169
        IntPtr id_getTileCompWidth_III;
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
        
        static Delegate? cb_getTileHeight_I;
#pragma warning disable 0169
        static Delegate GetGetTileHeight_IHandler ()
        {
            if (cb_getTileHeight_I is null)
                cb_getTileHeight_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_GetTileHeight_I);
            return cb_getTileHeight_I;
        }
        
        /// <summary>
        /// Inbound getter taking rl only, forwarded to the managed GetTileHeight.
        /// </summary>
        static int n_GetTileHeight_I (IntPtr jnienv, IntPtr native__this, int rl)
        {
            global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IInvWTData __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IInvWTData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.GetTileHeight (rl);
        }
        
#pragma warning restore 0169
        IntPtr id_getTileHeight_I;
        public unsafe int GetTileHeight (int rl)
        {
            if (id_getTileHeight_I == IntPtr.Zero)
                id_getTileHeight_I = JNIEnv.GetMethodID (class_ref, "getTileHeight", "(I)I");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (rl);
            return JNIEnv.CallIntMethod (Handle, id_getTileHeight_I, __args);
        }
        
        static Delegate? cb_getTileWidth_I;
#pragma warning disable 0169
        static Delegate GetGetTileWidth_IHandler ()
        {
            if (cb_getTileWidth_I is null)
                cb_getTileWidth_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_GetTileWidth_I);
            return cb_getTileWidth_I;
        }
        
        /// <summary>
        /// Inbound getter for the tile width, mirroring n_GetTileHeight_I.
        /// </summary>
        static int n_GetTileWidth_I (IntPtr jnienv, IntPtr native__this, int rl)
        {
            global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IInvWTData __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IInvWTData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.GetTileWidth (rl);
        }
        
#pragma warning restore 0169
        IntPtr id_getTileWidth_I;
        /// <summary>
        /// Same shape as GetTileHeight, resolved under getTileWidth with its own cached ID.
        /// </summary>
        public unsafe int GetTileWidth (int rl)
        {
            if (id_getTileWidth_I == IntPtr.Zero)
                id_getTileWidth_I = JNIEnv.GetMethodID (class_ref, "getTileWidth", "(I)I");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (rl);
            return JNIEnv.CallIntMethod (Handle, id_getTileWidth_I, __args);
        }
        
        static Delegate? cb_nextTile;
#pragma warning disable 0169
        static Delegate GetNextTileHandler ()
        {
            if (cb_nextTile is null)
                cb_nextTile = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_NextTile);
            return cb_nextTile;
        }
        
        /// <summary>
        /// Void callback: nothing goes back to Java. Any effect comes from the managed NextTile on
        /// the resolved peer.
        /// </summary>
        static void n_NextTile (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IInvWTData __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IInvWTData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.NextTile ();
        }
        
#pragma warning restore 0169
        IntPtr id_nextTile;
        /// <summary>
        /// Descriptor ()V: no arguments and no result, so CallVoidMethod is used without an
        /// argument buffer.
        /// </summary>
        public void NextTile ()
        {
            if (id_nextTile == IntPtr.Zero)
                id_nextTile = JNIEnv.GetMethodID (class_ref, "nextTile", "()V");
            JNIEnv.CallVoidMethod (Handle, id_nextTile);
        }
        
        static Delegate? cb_setTile_II;
#pragma warning disable 0169
        static Delegate GetSetTile_IIHandler ()
        {
            if (cb_setTile_II is null)
                cb_setTile_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_V) n_SetTile_II);
            return cb_setTile_II;
        }
        
        /// <summary>
        /// Inbound form of SetTile. x and y are passed on in that order, and nothing is returned.
        /// </summary>
        static void n_SetTile_II (IntPtr jnienv, IntPtr native__this, int x, int y)
        {
            global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IInvWTData __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IInvWTData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.SetTile (x, y);
        }
        
#pragma warning restore 0169
        IntPtr id_setTile_II;
        /// <summary>
        /// Descriptor (II)V. x goes into slot 0 and y into slot 1. Both are int, so JNI cannot
        /// detect if they are swapped.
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
        /// Global reference to the wrapped object's concrete Java class. It is created in the
        /// constructor, used by every GetMethodID lookup above, and released in Dispose.
        /// </summary>
        private IntPtr class_ref;
        /// <summary>
        /// One static table for the type, built from the Java interface name and this invoker type.
        /// It feeds java_class_ref, JniPeerMembers and ThresholdType.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/synthesis/InvWTData", typeof (IInvWTDataInvoker));
    }
}
