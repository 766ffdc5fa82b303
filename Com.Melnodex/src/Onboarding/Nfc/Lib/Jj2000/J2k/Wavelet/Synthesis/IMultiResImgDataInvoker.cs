/*
 * Lets managed code call a Java object that implements the MultiResImgData interface through the
 * .NET IMultiResImgData interface, and lets Java call back into managed implementations of that
 * interface. Each managed-to-Java member looks up a JNI method ID on the instance's runtime class
 * the first time it is used. It then packs its int or object arguments into a stack-allocated
 * JValue block in signature order and invokes the Java method. Each Java-to-managed path goes
 * through a cached static delegate around an n_ method, which resolves the managed peer without
 * taking ownership of the incoming reference and forwards the call to the matching interface
 * member. The constructor must capture the runtime class before any member is called, and Dispose
 * releases that class reference.
 */
using Android.Runtime;
using Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image;
using Java.Interop;
using System;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis
{
    /// <summary>
    /// Binds this type to the Java interface name so the runtime can choose it when a Java handle
    /// must be seen as IMultiResImgData. DoNotGenerateAcw keeps a Java callable wrapper class from
    /// being produced for it, since it only wraps Java objects handed to its constructor.
    /// </summary>
    [global::Android.Runtime.Register("com/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/synthesis/MultiResImgData", DoNotGenerateAcw = true)]
    internal class IMultiResImgDataInvoker : global::Java.Lang.Object, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IMultiResImgData
    {
        /// <summary>
        /// Global reference to the runtime class of the wrapped Java object, set in the constructor
        /// and released in Dispose. Every GetMethodID call below resolves against it, so each
        /// method is found on the concrete class rather than on the interface.
        /// </summary>
        IntPtr class_ref;

        /// <summary>
        /// Hides the base GetObject so callers get the result already typed as IMultiResImgData.
        /// The transfer value decides whether the returned wrapper takes over the handle's
        /// reference or leaves it with the caller.
        /// </summary>
        public static new IMultiResImgData GetObject(IntPtr handle, JniHandleOwnership transfer)
        {
            return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IMultiResImgData>(handle, transfer);
        }

        /// <summary>
        /// Runs inside the constructor's base-call argument, so a handle whose object does not
        /// implement the Java interface is rejected before the base class takes ownership of it.
        /// </summary>
        static IntPtr Validate(IntPtr handle)
        {
            // Uses the static java_class_ref because no instance, and so no class_ref, exists yet
            // at this point. The message names the object's actual Java class, which makes a wrong
            // cast traceable.
            if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
                throw new InvalidCastException($"Unable to convert instance of type '{JNIEnv.GetClassNameFromInstance(handle)}' to type 'com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet.synthesis.MultiResImgData'.");
            return handle;
        }

        /// <summary>
        /// Releases the global class reference this wrapper owns, then lets the base class finish
        /// its own cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The zero check here and the reset below turn a second Dispose call into a no-op for
            // the class reference, instead of deleting the same global reference twice.
            if (this.class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef(this.class_ref);
            this.class_ref = IntPtr.Zero;
            base.Dispose(disposing);
        }

        /// <summary>
        /// Validate runs first through the base-call argument. Handle is only set once the base
        /// constructor has finished, and the body needs Handle to read the object's class.
        /// </summary>
        public IMultiResImgDataInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
        {
            // GetObjectClass returns a local reference that is valid only in the current JNI
            // frame. It is promoted to a global reference so it can be used in later calls and
            // from other threads.
            IntPtr local_ref = JNIEnv.GetObjectClass(Handle);
            this.class_ref = JNIEnv.NewGlobalRef(local_ref);
            // The local reference is dropped right away, so wrapping many objects within one long
            // native frame does not fill the JNI local reference table.
            JNIEnv.DeleteLocalRef(local_ref);
        }

        /// <summary>
        /// Cached delegate for Java-to-managed calls of getNomTileHeight. It is static, so one
        /// delegate serves every instance and every managed implementation.
        /// </summary>
        static Delegate cb_getNomTileHeight;
		#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate on the first request and returns the same one afterward.
		/// JNINativeWrapper.CreateDelegate wraps n_GetNomTileHeight so it can serve as a JNI native
		/// method.
		/// </summary>
		static Delegate GetGetNomTileHeightHandler ()
		{
			if (cb_getNomTileHeight == null)
				cb_getNomTileHeight = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetNomTileHeight);
			return cb_getNomTileHeight;
		}

		/// <summary>
		/// Entry point Java calls with the JNI environment and the Java this reference.
		/// DoNotTransfer leaves that reference with the caller, because local references passed
		/// into a native method belong to the Java frame.
		/// </summary>
		static int n_GetNomTileHeight (IntPtr jnienv, IntPtr native__this)
		{
			IMultiResImgData __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IMultiResImgData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.NomTileHeight;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cache for getNomTileHeight. Zero means it has not been looked up yet. It is an
		/// instance field, so each new wrapper of the same Java object repeats the lookup once.
		/// </summary>
		IntPtr id_getNomTileHeight;
		/// <summary>
		/// Reads the value from the Java object on every access. Only the method ID is kept on the
		/// managed side, never the value itself.
		/// </summary>
		public unsafe int NomTileHeight {
			get {
				// The JNI signature "()I" means no arguments and an int result; if it does not
				// match the Java declaration, the lookup fails instead of returning an ID.
				if (id_getNomTileHeight == IntPtr.Zero)
					id_getNomTileHeight = JNIEnv.GetMethodID (class_ref, "getNomTileHeight", "()I");
				// JNI CallIntMethod dispatches virtually, so an override in the concrete Java
				// class is the one that runs.
				return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_getNomTileHeight);
			}
		}

		/// <summary>
		/// Same callback scheme as for NomTileHeight, here for getNomTileWidth.
		/// </summary>
		static Delegate cb_getNomTileWidth;
		#pragma warning disable 0169
		static Delegate GetGetNomTileWidthHandler ()
		{
			if (cb_getNomTileWidth == null)
				cb_getNomTileWidth = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetNomTileWidth);
			return cb_getNomTileWidth;
		}

		/// <summary>
		/// Forwards to the managed NomTileWidth of whichever implementation owns native__this.
		/// </summary>
		static int n_GetNomTileWidth (IntPtr jnienv, IntPtr native__this)
		{
			IMultiResImgData __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IMultiResImgData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.NomTileWidth;
		}
