/*
 * Binds a Java class to .NET through JNI, so managed code can drive the Java object and Java can
 * call back into managed subclasses. For each Java method there is a public member that forwards
 * the call, a static callback that Java invokes when a managed subclass overrides it, and a
 * handler that builds and caches the callback's delegate. Every forwarding member finds its Java
 * method through the shared _members table with a "name.descriptor" key and passes its arguments
 * in a stack buffer. Returned Java references become managed wrappers that take ownership of the
 * local reference. Construction turns the managed arrays into Java arrays, creates the Java
 * instance, then copies the arrays back and frees them.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image;
namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image']/class[@name='ImgDataJoiner']"
    [global::Android.Runtime.Register("com/melnodex/onboarding/nfc/lib/jj2000/j2k/image/ImgDataJoiner", DoNotGenerateAcw = true)]
    public class ImgDataJoiner : global::Java.Lang.Object, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IBlkImgDataSrc, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IImgData
    {
        /// <summary>
        /// Holds the callback delegate for getImgHeight. It stays null until the handler is first
        /// asked for it and is reused after that. It is static, so one delegate serves every
        /// instance; the instance is recovered on each call from native__this. Each cb_ field below
        /// follows the same rule for its own Java method.
        /// </summary>
        static Delegate? cb_getImgHeight;

    #pragma warning disable 1591

        /// <summary>
        /// Handler named by the third argument of the Register attribute on the ImgHeight getter.
        /// The runtime finds it by that exact string, so renaming it without changing the attribute
        /// cuts the path from Java into a managed override.
        /// </summary>
        static Delegate GetGetImgHeightHandler ()
        {
            // Only the first request builds the delegate. JNINativeWrapper.CreateDelegate wraps
            // n_GetImgHeight so the delegate can be given to native code, and later requests get
            // the stored object instead of a new wrapper.
            if (cb_getImgHeight == null)
                cb_getImgHeight = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetImgHeight));
            return cb_getImgHeight;
        }

        /// <summary>
        /// Callback that Java reaches when getImgHeight is overridden in a managed subclass. jnienv
        /// and native__this are raw JNI values owned by the calling thread and frame.
        /// </summary>
        static int n_GetImgHeight (IntPtr jnienv, IntPtr native__this)
        {
            // DoNotTransfer because the receiver handle belongs to the Java caller and must not be
            // freed here. The ! only tells the compiler the result is non-null; nothing checks it
            // at run time.
            var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.ImgDataJoiner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Reads through the virtual property, so a subclass override decides the int that goes
            // back to Java.
            return __this.ImgHeight;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image']/class[@name='ImgDataJoiner']/method[@name='getImgHeight' and count(parameter)=0]"
        public virtual unsafe int ImgHeight
        {
            // Ties the getter to Java getImgHeight with descriptor ()I, meaning no arguments and
            // an int result, and names the handler that supplies the callback.
            [Register("getImgHeight", "()I", "GetGetImgHeightHandler")]
            get
            {
                // Key that _members uses to find and cache the Java method ID. It must match the
                // Java name and descriptor exactly, or the lookup fails when the property is first
                // read.
                const string __id = "getImgHeight.()I";
                // Passes null for the argument buffer because the method takes none. The Java int
                // comes back unchanged. For an instance of a managed subclass, Java.Interop uses
                // ThresholdType to call non-virtually, so a base call from an override reaches the
                // Java code instead of looping back through n_GetImgHeight.
                return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
            }
        }

        /// <summary>
        /// Per-method cache like cb_getImgHeight, filled on first use by GetGetImgULXHandler.
        /// </summary>
        static Delegate? cb_getImgULX;

        static Delegate GetGetImgULXHandler ()
        {
            // Builds the delegate only once. Two different Java methods never share a delegate,
            // because each wraps its own n_ callback.
            if (cb_getImgULX == null)
                cb_getImgULX = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetImgULX));
            return cb_getImgULX;
        }

        static int n_GetImgULX (IntPtr jnienv, IntPtr native__this)
        {
            // Receiver lookup without ownership transfer, as in every callback in this class.
            var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.ImgDataJoiner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Goes through the virtual ImgULX, so an override's value is what Java sees.
            return __this.ImgULX;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image']/class[@name='ImgDataJoiner']/method[@name='getImgULX' and count(parameter)=0]"
        public virtual unsafe int ImgULX
        {
            // Descriptor ()I: no arguments and an int result. The handler name must match
            // GetGetImgULXHandler exactly.
            [Register("getImgULX", "()I", "GetGetImgULXHandler")]
            get
            {
                const string __id = "getImgULX.()I";
                // Forwards to the Java getter on this object's handle. There is no managed cache,
                // so every read is a fresh JNI call.
                return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
            }
        }

        /// <summary>
        /// Delegate cache for the getImgULY callback, null until GetGetImgULYHandler first runs.
        /// </summary>
        static Delegate? cb_getImgULY;

        static Delegate GetGetImgULYHandler ()
        {
            // Builds the delegate lazily, in the same way as the other handlers.
            if (cb_getImgULY == null)
                cb_getImgULY = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetImgULY));
            return cb_getImgULY;
        }

        static int n_GetImgULY (IntPtr jnienv, IntPtr native__this)
        {
            // Wraps the borrowed receiver handle without taking ownership of it.
            var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.ImgDataJoiner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Virtual dispatch lets a managed override answer the Java call.
            return __this.ImgULY;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image']/class[@name='ImgDataJoiner']/method[@name='getImgULY' and count(parameter)=0]"
        public virtual unsafe int ImgULY
        {
            [Register("getImgULY", "()I", "GetGetImgULYHandler")]
            get
            {
                // The key's descriptor part "()I" has to agree with the Register attribute above,
                // since both name the same Java method.
                const string __id = "getImgULY.()I";
                // Calls Java with no arguments and returns its int as is.
                return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
            }
        }

        /// <summary>
        /// Callback delegate cache for getImgWidth.
        /// </summary>
        static Delegate? cb_getImgWidth;

        static Delegate GetGetImgWidthHandler ()
        {
            // Creates and stores the delegate on the first request only.
            if (cb_getImgWidth == null)
                cb_getImgWidth = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetImgWidth));
            return cb_getImgWidth;
        }

        static int n_GetImgWidth (IntPtr jnienv, IntPtr native__this)
        {
            // Finds or creates the managed peer for the Java receiver, leaving the JNI reference
            // owned by the caller.
            var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.ImgDataJoiner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Returns the possibly overridden ImgWidth to Java.
            return __this.ImgWidth;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image']/class[@name='ImgDataJoiner']/method[@name='getImgWidth' and count(parameter)=0]"
        public virtual unsafe int ImgWidth
        {
            [Register("getImgWidth", "()I", "GetGetImgWidthHandler")]
            get
            {
                // Lookup key combining the Java name and the JNI descriptor.
                const string __id = "getImgWidth.()I";
                // The result is whatever the Java getWidth-style method returns; it is not checked
                // or cached here.
                return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
            }
        }

        /// <summary>
        /// Delegate cache for the getNomTileHeight callback.
        /// </summary>
        static Delegate? cb_getNomTileHeight;

        static Delegate GetGetNomTileHeightHandler ()
        {
            // Wraps n_GetNomTileHeight once and keeps the wrapper.
            if (cb_getNomTileHeight == null)
                cb_getNomTileHeight = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetNomTileHeight));
            return cb_getNomTileHeight;
        }

        static int n_GetNomTileHeight (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.ImgDataJoiner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Hands the override's value back across JNI as a plain int.
            return __this.NomTileHeight;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image']/class[@name='ImgDataJoiner']/method[@name='getNomTileHeight' and count(parameter)=0]"
        public virtual unsafe int NomTileHeight
        {
            [Register("getNomTileHeight", "()I", "GetGetNomTileHeightHandler")]
            get
            {
                // ID key for getNomTileHeight with no arguments and an int result.
                const string __id = "getNomTileHeight.()I";
                // Plain forward to Java; the property has no setter, so managed code can only read
                // this value.
                return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
            }
        }

        /// <summary>
        /// Delegate cache for the getNomTileWidth callback.
        /// </summary>
        static Delegate? cb_getNomTileWidth;

        static Delegate GetGetNomTileWidthHandler ()
        {
            if (cb_getNomTileWidth == null)
                cb_getNomTileWidth = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetNomTileWidth));
            // Returns the cached delegate, which is built by the check above on the first call.
            return cb_getNomTileWidth;
        }

        static int n_GetNomTileWidth (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.ImgDataJoiner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Reaches the override of NomTileWidth, if a subclass has one.
            return __this.NomTileWidth;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image']/class[@name='ImgDataJoiner']/method[@name='getNomTileWidth' and count(parameter)=0]"
        public virtual unsafe int NomTileWidth
        {
            [Register("getNomTileWidth", "()I", "GetGetNomTileWidthHandler")]
            get
            {
                const string __id = "getNomTileWidth.()I";
                // Forwards to Java getNomTileWidth with no arguments.
                return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
            }
        }

        /// <summary>
        /// Delegate cache for the getNumComps callback.
        /// </summary>
        static Delegate? cb_getNumComps;

        static Delegate GetGetNumCompsHandler ()
        {
            // Lazy one-time wrapping of n_GetNumComps.
            if (cb_getNumComps == null)
                cb_getNumComps = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetNumComps));
            return cb_getNumComps;
        }

        static int n_GetNumComps (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.ImgDataJoiner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Returns NumComps through virtual dispatch.
            return __this.NumComps;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image']/class[@name='ImgDataJoiner']/method[@name='getNumComps' and count(parameter)=0]"
        public virtual unsafe int NumComps
        {
            [Register("getNumComps", "()I", "GetGetNumCompsHandler")]
            get
            {
                // This key has no parameter part, so it finds only the parameterless getNumComps.
                const string __id = "getNumComps.()I";
                // The returned count is the usual upper bound for the component index c taken by
                // the per-component methods below; those methods pass c to Java without a managed
                // range check.
                return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
            }
        }

        /// <summary>
        /// Delegate cache for the parameterless getNumTiles callback, kept apart from the Coord
        /// overload's cache further down.
        /// </summary>
        static Delegate? cb_getNumTiles;

        static Delegate GetGetNumTilesHandler ()
        {
            // Wraps n_GetNumTiles; the Coord overload wraps its own callback.
            if (cb_getNumTiles == null)
                cb_getNumTiles = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetNumTiles));
            return cb_getNumTiles;
        }

        static int n_GetNumTiles (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.ImgDataJoiner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Returns the int tile count from the managed NumTiles property.
            return __this.NumTiles;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image']/class[@name='ImgDataJoiner']/method[@name='getNumTiles' and count(parameter)=0]"
        public virtual unsafe int NumTiles
        {
            [Register("getNumTiles", "()I", "GetGetNumTilesHandler")]
            get
            {
                // The descriptor part of the key makes this a different method ID from
                // "getNumTiles.(L…Coord;)L…Coord;", even though the Java name is the same.
                const string __id = "getNumTiles.()I";
                // Returns the Java int count with no conversion.
                return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
            }
        }

        /// <summary>
        /// Delegate cache for the getTileHeight callback.
        /// </summary>
        static Delegate? cb_getTileHeight;

        static Delegate GetGetTileHeightHandler ()
        {
            // Builds the delegate for n_GetTileHeight on first use.
            if (cb_getTileHeight == null)
                cb_getTileHeight = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetTileHeight));
            return cb_getTileHeight;
        }

        static int n_GetTileHeight (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.ImgDataJoiner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Forwards the Java call to the managed TileHeight.
            return __this.TileHeight;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image']/class[@name='ImgDataJoiner']/method[@name='getTileHeight' and count(parameter)=0]"
        public virtual unsafe int TileHeight
        {
            [Register("getTileHeight", "()I", "GetGetTileHeightHandler")]
            get
            {
                // Key for getTileHeight with descriptor ()I.
                const string __id = "getTileHeight.()I";
                // Each read queries Java again, so the value follows whatever state the Java
                // object is in at that moment.
                return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
            }
        }

        /// <summary>
        /// Delegate cache for the getTileIdx callback.
        /// </summary>
        static Delegate? cb_getTileIdx;

        static Delegate GetGetTileIdxHandler ()
        {
            // Lazily wraps n_GetTileIdx.
            if (cb_getTileIdx == null)
                cb_getTileIdx = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetTileIdx));
            return cb_getTileIdx;
        }

        static int n_GetTileIdx (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.ImgDataJoiner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Returns the managed TileIdx to Java.
            return __this.TileIdx;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image']/class[@name='ImgDataJoiner']/method[@name='getTileIdx' and count(parameter)=0]"
        public virtual unsafe int TileIdx
        {
            [Register("getTileIdx", "()I", "GetGetTileIdxHandler")]
            get
            {
                // Key for getTileIdx; it takes no arguments.
                const string __id = "getTileIdx.()I";
                // Reads Java's current value. After SetTile or NextTile, a new read is needed to
                // see any change, because nothing is cached here.
                return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
            }
        }

        /// <summary>
        /// Delegate cache for the getTilePartULX callback.
        /// </summary>
        static Delegate? cb_getTilePartULX;

        static Delegate GetGetTilePartULXHandler ()
        {
            // Creates the delegate the first time the handler is requested.
            if (cb_getTilePartULX == null)
                cb_getTilePartULX = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetTilePartULX));
            return cb_getTilePartULX;
        }

        static int n_GetTilePartULX (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.ImgDataJoiner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Returns TilePartULX through virtual dispatch.
            return __this.TilePartULX;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image']/class[@name='ImgDataJoiner']/method[@name='getTilePartULX' and count(parameter)=0]"
        public virtual unsafe int TilePartULX
        {
            [Register("getTilePartULX", "()I", "GetGetTilePartULXHandler")]
            get
            {
                const string __id = "getTilePartULX.()I";
                // Plain int forward to Java getTilePartULX.
                return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
            }
        }

        /// <summary>
        /// Delegate cache for the getTilePartULY callback.
        /// </summary>
        static Delegate? cb_getTilePartULY;

        static Delegate GetGetTilePartULYHandler ()
        {
            // One-time creation of the n_GetTilePartULY wrapper.
            if (cb_getTilePartULY == null)
                cb_getTilePartULY = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetTilePartULY));
            return cb_getTilePartULY;
        }

        static int n_GetTilePartULY (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.ImgDataJoiner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Returns TilePartULY through virtual dispatch.
            return __this.TilePartULY;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image']/class[@name='ImgDataJoiner']/method[@name='getTilePartULY' and count(parameter)=0]"
        public virtual unsafe int TilePartULY
        {
            [Register("getTilePartULY", "()I", "GetGetTilePartULYHandler")]
            get
            {
                const string __id = "getTilePartULY.()I";
                // Plain int forward to Java getTilePartULY.
                return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
            }
        }

        /// <summary>
        /// Delegate cache for the getTileWidth callback.
        /// </summary>
        static Delegate? cb_getTileWidth;

        static Delegate GetGetTileWidthHandler ()
        {
            // Builds the n_GetTileWidth wrapper once.
            if (cb_getTileWidth == null)
                cb_getTileWidth = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetTileWidth));
            return cb_getTileWidth;
        }

        static int n_GetTileWidth (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.ImgDataJoiner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Returns TileWidth through virtual dispatch.
            return __this.TileWidth;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image']/class[@name='ImgDataJoiner']/method[@name='getTileWidth' and count(parameter)=0]"
        public virtual unsafe int TileWidth
        {
            [Register("getTileWidth", "()I", "GetGetTileWidthHandler")]
            get
            {
                const string __id = "getTileWidth.()I";
                // Plain int forward to Java getTileWidth.
                return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
            }
        }

        /// <summary>
        /// Delegate cache for the getCompData callback, which takes a DataBlk and an int and
        /// returns a DataBlk.
        /// </summary>
        static Delegate? cb_getCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_I;

        static Delegate GetGetCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_IHandler ()
        {
            // Wraps n_GetCompData…; its delegate type carries the extra object and int parameters,
            // unlike the int-only getters above.
            if (cb_getCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_I == null)
                cb_getCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLI_L (n_GetCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_I));
            return cb_getCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_I;
        }

        /// <summary>
        /// Java passes the block as a raw reference native_blk and the component index c as a plain
        /// int.
        /// </summary>
        static IntPtr n_GetCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_I (IntPtr jnienv, IntPtr native__this, IntPtr native_blk, int c)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.ImgDataJoiner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Wraps the incoming block without taking its reference. A null Java block gives a
            // null managed blk, which is passed on as is.
            var blk = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk> (native_blk, JniHandleOwnership.DoNotTransfer);
            // ToLocalJniHandle gives Java a new local reference to the returned block, so the
            // managed wrapper keeps its own reference and Java owns the one it receives.
            IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetCompData (blk, c));
            return __ret;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image']/class[@name='ImgDataJoiner']/method[@name='getCompData' and count(parameter)=2 and parameter[1][@type='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image.DataBlk'] and parameter[2][@type='int']]"
        [Register("getCompData", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;I)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;", "GetGetCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_IHandler")]
        public virtual unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk? GetCompData(global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk? blk, int c)
        {
            // Descriptor (L…DataBlk;I)L…DataBlk;: one DataBlk and one int in, one DataBlk out. The
            // argument buffer below must follow this order.
            const string __id = "getCompData.(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;I)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;";
            try {
                // Stack buffer with exactly two slots, one for each Java parameter, freed when the
                // method returns.
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                // A null blk is sent as a zero handle, which is Java null. Otherwise the wrapper's
                // handle is passed without copying the block.
                __args [0] = new JniArgumentValue ((blk == null) ? IntPtr.Zero : ((global::Java.Lang.Object) blk).Handle);
                __args [1] = new JniArgumentValue (c);
                // __rm holds a local reference to the block Java returned.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                // TransferLocalRef hands that local reference to the wrapper, so it is released
                // with the wrapper and not here. The result may be the same Java object as blk or
                // a different one, as Java decides.
                return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Keeps blk reachable until the Java call has finished. Without it the wrapper
                // could be collected mid-call and its handle released while Java still uses it.
                GC.KeepAlive (blk);
            }
        }

        /// <summary>
        /// Delegate cache for the getCompImgHeight callback.
        /// </summary>
        static Delegate? cb_getCompImgHeight_I;

        static Delegate GetGetCompImgHeight_IHandler ()
        {
            // Wraps n_GetCompImgHeight_I once; its delegate type adds one int parameter.
            if (cb_getCompImgHeight_I == null)
                cb_getCompImgHeight_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_I (n_GetCompImgHeight_I));
            return cb_getCompImgHeight_I;
        }

        /// <summary>
        /// The int parameter is named n here, but it fills the same single int slot that c fills in
        /// the other per-component methods.
        /// </summary>
        static int n_GetCompImgHeight_I (IntPtr jnienv, IntPtr native__this, int n)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.ImgDataJoiner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Passes n to the managed override unchanged.
            return __this.GetCompImgHeight (n);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image']/class[@name='ImgDataJoiner']/method[@name='getCompImgHeight' and count(parameter)=1 and parameter[1][@type='int']]"
        [Register("getCompImgHeight", "(I)I", "GetGetCompImgHeight_IHandler")]
        public virtual unsafe int GetCompImgHeight(int n)
        {
            // Descriptor (I)I: one int in, int out.
            const string __id = "getCompImgHeight.(I)I";
            // One-slot stack buffer for the single int argument.
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (n);
            // Sends n to Java with no range check on the managed side.
            return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
        }

        /// <summary>
        /// Delegate cache for the getCompImgWidth callback.
        /// </summary>
        static Delegate? cb_getCompImgWidth_I;

        static Delegate GetGetCompImgWidth_IHandler ()
        {
            // Lazily wraps n_GetCompImgWidth_I.
            if (cb_getCompImgWidth_I == null)
                cb_getCompImgWidth_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_I (n_GetCompImgWidth_I));
            return cb_getCompImgWidth_I;
        }

        static int n_GetCompImgWidth_I (IntPtr jnienv, IntPtr native__this, int c)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.ImgDataJoiner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Forwards the component index to the managed override.
            return __this.GetCompImgWidth (c);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image']/class[@name='ImgDataJoiner']/method[@name='getCompImgWidth' and count(parameter)=1 and parameter[1][@type='int']]"
        [Register("getCompImgWidth", "(I)I", "GetGetCompImgWidth_IHandler")]
        public virtual unsafe int GetCompImgWidth(int c)
        {
            // Key for getCompImgWidth taking one int.
            const string __id = "getCompImgWidth.(I)I";
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (c);
            // Java receives c exactly as given.
            return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
        }

        /// <summary>
        /// Delegate cache for the getCompSubsX callback.
        /// </summary>
        static Delegate? cb_getCompSubsX_I;

        static Delegate GetGetCompSubsX_IHandler ()
        {
            // Builds the n_GetCompSubsX_I wrapper once.
            if (cb_getCompSubsX_I == null)
                cb_getCompSubsX_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_I (n_GetCompSubsX_I));
            return cb_getCompSubsX_I;
        }

        static int n_GetCompSubsX_I (IntPtr jnienv, IntPtr native__this, int c)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.ImgDataJoiner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Returns the override's value for component c.
            return __this.GetCompSubsX (c);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image']/class[@name='ImgDataJoiner']/method[@name='getCompSubsX' and count(parameter)=1 and parameter[1][@type='int']]"
        [Register("getCompSubsX", "(I)I", "GetGetCompSubsX_IHandler")]
        public virtual unsafe int GetCompSubsX(int c)
        {
            const string __id = "getCompSubsX.(I)I";
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (c);
            // Forwards c to Java getCompSubsX and returns its int.
            return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
        }

        /// <summary>
        /// Delegate cache for the getCompSubsY callback.
        /// </summary>
        static Delegate? cb_getCompSubsY_I;

        static Delegate GetGetCompSubsY_IHandler ()
        {
            // Builds the n_GetCompSubsY_I wrapper once.
            if (cb_getCompSubsY_I == null)
                cb_getCompSubsY_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_I (n_GetCompSubsY_I));
            return cb_getCompSubsY_I;
        }

        static int n_GetCompSubsY_I (IntPtr jnienv, IntPtr native__this, int c)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.ImgDataJoiner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Returns the override's value for component c.
            return __this.GetCompSubsY (c);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image']/class[@name='ImgDataJoiner']/method[@name='getCompSubsY' and count(parameter)=1 and parameter[1][@type='int']]"
        [Register("getCompSubsY", "(I)I", "GetGetCompSubsY_IHandler")]
        public virtual unsafe int GetCompSubsY(int c)
        {
            const string __id = "getCompSubsY.(I)I";
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (c);
            // Forwards c to Java getCompSubsY and returns its int.
            return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
        }

        /// <summary>
        /// Delegate cache for the getCompULX callback.
        /// </summary>
        static Delegate? cb_getCompULX_I;

        static Delegate GetGetCompULX_IHandler ()
        {
            if (cb_getCompULX_I == null)
                cb_getCompULX_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_I (n_GetCompULX_I));
            return cb_getCompULX_I;
        }

        static int n_GetCompULX_I (IntPtr jnienv, IntPtr native__this, int c)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.ImgDataJoiner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Passes the component index to the managed GetCompULX.
            return __this.GetCompULX (c);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image']/class[@name='ImgDataJoiner']/method[@name='getCompULX' and count(parameter)=1 and parameter[1][@type='int']]"
        [Register("getCompULX", "(I)I", "GetGetCompULX_IHandler")]
        public virtual unsafe int GetCompULX(int c)
        {
            const string __id = "getCompULX.(I)I";
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (c);
            // Java getCompULX result for component c, unchanged.
            return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
        }

        /// <summary>
        /// Delegate cache for the getCompULY callback.
        /// </summary>
        static Delegate? cb_getCompULY_I;

        static Delegate GetGetCompULY_IHandler ()
        {
            if (cb_getCompULY_I == null)
                cb_getCompULY_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_I (n_GetCompULY_I));
            return cb_getCompULY_I;
        }

        static int n_GetCompULY_I (IntPtr jnienv, IntPtr native__this, int c)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.ImgDataJoiner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Passes the component index to the managed GetCompULY.
            return __this.GetCompULY (c);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image']/class[@name='ImgDataJoiner']/method[@name='getCompULY' and count(parameter)=1 and parameter[1][@type='int']]"
        [Register("getCompULY", "(I)I", "GetGetCompULY_IHandler")]
        public virtual unsafe int GetCompULY(int c)
        {
            const string __id = "getCompULY.(I)I";
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (c);
            // Java getCompULY result for component c, unchanged.
            return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
        }

        /// <summary>
        /// Delegate cache for the getFixedPoint callback.
        /// </summary>
        static Delegate? cb_getFixedPoint_I;

        static Delegate GetGetFixedPoint_IHandler ()
        {
            if (cb_getFixedPoint_I == null)
                cb_getFixedPoint_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_I (n_GetFixedPoint_I));
            return cb_getFixedPoint_I;
        }

        static int n_GetFixedPoint_I (IntPtr jnienv, IntPtr native__this, int c)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.ImgDataJoiner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Forwards c to the managed GetFixedPoint, which a subclass may override.
            return __this.GetFixedPoint (c);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image']/class[@name='ImgDataJoiner']/method[@name='getFixedPoint' and count(parameter)=1 and parameter[1][@type='int']]"
        [Register("getFixedPoint", "(I)I", "GetGetFixedPoint_IHandler")]
        public virtual unsafe int GetFixedPoint(int c)
        {
            const string __id = "getFixedPoint.(I)I";
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (c);
            // Returns the Java int for component c as is.
            return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
        }

        /// <summary>
        /// Delegate cache for the getInternCompData callback, shaped like the getCompData one.
        /// </summary>
        static Delegate? cb_getInternCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_I;

        static Delegate GetGetInternCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_IHandler ()
        {
            // Wraps n_GetInternCompData…; it shares its delegate type with the getCompData
            // callback but wraps a different method.
            if (cb_getInternCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_I == null)
                cb_getInternCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLI_L (n_GetInternCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_I));
            return cb_getInternCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_I;
        }

        static IntPtr n_GetInternCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_I (IntPtr jnienv, IntPtr native__this, IntPtr native_blk, int c)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.ImgDataJoiner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Borrowed wrapper for the incoming block; a null reference stays null.
            var blk = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk> (native_blk, JniHandleOwnership.DoNotTransfer);
            // Returns a fresh local reference to the result, which Java then owns.
            IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetInternCompData (blk, c));
            return __ret;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image']/class[@name='ImgDataJoiner']/method[@name='getInternCompData' and count(parameter)=2 and parameter[1][@type='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image.DataBlk'] and parameter[2][@type='int']]"
        [Register("getInternCompData", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;I)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;", "GetGetInternCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_IHandler")]
        public virtual unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk? GetInternCompData(global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk? blk, int c)
        {
            // Same descriptor as getCompData but a different Java name, so it gets its own method
            // ID.
            const string __id = "getInternCompData.(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;I)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                // Sends a zero handle for a null block; otherwise passes the existing handle.
                __args [0] = new JniArgumentValue ((blk == null) ? IntPtr.Zero : ((global::Java.Lang.Object) blk).Handle);
                __args [1] = new JniArgumentValue (c);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                // The wrapper takes ownership of Java's local reference through TransferLocalRef.
                return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Keeps blk alive until Java has finished with the handle taken from it.
                GC.KeepAlive (blk);
            }
        }

        /// <summary>
        /// Delegate cache for the getNomRangeBits callback.
        /// </summary>
        static Delegate? cb_getNomRangeBits_I;

        static Delegate GetGetNomRangeBits_IHandler ()
        {
            if (cb_getNomRangeBits_I == null)
                cb_getNomRangeBits_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_I (n_GetNomRangeBits_I));
            return cb_getNomRangeBits_I;
        }

        static int n_GetNomRangeBits_I (IntPtr jnienv, IntPtr native__this, int c)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.ImgDataJoiner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Passes c to the managed override.
            return __this.GetNomRangeBits (c);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image']/class[@name='ImgDataJoiner']/method[@name='getNomRangeBits' and count(parameter)=1 and parameter[1][@type='int']]"
        [Register("getNomRangeBits", "(I)I", "GetGetNomRangeBits_IHandler")]
        public virtual unsafe int GetNomRangeBits(int c)
        {
            const string __id = "getNomRangeBits.(I)I";
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (c);
            // Returns the Java value for component c unchanged.
            return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
        }

        /// <summary>
        /// Delegate cache for the Coord overload of getNumTiles, kept apart from cb_getNumTiles.
        /// </summary>
        static Delegate? cb_getNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_;

        static Delegate GetGetNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_Handler ()
        {
            // Wraps n_GetNumTiles_L…Coord_, whose delegate type takes one object and returns one
            // object.
            if (cb_getNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_ == null)
                cb_getNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_GetNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_));
            return cb_getNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_;
        }

        static IntPtr n_GetNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_ (IntPtr jnienv, IntPtr native__this, IntPtr native_co)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.ImgDataJoiner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Wraps the caller's Coord without taking its reference; it may be null.
            var co = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord> (native_co, JniHandleOwnership.DoNotTransfer);
            // The Coord returned by the override goes back to Java as a new local reference.
            IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetNumTiles (co));
            return __ret;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image']/class[@name='ImgDataJoiner']/method[@name='getNumTiles' and count(parameter)=1 and parameter[1][@type='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image.Coord']]"
        [Register("getNumTiles", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/Coord;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/Coord;", "GetGetNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_Handler")]
        public virtual unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord? GetNumTiles(global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord? co)
        {
            // The Coord-typed descriptor picks this overload, not the parameterless one behind
            // NumTiles.
            const string __id = "getNumTiles.(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/Coord;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/Coord;";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A null co is sent as Java null. Java then decides whether to fill the given
                // object or return another one.
                __args [0] = new JniArgumentValue ((co == null) ? IntPtr.Zero : ((global::Java.Lang.Object) co).Handle);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                // Takes ownership of the returned local reference in a managed Coord wrapper.
                return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Keeps co reachable until the Java call has returned.
                GC.KeepAlive (co);
            }
        }

        /// <summary>
        /// Delegate cache for the getTile callback.
        /// </summary>
        static Delegate? cb_getTile_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_;

        static Delegate GetGetTile_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_Handler ()
        {
            // Lazily wraps n_GetTile_L…Coord_.
            if (cb_getTile_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_ == null)
                cb_getTile_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_GetTile_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_));
            return cb_getTile_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_;
        }

        static IntPtr n_GetTile_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_ (IntPtr jnienv, IntPtr native__this, IntPtr native_co)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.ImgDataJoiner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Borrowed wrapper for the Coord argument.
            var co = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord> (native_co, JniHandleOwnership.DoNotTransfer);
            // Turns the managed result into a local reference that Java owns.
            IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetTile (co));
            return __ret;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image']/class[@name='ImgDataJoiner']/method[@name='getTile' and count(parameter)=1 and parameter[1][@type='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image.Coord']]"
        [Register("getTile", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/Coord;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/Coord;", "GetGetTile_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_Handler")]
        public virtual unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord? GetTile(global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord? co)
        {
            // Key for getTile, which takes and returns a Coord.
            const string __id = "getTile.(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/Coord;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/Coord;";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // Passes co's handle, or zero when co is null.
                __args [0] = new JniArgumentValue ((co == null) ? IntPtr.Zero : ((global::Java.Lang.Object) co).Handle);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                // The result wrapper owns Java's local reference.
                return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Keeps co alive for the whole Java call.
                GC.KeepAlive (co);
            }
        }

        /// <summary>
        /// Delegate cache for the getTileCompHeight callback, which takes two ints.
        /// </summary>
        static Delegate? cb_getTileCompHeight_II;

        static Delegate GetGetTileCompHeight_IIHandler ()
        {
            // Wraps n_GetTileCompHeight_II once.
            if (cb_getTileCompHeight_II == null)
                cb_getTileCompHeight_II = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPII_I (n_GetTileCompHeight_II));
            return cb_getTileCompHeight_II;
        }

        static int n_GetTileCompHeight_II (IntPtr jnienv, IntPtr native__this, int t, int c)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.ImgDataJoiner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Keeps the order t then c when calling the managed override.
            return __this.GetTileCompHeight (t, c);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image']/class[@name='ImgDataJoiner']/method[@name='getTileCompHeight' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
        [Register("getTileCompHeight", "(II)I", "GetGetTileCompHeight_IIHandler")]
        public virtual unsafe int GetTileCompHeight(int t, int c)
        {
            // Descriptor (II)I: two ints in the order tile, component, and an int result.
            const string __id = "getTileCompHeight.(II)I";
            // Two-slot buffer; slot order must match the descriptor.
            JniArgumentValue* __args = stackalloc JniArgumentValue [2];
            // The tile index t goes first.
            __args [0] = new JniArgumentValue (t);
            // The component index c goes second. Swapping these two slots would silently query the
            // wrong tile and component.
            __args [1] = new JniArgumentValue (c);
            return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
        }

        /// <summary>
        /// Delegate cache for the getTileCompWidth callback.
        /// </summary>
        static Delegate? cb_getTileCompWidth_II;

        static Delegate GetGetTileCompWidth_IIHandler ()
        {
            // Wraps n_GetTileCompWidth_II once.
            if (cb_getTileCompWidth_II == null)
                cb_getTileCompWidth_II = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPII_I (n_GetTileCompWidth_II));
            return cb_getTileCompWidth_II;
        }

        static int n_GetTileCompWidth_II (IntPtr jnienv, IntPtr native__this, int t, int c)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.ImgDataJoiner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Forwards t and c in the same order to the managed override.
            return __this.GetTileCompWidth (t, c);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image']/class[@name='ImgDataJoiner']/method[@name='getTileCompWidth' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
        [Register("getTileCompWidth", "(II)I", "GetGetTileCompWidth_IIHandler")]
        public virtual unsafe int GetTileCompWidth(int t, int c)
        {
            const string __id = "getTileCompWidth.(II)I";
            JniArgumentValue* __args = stackalloc JniArgumentValue [2];
            __args [0] = new JniArgumentValue (t);
            __args [1] = new JniArgumentValue (c);
            // Returns the Java int for tile t and component c.
            return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
        }

        /// <summary>
        /// Delegate cache for the nextTile callback, which has no arguments and no result.
        /// </summary>
        static Delegate? cb_nextTile;

        static Delegate GetNextTileHandler ()
        {
            // Wraps n_NextTile; its delegate type has a void return.
            if (cb_nextTile == null)
                cb_nextTile = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_V (n_NextTile));
            return cb_nextTile;
        }

        static void n_NextTile (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.ImgDataJoiner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Runs the possibly overridden NextTile; nothing is returned to Java.
            __this.NextTile ();
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image']/class[@name='ImgDataJoiner']/method[@name='nextTile' and count(parameter)=0]"
        [Register("nextTile", "()V", "GetNextTileHandler")]
        public virtual unsafe void NextTile()
        {
            // Descriptor ()V: no arguments and no result.
            const string __id = "nextTile.()V";
            // Void call on the Java object. Any change it makes shows up only through later getter
            // calls, since this class caches no values.
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
        }

        /// <summary>
        /// Delegate cache for the setTile callback, which takes two ints.
        /// </summary>
        static Delegate? cb_setTile_II;

        static Delegate GetSetTile_IIHandler ()
        {
            // Wraps n_SetTile_II once.
            if (cb_setTile_II == null)
                cb_setTile_II = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPII_V (n_SetTile_II));
            return cb_setTile_II;
        }

        static void n_SetTile_II (IntPtr jnienv, IntPtr native__this, int x, int y)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.ImgDataJoiner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Passes x and y in order to the managed SetTile.
            __this.SetTile (x, y);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image']/class[@name='ImgDataJoiner']/method[@name='setTile' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
        [Register("setTile", "(II)V", "GetSetTile_IIHandler")]
        public virtual unsafe void SetTile(int x, int y)
        {
            // Descriptor (II)V: two ints and no result.
            const string __id = "setTile.(II)V";
            JniArgumentValue* __args = stackalloc JniArgumentValue [2];
            // x fills the first slot.
            __args [0] = new JniArgumentValue (x);
            // y fills the second slot, matching the parameter order of the Java method.
            __args [1] = new JniArgumentValue (y);
            // Void call; the new tile position stays inside the Java object.
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
        }

        #pragma warning restore 1591

        /// <summary>
        /// Hides the base class_ref so that code in this assembly gets the JNI class handle for
        /// this Java class, not for the base Java class.
        /// </summary>
        internal static new nint class_ref {
            get {
                // Taken from the class reference that _members resolved from the JNI class name.
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Shared table for every call in this class. It holds the JNI class name and the managed
        /// type, and it caches method IDs by the "name.descriptor" keys used above.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Padding", "CA1506:Avoid excessive class coupling", Justification = "This class is generated.")]
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/image/ImgDataJoiner", typeof (ImgDataJoiner));

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Performance", "CA1822:Mark members as static", Justification = "Return value must be non-static.")]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            // Gives Java.Interop this class's member table, so calls on instances of this type
            // resolve against the right Java class.
            get { return _members; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Performance", "CA1822:Mark members as static", Justification = "Return value must be non-static.")]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override nint ThresholdClass {
            // Class handle that Java.Interop compares against when choosing virtual or non-virtual
            // Java dispatch.
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Performance", "CA1822:Mark members as static", Justification = "Return value must be non-static.")]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            // Managed type matched with the class handle above. Instances whose runtime type
            // differs from it are treated as managed subclasses when dispatch is chosen.
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps a Java object that already exists; transfer decides whether the wrapper takes
        /// ownership of javaReference. The runtime uses this when it first sees such an object.
        /// </summary>
        protected ImgDataJoiner (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image']/class[@name='ImgDataJoiner']/constructor[@name='ImgDataJoiner' and count(parameter)=2 and parameter[1][@type='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image.BlkImgDataSrc[]'] and parameter[2][@type='int[]']]"
        [Register (".ctor", "([Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/BlkImgDataSrc;[I)V", "")]
        public unsafe ImgDataJoiner (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IBlkImgDataSrc[] imD, int[] cIdx) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // When a handle is already attached, the Java object exists and creating another one
            // here would orphan it, so construction stops.
            if (Handle != IntPtr.Zero)
                return;

            // Copies the managed source array into a new Java array and keeps a local reference to
            // it.
            IntPtr native_imD = JNIEnv.NewArray (imD);
            // Copies the int index array into a new Java int array.
            IntPtr native_cIdx = JNIEnv.NewArray (cIdx);
            try {
                // Two argument slots in the order of the constructor descriptor: the source array,
                // then the int array.
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_imD);
                __args [1] = new JniArgumentValue (native_cIdx);
                // Allocates the Java object for the runtime type from GetType(), so a managed
                // subclass gets its own Java class.
                var __r = _members.InstanceMethods.StartCreateInstance ("([Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/BlkImgDataSrc;[I)V", GetType (), __args);
                // Attaches the new handle before the Java constructor runs, so callbacks made
                // during construction find this managed instance.
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                // Runs the Java constructor with the same descriptor and arguments that were used
                // to allocate the object.
                _members.InstanceMethods.FinishCreateInstance ("([Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/BlkImgDataSrc;[I)V", this, __args);
            } finally {
                // Runs only for a non-null array, so a null imD skips both the copy-back and the
                // release.
                if (imD != null) {
                    // Copies the Java array back into imD, so any change made to it on the Java
                    // side during construction shows in the caller's array.
                    JNIEnv.CopyArray (native_imD, imD);
                    // Frees the local reference made by NewArray; the Java object keeps its own
                    // reference if it stored the array.
                    JNIEnv.DeleteLocalRef (native_imD);
                }
                if (cIdx != null) {
                    // Copies any changes in the Java int array back into cIdx.
                    JNIEnv.CopyArray (native_cIdx, cIdx);
                    // Frees the local reference to the Java int array.
                    JNIEnv.DeleteLocalRef (native_cIdx);
                }
                // Keeps both managed arrays reachable until the copy-back above has finished.
                GC.KeepAlive (imD);
                GC.KeepAlive (cIdx);
            }
        }
    }
}