#pragma warning restore 0169

		IntPtr id_getNomTileWidth;
		/// <summary>
		/// Read fresh from Java on each access, with the method ID resolved once per wrapper
		/// instance.
		/// </summary>
		public unsafe int NomTileWidth {
			get {
				if (id_getNomTileWidth == IntPtr.Zero)
					id_getNomTileWidth = JNIEnv.GetMethodID (class_ref, "getNomTileWidth", "()I");
				return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_getNomTileWidth);
			}
		}

		/// <summary>
		/// Cached callback delegate for getNumComps, built on the first request by the handler
		/// below.
		/// </summary>
		static Delegate cb_getNumComps;
		#pragma warning disable 0169
		static Delegate GetGetNumCompsHandler ()
		{
			if (cb_getNumComps == null)
				cb_getNumComps = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetNumComps);
			return cb_getNumComps;
		}

		/// <summary>
		/// The int result goes back to Java unchanged; no range check is made on the count here.
		/// </summary>
		static int n_GetNumComps (IntPtr jnienv, IntPtr native__this)
		{
			IMultiResImgData __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IMultiResImgData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.NumComps;
		}
#pragma warning restore 0169

		/// <summary>
		/// Zero until the first read of NumComps resolves "getNumComps" against class_ref.
		/// </summary>
		IntPtr id_getNumComps;
		public unsafe int NumComps {
			get {
				if (id_getNumComps == IntPtr.Zero)
					id_getNumComps = JNIEnv.GetMethodID (class_ref, "getNumComps", "()I");
				// Returns whatever the Java object reports, so a value changed on the Java side
				// shows on the next read.
				return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_getNumComps);
			}
		}

		/// <summary>
		/// Callback delegate for the no-argument getNumTiles. It is separate from the Coord
		/// overload's delegate further down.
		/// </summary>
		static Delegate cb_getNumTiles;
		#pragma warning disable 0169
		static Delegate GetGetNumTilesHandler ()
		{
			if (cb_getNumTiles == null)
				cb_getNumTiles = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetNumTiles);
			return cb_getNumTiles;
		}

		static int n_GetNumTiles (IntPtr jnienv, IntPtr native__this)
		{
			IMultiResImgData __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IMultiResImgData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.NumTiles;
		}

#pragma warning restore 0169

		/// <summary>
		/// Kept apart from the Coord overload's ID cache because JNI tells overloads apart only by
		/// signature, and this one is "()I".
		/// </summary>
		IntPtr id_getNumTiles;
		public unsafe int NumTiles {
			get {
				if (id_getNumTiles == IntPtr.Zero)
					id_getNumTiles = JNIEnv.GetMethodID (class_ref, "getNumTiles", "()I");
				return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_getNumTiles);
			}
		}

		/// <summary>
		/// Cached callback delegate for getTileIdx.
		/// </summary>
		static Delegate cb_getTileIdx;
		#pragma warning disable 0169
		static Delegate GetGetTileIdxHandler ()
		{
			if (cb_getTileIdx == null)
				cb_getTileIdx = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetTileIdx);
			return cb_getTileIdx;
		}

		static int n_GetTileIdx (IntPtr jnienv, IntPtr native__this)
		{
			IMultiResImgData __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IMultiResImgData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed TileIdx value is returned to Java as a plain int.
			return __this.TileIdx;
		}
#pragma warning restore 0169

		IntPtr id_getTileIdx;
		/// <summary>
		/// Nothing is cached here, so the next read returns whatever the Java object reports after
		/// calls such as SetTile or NextTile.
		/// </summary>
		public unsafe int TileIdx {
			get {
				if (id_getTileIdx == IntPtr.Zero)
					id_getTileIdx = JNIEnv.GetMethodID (class_ref, "getTileIdx", "()I");
				return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_getTileIdx);
			}
		}

		/// <summary>
		/// Cached callback delegate for getTilePartULX; it is created once and reused for every
		/// instance.
		/// </summary>
		static Delegate cb_getTilePartULX;
		#pragma warning disable 0169
		static Delegate GetGetTilePartULXHandler ()
		{
			if (cb_getTilePartULX == null)
				cb_getTilePartULX = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetTilePartULX);
			return cb_getTilePartULX;
		}

		static int n_GetTilePartULX (IntPtr jnienv, IntPtr native__this)
		{
			IMultiResImgData __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IMultiResImgData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards the Java call to the managed TilePartULX property.
			return __this.TilePartULX;
		}
#pragma warning restore 0169

		IntPtr id_getTilePartULX;
		/// <summary>
		/// Reads the int from Java each time through the lazily resolved method ID.
		/// </summary>
		public unsafe int TilePartULX {
			get {
				if (id_getTilePartULX == IntPtr.Zero)
					id_getTilePartULX = JNIEnv.GetMethodID (class_ref, "getTilePartULX", "()I");
				return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_getTilePartULX);
			}
		}

		/// <summary>
		/// Cached callback delegate for getTilePartULY, which mirrors the ULX pair above.
		/// </summary>
		static Delegate cb_getTilePartULY;
		#pragma warning disable 0169
		static Delegate GetGetTilePartULYHandler ()
		{
			if (cb_getTilePartULY == null)
				cb_getTilePartULY = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetTilePartULY);
			return cb_getTilePartULY;
		}

		static int n_GetTilePartULY (IntPtr jnienv, IntPtr native__this)
		{
			IMultiResImgData __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IMultiResImgData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.TilePartULY;
		}

#pragma warning restore 0169

		IntPtr id_getTilePartULY;
		/// <summary>
		/// Same lookup-then-call pattern as TilePartULX, against the "getTilePartULY" name.
		/// </summary>
		public unsafe int TilePartULY {
			get {
				if (id_getTilePartULY == IntPtr.Zero)
					id_getTilePartULY = JNIEnv.GetMethodID (class_ref, "getTilePartULY", "()I");
				return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_getTilePartULY);
			}
		}

		/// <summary>
		/// Callback delegate for getCompImgHeight; its Func type lists the JNI environment, this,
		/// two ints and the int result.
		/// </summary>
		static Delegate cb_getCompImgHeight_II;
		#pragma warning disable 0169
		static Delegate GetGetCompImgHeight_IIHandler ()
		{
			if (cb_getCompImgHeight_II == null)
				cb_getCompImgHeight_II = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, int>) n_GetCompImgHeight_II);
			return cb_getCompImgHeight_II;
		}

		/// <summary>
		/// Java's two int arguments arrive as plain ints and are forwarded in the same order.
		/// </summary>
		static int n_GetCompImgHeight_II (IntPtr jnienv, IntPtr native__this, int n, int rl)
		{
			IMultiResImgData __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IMultiResImgData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetCompImgHeight (n, rl);
		}
#pragma warning restore 0169

		IntPtr id_getCompImgHeight_II;
		public unsafe int GetCompImgHeight (int n, int rl)
		{
			if (id_getCompImgHeight_II == IntPtr.Zero)
				id_getCompImgHeight_II = JNIEnv.GetMethodID (class_ref, "getCompImgHeight", "(II)I");
			// Argument block that lives only for this call. Index 0 must hold n and index 1 rl to
			// match "(II)I"; swapping them would pass each value to the wrong Java parameter
			// without any error.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (n);
			__args [1] = new JValue (rl);
			return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_getCompImgHeight_II, __args);
		}

		/// <summary>
		/// Callback delegate for getCompImgWidth, with the same two-int shape as the height
		/// delegate.
		/// </summary>
		static Delegate cb_getCompImgWidth_II;
		#pragma warning disable 0169
		static Delegate GetGetCompImgWidth_IIHandler ()
		{
			if (cb_getCompImgWidth_II == null)
				cb_getCompImgWidth_II = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, int>) n_GetCompImgWidth_II);
			return cb_getCompImgWidth_II;
		}

		static int n_GetCompImgWidth_II (IntPtr jnienv, IntPtr native__this, int c, int rl)
		{
			IMultiResImgData __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IMultiResImgData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetCompImgWidth (c, rl);
		}

#pragma warning restore 0169

		IntPtr id_getCompImgWidth_II;
		/// <summary>
		/// Same two-int layout as GetCompImgHeight. The first parameter is named c here and n
		/// there, but in both cases it is the first int of "(II)I".
		/// </summary>
		public unsafe int GetCompImgWidth (int c, int rl)
		{
			if (id_getCompImgWidth_II == IntPtr.Zero)
				id_getCompImgWidth_II = JNIEnv.GetMethodID (class_ref, "getCompImgWidth", "(II)I");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (c);
			__args [1] = new JValue (rl);
			return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_getCompImgWidth_II, __args);
		}

		/// <summary>
		/// Callback delegate for getCompSubsX, which takes a single int.
		/// </summary>
		static Delegate cb_getCompSubsX_I;
		#pragma warning disable 0169
		static Delegate GetGetCompSubsX_IHandler ()
		{
			if (cb_getCompSubsX_I == null)
				cb_getCompSubsX_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int>) n_GetCompSubsX_I);
			return cb_getCompSubsX_I;
		}

		static int n_GetCompSubsX_I (IntPtr jnienv, IntPtr native__this, int c)
		{
			IMultiResImgData __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IMultiResImgData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetCompSubsX (c);
		}
#pragma warning restore 0169

		IntPtr id_getCompSubsX_I;
		/// <summary>
		/// Single-argument call: c is the only entry of the argument block for "(I)I".
		/// </summary>
		public unsafe int GetCompSubsX (int c)
		{
			if (id_getCompSubsX_I == IntPtr.Zero)
				id_getCompSubsX_I = JNIEnv.GetMethodID (class_ref, "getCompSubsX", "(I)I");
			// One-element argument block; its size must match the number of parameters in the
			// signature.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (c);
			return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_getCompSubsX_I, __args);
		}

		/// <summary>
		/// Callback delegate for getCompSubsY, which mirrors getCompSubsX.
		/// </summary>
		static Delegate cb_getCompSubsY_I;
		#pragma warning disable 0169
		static Delegate GetGetCompSubsY_IHandler ()
		{
			if (cb_getCompSubsY_I == null)
				cb_getCompSubsY_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int>) n_GetCompSubsY_I);
			return cb_getCompSubsY_I;
		}

		static int n_GetCompSubsY_I (IntPtr jnienv, IntPtr native__this, int c)
		{
			IMultiResImgData __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IMultiResImgData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetCompSubsY (c);
		}

#pragma warning restore 0169

		IntPtr id_getCompSubsY_I;
		/// <summary>
		/// Same one-int pattern as GetCompSubsX, against "getCompSubsY".
		/// </summary>
		public unsafe int GetCompSubsY (int c)
		{
			if (id_getCompSubsY_I == IntPtr.Zero)
				id_getCompSubsY_I = JNIEnv.GetMethodID (class_ref, "getCompSubsY", "(I)I");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (c);
			return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_getCompSubsY_I, __args);
		}

		/// <summary>
		/// Callback delegate for getImgHeight, which takes one int and returns an int.
		/// </summary>
		static Delegate cb_getImgHeight_I;
		#pragma warning disable 0169
		static Delegate GetGetImgHeight_IHandler ()
		{
			if (cb_getImgHeight_I == null)
				cb_getImgHeight_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int>) n_GetImgHeight_I);
			return cb_getImgHeight_I;
		}

		static int n_GetImgHeight_I (IntPtr jnienv, IntPtr native__this, int rl)
		{
			IMultiResImgData __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IMultiResImgData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetImgHeight (rl);
		}
#pragma warning restore 0169

		IntPtr id_getImgHeight_I;
		/// <summary>
		/// Passes rl through unchanged; no bounds check is made before the Java call.
		/// </summary>
		public unsafe int GetImgHeight (int rl)
		{
			if (id_getImgHeight_I == IntPtr.Zero)
				id_getImgHeight_I = JNIEnv.GetMethodID (class_ref, "getImgHeight", "(I)I");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (rl);
			return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_getImgHeight_I, __args);
		}

		/// <summary>
		/// Callback delegate for getImgULX.
		/// </summary>
		static Delegate cb_getImgULX_I;
		#pragma warning disable 0169
		static Delegate GetGetImgULX_IHandler ()
		{
			if (cb_getImgULX_I == null)
				cb_getImgULX_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int>) n_GetImgULX_I);
			return cb_getImgULX_I;
		}

		static int n_GetImgULX_I (IntPtr jnienv, IntPtr native__this, int rl)
		{
			IMultiResImgData __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IMultiResImgData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetImgULX (rl);
		}

#pragma warning restore 0169

		IntPtr id_getImgULX_I;
		/// <summary>
		/// One-int call through "(I)I", with the method ID cached after the first use.
		/// </summary>
		public unsafe int GetImgULX (int rl)
		{
			if (id_getImgULX_I == IntPtr.Zero)
				id_getImgULX_I = JNIEnv.GetMethodID (class_ref, "getImgULX", "(I)I");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (rl);
			return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_getImgULX_I, __args);
		}

		/// <summary>
		/// Callback delegate for getImgULY.
		/// </summary>
		static Delegate cb_getImgULY_I;
		#pragma warning disable 0169
		static Delegate GetGetImgULY_IHandler ()
		{
			if (cb_getImgULY_I == null)
				cb_getImgULY_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int>) n_GetImgULY_I);
			return cb_getImgULY_I;
		}

		static int n_GetImgULY_I (IntPtr jnienv, IntPtr native__this, int rl)
		{
			IMultiResImgData __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IMultiResImgData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetImgULY (rl);
		}
#pragma warning restore 0169

		IntPtr id_getImgULY_I;
		/// <summary>
		/// Same as GetImgULX, resolved against "getImgULY".
		/// </summary>
		public unsafe int GetImgULY (int rl)
		{
			if (id_getImgULY_I == IntPtr.Zero)
				id_getImgULY_I = JNIEnv.GetMethodID (class_ref, "getImgULY", "(I)I");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (rl);
			return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_getImgULY_I, __args);
		}

		/// <summary>
		/// Callback delegate for getImgWidth.
		/// </summary>
		static Delegate cb_getImgWidth_I;
		#pragma warning disable 0169
		static Delegate GetGetImgWidth_IHandler ()
		{
			if (cb_getImgWidth_I == null)
				cb_getImgWidth_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int>) n_GetImgWidth_I);
			return cb_getImgWidth_I;
		}

		static int n_GetImgWidth_I (IntPtr jnienv, IntPtr native__this, int rl)
		{
			IMultiResImgData __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IMultiResImgData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetImgWidth (rl);
		}

#pragma warning restore 0169

		IntPtr id_getImgWidth_I;
		/// <summary>
		/// One-int call to "getImgWidth"; the result comes back as a plain int.
		/// </summary>
		public unsafe int GetImgWidth (int rl)
		{
			if (id_getImgWidth_I == IntPtr.Zero)
				id_getImgWidth_I = JNIEnv.GetMethodID (class_ref, "getImgWidth", "(I)I");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (rl);
			return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_getImgWidth_I, __args);
		}

		/// <summary>
		/// Callback delegate for the Coord overload of getNumTiles. It takes and returns object
		/// handles, so every slot after the JNI environment is IntPtr.
		/// </summary>
		static Delegate cb_getNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_;
#pragma warning disable 0169
		static Delegate GetGetNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_Handler ()
		{
			if (cb_getNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_ == null)
				cb_getNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_);
			return cb_getNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_;
		}

		/// <summary>
		/// Wraps the incoming Coord handle without taking ownership, calls the managed
		/// implementation, and returns a new local reference that Java takes over as the native
		/// method's result.
		/// </summary>
		static IntPtr n_GetNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_ (IntPtr jnienv, IntPtr native__this, IntPtr native_co)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IMultiResImgData __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IMultiResImgData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord __result = __this.GetNumTiles (global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord> (native_co, JniHandleOwnership.DoNotTransfer));
			return JNIEnv.ToLocalJniHandle (__result);
		}
#pragma warning restore 0169

		IntPtr id_getNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_;
		/// <summary>
		/// Object-returning overload: the result is a Coord wrapper built from the Java return
		/// value, not an int.
		/// </summary>
		public unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord GetNumTiles (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord co)
		{
			// The signature names the Coord class by its full Java path for both the parameter and
			// the return. That distinguishes this overload from getNumTiles with signature "()I".
			if (id_getNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_ == IntPtr.Zero)
				id_getNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_ = JNIEnv.GetMethodID (class_ref, "getNumTiles", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/Coord;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/Coord;");
			JValue* __args = stackalloc JValue [1];
			// A null co is sent as a zero handle, which Java receives as null. How the Java method
			// treats null is decided on the Java side.
			__args [0] = new JValue (co == null ? IntPtr.Zero : ((global::Java.Lang.Object) co).Handle);
			// CallObjectMethod returns a local reference. TransferLocalRef hands that reference to
			// the wrapper, so it is released there instead of staying in the current frame.
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord __ret = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_, __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		/// <summary>
		/// Callback delegate for getResULX, which takes two ints.
		/// </summary>
		static Delegate cb_getResULX_II;
#pragma warning disable 0169
		static Delegate GetGetResULX_IIHandler ()
		{
			if (cb_getResULX_II == null)
				cb_getResULX_II = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, int>) n_GetResULX_II);
			return cb_getResULX_II;
		}

		static int n_GetResULX_II (IntPtr jnienv, IntPtr native__this, int c, int rl)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IMultiResImgData __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IMultiResImgData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetResULX (c, rl);
		}
#pragma warning restore 0169

		IntPtr id_getResULX_II;
		/// <summary>
		/// Packs c then rl in the order of "(II)I" and returns the Java int result.
		/// </summary>
		public unsafe int GetResULX (int c, int rl)
		{
			if (id_getResULX_II == IntPtr.Zero)
				id_getResULX_II = JNIEnv.GetMethodID (class_ref, "getResULX", "(II)I");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (c);
			__args [1] = new JValue (rl);
			return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_getResULX_II, __args);
		}

		/// <summary>
		/// Callback delegate for getResULY, which mirrors getResULX.
		/// </summary>
		static Delegate cb_getResULY_II;
#pragma warning disable 0169
		static Delegate GetGetResULY_IIHandler ()
		{
			if (cb_getResULY_II == null)
				cb_getResULY_II = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, int>) n_GetResULY_II);
			return cb_getResULY_II;
		}

		static int n_GetResULY_II (IntPtr jnienv, IntPtr native__this, int c, int rl)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IMultiResImgData __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IMultiResImgData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetResULY (c, rl);
		}
#pragma warning restore 0169

		IntPtr id_getResULY_II;
		/// <summary>
		/// Same two-int pattern as GetResULX, against "getResULY".
		/// </summary>
		public unsafe int GetResULY (int c, int rl)
		{
			if (id_getResULY_II == IntPtr.Zero)
				id_getResULY_II = JNIEnv.GetMethodID (class_ref, "getResULY", "(II)I");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (c);
			__args [1] = new JValue (rl);
			return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_getResULY_II, __args);
		}

		/// <summary>
		/// Callback delegate for getSynSubbandTree, which takes two ints and returns an object
		/// handle.
		/// </summary>
		static Delegate cb_getSynSubbandTree_II;
#pragma warning disable 0169
		static Delegate GetGetSynSubbandTree_IIHandler ()
		{
			if (cb_getSynSubbandTree_II == null)
				cb_getSynSubbandTree_II = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, IntPtr>) n_GetSynSubbandTree_II);
			return cb_getSynSubbandTree_II;
		}

		/// <summary>
		/// Converts the managed SubbandSyn result into a local JNI reference that Java owns once
		/// the native method returns.
		/// </summary>
		static IntPtr n_GetSynSubbandTree_II (IntPtr jnienv, IntPtr native__this, int t, int c)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IMultiResImgData __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IMultiResImgData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetSynSubbandTree (t, c));
		}

#pragma warning restore 0169

		IntPtr id_getSynSubbandTree_II;
		/// <summary>
		/// Returns a SubbandSyn wrapper for the Java object that getSynSubbandTree gives back.
		/// </summary>
		public unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.SubbandSyn GetSynSubbandTree (int t, int c)
		{
			if (id_getSynSubbandTree_II == IntPtr.Zero)
				id_getSynSubbandTree_II = JNIEnv.GetMethodID (class_ref, "getSynSubbandTree", "(II)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/synthesis/SubbandSyn;");
			// Index 0 holds t and index 1 holds c, which is the order the "(II)L...SubbandSyn;"
			// signature expects.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (t);
			__args [1] = new JValue (c);
			// TransferLocalRef gives the returned local reference to the new wrapper; a null Java
			// result becomes a null SubbandSyn.
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.SubbandSyn __ret = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.SubbandSyn> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getSynSubbandTree_II, __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		/// <summary>
		/// Callback delegate for getTile, which takes and returns a Coord.
		/// </summary>
		static Delegate cb_getTile_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_;
#pragma warning disable 0169
		static Delegate GetGetTile_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_Handler ()
		{
			if (cb_getTile_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_ == null)
				cb_getTile_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetTile_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_);
			return cb_getTile_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_;
		}

		/// <summary>
		/// Same ownership handling as the GetNumTiles callback: the argument is borrowed and the
		/// result is handed over as a fresh local reference.
		/// </summary>
		static IntPtr n_GetTile_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_ (IntPtr jnienv, IntPtr native__this, IntPtr native_co)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IMultiResImgData __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IMultiResImgData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord __result = __this.GetTile (global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord> (native_co, JniHandleOwnership.DoNotTransfer));
			return JNIEnv.ToLocalJniHandle (__result);
		}
#pragma warning restore 0169

		IntPtr id_getTile_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_;
		/// <summary>
		/// Sends co as a handle, or as a Java null when co is null, and wraps the Coord that Java
		/// returns.
		/// </summary>
		public unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord GetTile (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord co)
		{
			if (id_getTile_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_ == IntPtr.Zero)
				id_getTile_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_ = JNIEnv.GetMethodID (class_ref, "getTile", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/Coord;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/Coord;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (co == null ? IntPtr.Zero : ((global::Java.Lang.Object) co).Handle);
			// The returned local reference is taken over by the Coord wrapper through
			// TransferLocalRef.
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord __ret = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getTile_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_, __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		/// <summary>
		/// Callback delegate for getTileCompHeight, which takes three ints.
		/// </summary>
		static Delegate cb_getTileCompHeight_III;
#pragma warning disable 0169
		static Delegate GetGetTileCompHeight_IIIHandler ()
		{
			if (cb_getTileCompHeight_III == null)
				cb_getTileCompHeight_III = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, int, int>) n_GetTileCompHeight_III);
			return cb_getTileCompHeight_III;
		}

		static int n_GetTileCompHeight_III (IntPtr jnienv, IntPtr native__this, int t, int c, int rl)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IMultiResImgData __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IMultiResImgData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetTileCompHeight (t, c, rl);
		}
#pragma warning restore 0169

		IntPtr id_getTileCompHeight_III;
		/// <summary>
		/// Three-int call; t, c and rl fill the argument block in the order of "(III)I".
		/// </summary>
		public unsafe int GetTileCompHeight (int t, int c, int rl)
		{
			if (id_getTileCompHeight_III == IntPtr.Zero)
				id_getTileCompHeight_III = JNIEnv.GetMethodID (class_ref, "getTileCompHeight", "(III)I");
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (t);
			__args [1] = new JValue (c);
			__args [2] = new JValue (rl);
			return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_getTileCompHeight_III, __args);
		}

		/// <summary>
		/// Callback delegate for getTileCompWidth, with the same three-int shape.
		/// </summary>
		static Delegate cb_getTileCompWidth_III;
#pragma warning disable 0169
		static Delegate GetGetTileCompWidth_IIIHandler ()
		{
			if (cb_getTileCompWidth_III == null)
				cb_getTileCompWidth_III = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, int, int>) n_GetTileCompWidth_III);
			return cb_getTileCompWidth_III;
		}

		static int n_GetTileCompWidth_III (IntPtr jnienv, IntPtr native__this, int t, int c, int rl)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IMultiResImgData __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IMultiResImgData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetTileCompWidth (t, c, rl);
		}
#pragma warning restore 0169

		IntPtr id_getTileCompWidth_III;
		/// <summary>
		/// Same layout as GetTileCompHeight, against "getTileCompWidth".
		/// </summary>
		public unsafe int GetTileCompWidth (int t, int c, int rl)
		{
			if (id_getTileCompWidth_III == IntPtr.Zero)
				id_getTileCompWidth_III = JNIEnv.GetMethodID (class_ref, "getTileCompWidth", "(III)I");
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (t);
			__args [1] = new JValue (c);
			__args [2] = new JValue (rl);
			return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_getTileCompWidth_III, __args);
		}

		/// <summary>
		/// Callback delegate for getTileHeight.
		/// </summary>
		static Delegate cb_getTileHeight_I;
#pragma warning disable 0169
		static Delegate GetGetTileHeight_IHandler ()
		{
			if (cb_getTileHeight_I == null)
				cb_getTileHeight_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int>) n_GetTileHeight_I);
			return cb_getTileHeight_I;
		}

		static int n_GetTileHeight_I (IntPtr jnienv, IntPtr native__this, int rl)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IMultiResImgData __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IMultiResImgData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetTileHeight (rl);
		}

#pragma warning restore 0169

		IntPtr id_getTileHeight_I;
		/// <summary>
		/// One-int call through "(I)I" with rl as the only argument.
		/// </summary>
		public unsafe int GetTileHeight (int rl)
		{
			if (id_getTileHeight_I == IntPtr.Zero)
				id_getTileHeight_I = JNIEnv.GetMethodID (class_ref, "getTileHeight", "(I)I");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (rl);
			return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_getTileHeight_I, __args);
		}

		/// <summary>
		/// Callback delegate for getTileWidth.
		/// </summary>
		static Delegate cb_getTileWidth_I;
#pragma warning disable 0169
		static Delegate GetGetTileWidth_IHandler ()
		{
			if (cb_getTileWidth_I == null)
				cb_getTileWidth_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int>) n_GetTileWidth_I);
			return cb_getTileWidth_I;
		}

		static int n_GetTileWidth_I (IntPtr jnienv, IntPtr native__this, int rl)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IMultiResImgData __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IMultiResImgData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetTileWidth (rl);
		}
#pragma warning restore 0169

		IntPtr id_getTileWidth_I;
		/// <summary>
		/// Same one-int pattern as GetTileHeight, against "getTileWidth".
		/// </summary>
		public unsafe int GetTileWidth (int rl)
		{
			if (id_getTileWidth_I == IntPtr.Zero)
				id_getTileWidth_I = JNIEnv.GetMethodID (class_ref, "getTileWidth", "(I)I");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (rl);
			return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_getTileWidth_I, __args);
		}

		/// <summary>
		/// Callback delegate for nextTile. It is an Action because the Java method returns void.
		/// </summary>
		static Delegate cb_nextTile;
#pragma warning disable 0169
		static Delegate GetNextTileHandler ()
		{
			if (cb_nextTile == null)
				cb_nextTile = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_NextTile);
			return cb_nextTile;
		}

		/// <summary>
		/// Forwards the Java call to the managed NextTile; nothing is returned to Java.
		/// </summary>
		static void n_NextTile (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IMultiResImgData __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IMultiResImgData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.NextTile ();
		}

#pragma warning restore 0169

		IntPtr id_nextTile;
		/// <summary>
		/// No-argument void call, so no argument block is built and CallVoidMethod is used.
		/// </summary>
		public unsafe void NextTile ()
		{
			// "()V" means no parameters and a void result.
			if (id_nextTile == IntPtr.Zero)
				id_nextTile = JNIEnv.GetMethodID (class_ref, "nextTile", "()V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_nextTile);
		}

		/// <summary>
		/// Callback delegate for setTile, an Action taking two ints.
		/// </summary>
		static Delegate cb_setTile_II;
#pragma warning disable 0169
		static Delegate GetSetTile_IIHandler ()
		{
			if (cb_setTile_II == null)
				cb_setTile_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int>) n_SetTile_II);
			return cb_setTile_II;
		}

		/// <summary>
		/// Passes x and y from Java to the managed SetTile in the same order.
		/// </summary>
		static void n_SetTile_II (IntPtr jnienv, IntPtr native__this, int x, int y)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IMultiResImgData __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IMultiResImgData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetTile (x, y);
		}

#pragma warning restore 0169

		IntPtr id_setTile_II;
		/// <summary>
		/// Void call with two ints: x goes in slot 0 and y in slot 1 to match "(II)V".
		/// </summary>
		public unsafe void SetTile (int x, int y)
		{
			if (id_setTile_II == IntPtr.Zero)
				id_setTile_II = JNIEnv.GetMethodID (class_ref, "setTile", "(II)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (x);
			__args [1] = new JValue (y);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setTile_II, __args);
		}

		/// <summary>
		/// Handle of the Java interface class held by _members. It is static, so Validate can use
		/// it before an instance exists, unlike class_ref, which is the concrete class of one
		/// instance.
		/// </summary>
		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Exposes the shared peer member table to the Java.Interop base class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		/// <summary>
		/// Reports the wrapped object's own runtime class, the same class_ref the method lookups
		/// use.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get {
				return class_ref;
			}
		}

		/// <summary>
		/// Reports the managed peer type recorded in _members.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Built once for the type from the Java interface path and the invoker type.
		/// java_class_ref, JniPeerMembers and ThresholdType all read from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/synthesis/MultiResImgData", typeof (IMultiResImgDataInvoker));
	}

}
