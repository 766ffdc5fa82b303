/*
 * Wraps a Java object that implements the WaveletTransform interface so managed code can call it
 * through JNI, and also exposes entry points that let Java call managed implementations of the
 * same interface. The constructor checks that the handle really implements the interface and keeps
 * a global reference to the object's own runtime class. Each outgoing member looks up its JNI
 * method ID against that class the first time it runs, caches it in an instance field, packs any
 * arguments into a stack-allocated JValue array and calls through. Each static n_ method goes the
 * other way: it resolves the managed peer of the Java receiver and forwards to the matching
 * interface member.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet']/interface[@name='WaveletTransform']"
	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/WaveletTransform", DoNotGenerateAcw=true)]
	internal class IWaveletTransformInvoker : global::Java.Lang.Object, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.IWaveletTransform {
		/// <summary>
		/// Global reference to the runtime class of the wrapped Java object, not the interface
		/// class; every method ID below is looked up against it. It is set once in the constructor
		/// and released and zeroed in Dispose.
		/// </summary>
		nint class_ref;

		/// <summary>
		/// Handle of the Java interface class itself, taken from the static peer-member table;
		/// Validate uses it for the instance-of test.
		/// </summary>
		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the runtime the static member table declared at the bottom of the class, so every
		/// instance shares one lookup context.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the object's concrete Java class, the same reference the constructor promoted to
		/// a global one.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// The managed type recorded in the shared member table, which is this invoker type.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Resolves a raw JNI handle to a managed object typed as the interface; the transfer value
		/// decides whether the given reference is taken over or only borrowed.
		/// </summary>
		public static global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.IWaveletTransform? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.IWaveletTransform> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base constructor argument, so a handle that fails the test throws before
		/// any wrapper state or global reference is created.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			// The message pairs the actual Java class name of the instance with the interface
			// name; for example an object of some unrelated class yields an InvalidCastException
			// naming that class and WaveletTransform.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet.WaveletTransform"));
			return handle;
		}

		/// <summary>
		/// Releases the global class reference before the base class tears down the object handle.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			// The zero check keeps a second Dispose call from deleting the same global reference
			// twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			// Zeroing marks the reference as released so later checks see it as gone.
			this.class_ref = IntPtr.Zero;
			// Base disposal runs last, after this class has given up its own JNI reference.
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate has already checked the handle by the time this body runs, so Handle refers to
		/// an object implementing the interface.
		/// </summary>
		public IWaveletTransformInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, which is only valid within the current JNI
			// frame.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			// Promoting to a global reference lets the class handle outlive this call, since every
			// later method-ID lookup depends on it.
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			// The local reference is no longer needed once the global one exists; deleting it
			// keeps the local reference table from filling up.
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed callback; it starts null and is created on first
		/// request.
		/// </summary>
		static Delegate? cb_getImplementationType_I;
#pragma warning disable 0169
		/// <summary>
		/// Builds the marshalling delegate once and returns the cached one on later calls; there is
		/// no lock, so two concurrent first calls could each create one and the last write is kept.
		/// </summary>
		static Delegate GetGetImplementationType_IHandler ()
		{
			if (cb_getImplementationType_I == null)
				cb_getImplementationType_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_GetImplementationType_I);
			return cb_getImplementationType_I;
		}

		/// <summary>
		/// Called from Java with the JNI environment, the receiver and one int; the receiver is
		/// borrowed rather than owned, then the call is forwarded to the managed implementation and
		/// its int is returned to Java.
		/// </summary>
		static int n_GetImplementationType_I (IntPtr jnienv, IntPtr native__this, int c)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.IWaveletTransform> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetImplementationType (c);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance cache of the JNI method ID; zero means not yet looked up.
		/// </summary>
		IntPtr id_getImplementationType_I;
		/// <summary>
		/// Calls the Java method getImplementationType with one int argument and returns its int
		/// result.
		/// </summary>
		public unsafe int GetImplementationType (int c)
		{
			// The ID is found by name and the signature "(I)I" against the concrete class, so the
			// first call pays for the lookup and later calls reuse it.
			if (id_getImplementationType_I == IntPtr.Zero)
				id_getImplementationType_I = JNIEnv.GetMethodID (class_ref, "getImplementationType", "(I)I");
			// A one-slot JValue array on the stack holds the single argument without a heap
			// allocation.
			var __args = stackalloc JValue [1];
			__args [0] = new JValue (c);
			// Any Java exception thrown by the callee surfaces through the JNI call helper rather
			// than being caught here.
			return JNIEnv.CallIntMethod (Handle, id_getImplementationType_I, __args);
		}

		static Delegate? cb_isReversible_II;
#pragma warning disable 0169
		static Delegate GetIsReversible_IIHandler ()
		{
			if (cb_isReversible_II == null)
				cb_isReversible_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_Z) n_IsReversible_II);
			return cb_isReversible_II;
		}

		/// <summary>
		/// Java-side entry for isReversible: t and c arrive in that order and the managed bool
		/// result is handed back as a JNI boolean.
		/// </summary>
		static bool n_IsReversible_II (IntPtr jnienv, IntPtr native__this, int t, int c)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.IWaveletTransform> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsReversible (t, c);
		}
#pragma warning restore 0169

		IntPtr id_isReversible_II;
		/// <summary>
		/// Calls isReversible with two ints and returns the Java boolean, looked up with the
		/// signature "(II)Z".
		/// </summary>
		public unsafe bool IsReversible (int t, int c)
		{
			if (id_isReversible_II == IntPtr.Zero)
				id_isReversible_II = JNIEnv.GetMethodID (class_ref, "isReversible", "(II)Z");
			var __args = stackalloc JValue [2];
			__args [0] = new JValue (t);
			__args [1] = new JValue (c);
			return JNIEnv.CallBooleanMethod (Handle, id_isReversible_II, __args);
		}

		static Delegate? cb_getImgHeight;
#pragma warning disable 0169
		static Delegate GetGetImgHeightHandler ()
		{
			if (cb_getImgHeight == null)
				cb_getImgHeight = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetImgHeight);
			return cb_getImgHeight;
		}

		/// <summary>
		/// Parameterless callbacks like this one take only the environment and receiver handles and
		/// return the property value as a JNI int.
		/// </summary>
		static int n_GetImgHeight (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.IWaveletTransform> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ImgHeight;
		}
#pragma warning restore 0169

		IntPtr id_getImgHeight;
		/// <summary>
		/// Read-only property backed by the Java getter getImgHeight; the value is fetched from
		/// Java on every read, nothing is stored on the managed side.
		/// </summary>
		public int ImgHeight {
			get {
				if (id_getImgHeight == IntPtr.Zero)
					id_getImgHeight = JNIEnv.GetMethodID (class_ref, "getImgHeight", "()I");
				// With no arguments, the call passes no JValue array at all.
				return JNIEnv.CallIntMethod (Handle, id_getImgHeight);
			}
		}

		static Delegate? cb_getImgULX;
#pragma warning disable 0169
		static Delegate GetGetImgULXHandler ()
		{
			if (cb_getImgULX == null)
				cb_getImgULX = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetImgULX);
			return cb_getImgULX;
		}

		static int n_GetImgULX (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.IWaveletTransform> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ImgULX;
		}
#pragma warning restore 0169

		IntPtr id_getImgULX;
		/// <summary>
		/// Fetched from Java getImgULX on each read, with the same lazy method-ID caching as the
		/// other getters.
		/// </summary>
		public int ImgULX {
			get {
				if (id_getImgULX == IntPtr.Zero)
					id_getImgULX = JNIEnv.GetMethodID (class_ref, "getImgULX", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getImgULX);
			}
		}

		static Delegate? cb_getImgULY;
#pragma warning disable 0169
		static Delegate GetGetImgULYHandler ()
		{
			if (cb_getImgULY == null)
				cb_getImgULY = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetImgULY);
			return cb_getImgULY;
		}

		static int n_GetImgULY (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.IWaveletTransform> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ImgULY;
		}
#pragma warning restore 0169

		IntPtr id_getImgULY;
		/// <summary>
		/// Fetched from Java getImgULY on each read; the method ID is cached per instance after the
		/// first access.
		/// </summary>
		public int ImgULY {
			get {
				if (id_getImgULY == IntPtr.Zero)
					id_getImgULY = JNIEnv.GetMethodID (class_ref, "getImgULY", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getImgULY);
			}
		}

		static Delegate? cb_getImgWidth;
#pragma warning disable 0169
		static Delegate GetGetImgWidthHandler ()
		{
			if (cb_getImgWidth == null)
				cb_getImgWidth = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetImgWidth);
			return cb_getImgWidth;
		}

		static int n_GetImgWidth (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.IWaveletTransform> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ImgWidth;
		}
#pragma warning restore 0169

		IntPtr id_getImgWidth;
		/// <summary>
		/// Reads getImgWidth from the Java object each time it is accessed.
		/// </summary>
		public int ImgWidth {
			get {
				if (id_getImgWidth == IntPtr.Zero)
					id_getImgWidth = JNIEnv.GetMethodID (class_ref, "getImgWidth", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getImgWidth);
			}
		}

		static Delegate? cb_getNomTileHeight;
#pragma warning disable 0169
		static Delegate GetGetNomTileHeightHandler ()
		{
			if (cb_getNomTileHeight == null)
				cb_getNomTileHeight = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetNomTileHeight);
			return cb_getNomTileHeight;
		}

		static int n_GetNomTileHeight (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.IWaveletTransform> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.NomTileHeight;
		}
#pragma warning restore 0169

		IntPtr id_getNomTileHeight;
		/// <summary>
		/// Reads getNomTileHeight from the Java object on each access.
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
			if (cb_getNomTileWidth == null)
				cb_getNomTileWidth = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetNomTileWidth);
			return cb_getNomTileWidth;
		}

		static int n_GetNomTileWidth (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.IWaveletTransform> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.NomTileWidth;
		}
#pragma warning restore 0169

		IntPtr id_getNomTileWidth;
		/// <summary>
		/// Reads getNomTileWidth from the Java object on each access.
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
			if (cb_getNumComps == null)
				cb_getNumComps = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetNumComps);
			return cb_getNumComps;
		}

		static int n_GetNumComps (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.IWaveletTransform> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.NumComps;
		}
#pragma warning restore 0169

		IntPtr id_getNumComps;
		/// <summary>
		/// Reads getNumComps from the Java object on each access.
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
			if (cb_getNumTiles == null)
				cb_getNumTiles = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetNumTiles);
			return cb_getNumTiles;
		}

		static int n_GetNumTiles (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.IWaveletTransform> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.NumTiles;
		}
#pragma warning restore 0169

		IntPtr id_getNumTiles;
		/// <summary>
		/// Parameterless overload backed by getNumTiles with signature "()I"; the Coord overload
		/// further down is a separate Java method with its own ID.
		/// </summary>
		public int NumTiles {
			get {
				if (id_getNumTiles == IntPtr.Zero)
					id_getNumTiles = JNIEnv.GetMethodID (class_ref, "getNumTiles", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getNumTiles);
			}
		}

		static Delegate? cb_getTileHeight;
#pragma warning disable 0169
		static Delegate GetGetTileHeightHandler ()
		{
			if (cb_getTileHeight == null)
				cb_getTileHeight = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetTileHeight);
			return cb_getTileHeight;
		}

		static int n_GetTileHeight (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.IWaveletTransform> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.TileHeight;
		}
#pragma warning restore 0169

		IntPtr id_getTileHeight;
		/// <summary>
		/// Reads getTileHeight from the Java object; the value can change after SetTile or NextTile
		/// move the Java side to another tile.
		/// </summary>
		public int TileHeight {
			get {
				if (id_getTileHeight == IntPtr.Zero)
					id_getTileHeight = JNIEnv.GetMethodID (class_ref, "getTileHeight", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getTileHeight);
			}
		}

		static Delegate? cb_getTileIdx;
#pragma warning disable 0169
		static Delegate GetGetTileIdxHandler ()
		{
			if (cb_getTileIdx == null)
				cb_getTileIdx = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetTileIdx);
			return cb_getTileIdx;
		}

		static int n_GetTileIdx (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.IWaveletTransform> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.TileIdx;
		}
#pragma warning restore 0169

		IntPtr id_getTileIdx;
		/// <summary>
		/// Reads getTileIdx from the Java object on each access, so it reflects whatever tile the
		/// Java side currently holds.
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
			if (cb_getTilePartULX == null)
				cb_getTilePartULX = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetTilePartULX);
			return cb_getTilePartULX;
		}

		static int n_GetTilePartULX (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.IWaveletTransform> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.TilePartULX;
		}
#pragma warning restore 0169

		IntPtr id_getTilePartULX;
		/// <summary>
		/// Reads getTilePartULX from the Java object on each access.
		/// </summary>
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
			if (cb_getTilePartULY == null)
				cb_getTilePartULY = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetTilePartULY);
			return cb_getTilePartULY;
		}

		static int n_GetTilePartULY (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.IWaveletTransform> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.TilePartULY;
		}
#pragma warning restore 0169

		IntPtr id_getTilePartULY;
		/// <summary>
		/// Reads getTilePartULY from the Java object on each access.
		/// </summary>
		public int TilePartULY {
			get {
				if (id_getTilePartULY == IntPtr.Zero)
					id_getTilePartULY = JNIEnv.GetMethodID (class_ref, "getTilePartULY", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getTilePartULY);
			}
		}

		static Delegate? cb_getTileWidth;
#pragma warning disable 0169
		static Delegate GetGetTileWidthHandler ()
		{
			if (cb_getTileWidth == null)
				cb_getTileWidth = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetTileWidth);
			return cb_getTileWidth;
		}

		static int n_GetTileWidth (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.IWaveletTransform> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.TileWidth;
		}
#pragma warning restore 0169

		IntPtr id_getTileWidth;
		/// <summary>
		/// Reads getTileWidth from the Java object on each access.
		/// </summary>
		public int TileWidth {
			get {
				if (id_getTileWidth == IntPtr.Zero)
					id_getTileWidth = JNIEnv.GetMethodID (class_ref, "getTileWidth", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getTileWidth);
			}
		}

		static Delegate? cb_getCompImgHeight_I;
#pragma warning disable 0169
		static Delegate GetGetCompImgHeight_IHandler ()
		{
			if (cb_getCompImgHeight_I == null)
				cb_getCompImgHeight_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_GetCompImgHeight_I);
			return cb_getCompImgHeight_I;
		}

		/// <summary>
		/// Forwards one int from Java to the managed GetCompImgHeight and returns its result
		/// unchanged.
		/// </summary>
		static int n_GetCompImgHeight_I (IntPtr jnienv, IntPtr native__this, int c)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.IWaveletTransform> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetCompImgHeight (c);
		}
#pragma warning restore 0169

		IntPtr id_getCompImgHeight_I;
		/// <summary>
		/// Calls getCompImgHeight with one int argument, signature "(I)I"; the remaining one-int
		/// getters below follow the same pattern.
		/// </summary>
		public unsafe int GetCompImgHeight (int c)
		{
			if (id_getCompImgHeight_I == IntPtr.Zero)
				id_getCompImgHeight_I = JNIEnv.GetMethodID (class_ref, "getCompImgHeight", "(I)I");
			var __args = stackalloc JValue [1];
			__args [0] = new JValue (c);
			return JNIEnv.CallIntMethod (Handle, id_getCompImgHeight_I, __args);
		}

		static Delegate? cb_getCompImgWidth_I;
#pragma warning disable 0169
		static Delegate GetGetCompImgWidth_IHandler ()
		{
			if (cb_getCompImgWidth_I == null)
				cb_getCompImgWidth_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_GetCompImgWidth_I);
			return cb_getCompImgWidth_I;
		}

		static int n_GetCompImgWidth_I (IntPtr jnienv, IntPtr native__this, int c)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.IWaveletTransform> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetCompImgWidth (c);
		}
#pragma warning restore 0169

		IntPtr id_getCompImgWidth_I;
		/// <summary>
		/// Calls getCompImgWidth with one int argument and returns the Java result.
		/// </summary>
		public unsafe int GetCompImgWidth (int c)
		{
			if (id_getCompImgWidth_I == IntPtr.Zero)
				id_getCompImgWidth_I = JNIEnv.GetMethodID (class_ref, "getCompImgWidth", "(I)I");
			var __args = stackalloc JValue [1];
			__args [0] = new JValue (c);
			return JNIEnv.CallIntMethod (Handle, id_getCompImgWidth_I, __args);
		}

		static Delegate? cb_getCompSubsX_I;
#pragma warning disable 0169
		static Delegate GetGetCompSubsX_IHandler ()
		{
			if (cb_getCompSubsX_I == null)
				cb_getCompSubsX_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_GetCompSubsX_I);
			return cb_getCompSubsX_I;
		}

		static int n_GetCompSubsX_I (IntPtr jnienv, IntPtr native__this, int c)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.IWaveletTransform> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetCompSubsX (c);
		}
#pragma warning restore 0169

		IntPtr id_getCompSubsX_I;
		/// <summary>
		/// Calls getCompSubsX with one int argument and returns the Java result.
		/// </summary>
		public unsafe int GetCompSubsX (int c)
		{
			if (id_getCompSubsX_I == IntPtr.Zero)
				id_getCompSubsX_I = JNIEnv.GetMethodID (class_ref, "getCompSubsX", "(I)I");
			var __args = stackalloc JValue [1];
			__args [0] = new JValue (c);
			return JNIEnv.CallIntMethod (Handle, id_getCompSubsX_I, __args);
		}

		static Delegate? cb_getCompSubsY_I;
#pragma warning disable 0169
		static Delegate GetGetCompSubsY_IHandler ()
		{
			if (cb_getCompSubsY_I == null)
				cb_getCompSubsY_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_GetCompSubsY_I);
			return cb_getCompSubsY_I;
		}

		static int n_GetCompSubsY_I (IntPtr jnienv, IntPtr native__this, int c)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.IWaveletTransform> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetCompSubsY (c);
		}
#pragma warning restore 0169

		IntPtr id_getCompSubsY_I;
		/// <summary>
		/// Calls getCompSubsY with one int argument and returns the Java result.
		/// </summary>
		public unsafe int GetCompSubsY (int c)
		{
			if (id_getCompSubsY_I == IntPtr.Zero)
				id_getCompSubsY_I = JNIEnv.GetMethodID (class_ref, "getCompSubsY", "(I)I");
			var __args = stackalloc JValue [1];
			__args [0] = new JValue (c);
			return JNIEnv.CallIntMethod (Handle, id_getCompSubsY_I, __args);
		}

		static Delegate? cb_getCompULX_I;
#pragma warning disable 0169
		static Delegate GetGetCompULX_IHandler ()
		{
			if (cb_getCompULX_I == null)
				cb_getCompULX_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_GetCompULX_I);
			return cb_getCompULX_I;
		}

		static int n_GetCompULX_I (IntPtr jnienv, IntPtr native__this, int c)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.IWaveletTransform> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetCompULX (c);
		}
#pragma warning restore 0169

		IntPtr id_getCompULX_I;
		/// <summary>
		/// Calls getCompULX with one int argument and returns the Java result.
		/// </summary>
		public unsafe int GetCompULX (int c)
		{
			if (id_getCompULX_I == IntPtr.Zero)
				id_getCompULX_I = JNIEnv.GetMethodID (class_ref, "getCompULX", "(I)I");
			var __args = stackalloc JValue [1];
			__args [0] = new JValue (c);
			return JNIEnv.CallIntMethod (Handle, id_getCompULX_I, __args);
		}

		static Delegate? cb_getCompULY_I;
#pragma warning disable 0169
		static Delegate GetGetCompULY_IHandler ()
		{
			if (cb_getCompULY_I == null)
				cb_getCompULY_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_GetCompULY_I);
			return cb_getCompULY_I;
		}

		static int n_GetCompULY_I (IntPtr jnienv, IntPtr native__this, int c)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.IWaveletTransform> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetCompULY (c);
		}
#pragma warning restore 0169

		IntPtr id_getCompULY_I;
		/// <summary>
		/// Calls getCompULY with one int argument and returns the Java result.
		/// </summary>
		public unsafe int GetCompULY (int c)
		{
			if (id_getCompULY_I == IntPtr.Zero)
				id_getCompULY_I = JNIEnv.GetMethodID (class_ref, "getCompULY", "(I)I");
			var __args = stackalloc JValue [1];
			__args [0] = new JValue (c);
			return JNIEnv.CallIntMethod (Handle, id_getCompULY_I, __args);
		}

		static Delegate? cb_getNomRangeBits_I;
#pragma warning disable 0169
		static Delegate GetGetNomRangeBits_IHandler ()
		{
			if (cb_getNomRangeBits_I == null)
				cb_getNomRangeBits_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_GetNomRangeBits_I);
			return cb_getNomRangeBits_I;
		}

		static int n_GetNomRangeBits_I (IntPtr jnienv, IntPtr native__this, int c)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.IWaveletTransform> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetNomRangeBits (c);
		}
#pragma warning restore 0169

		IntPtr id_getNomRangeBits_I;
		/// <summary>
		/// Calls getNomRangeBits with one int argument and returns the Java result.
		/// </summary>
		public unsafe int GetNomRangeBits (int c)
		{
			if (id_getNomRangeBits_I == IntPtr.Zero)
				id_getNomRangeBits_I = JNIEnv.GetMethodID (class_ref, "getNomRangeBits", "(I)I");
			var __args = stackalloc JValue [1];
			__args [0] = new JValue (c);
			return JNIEnv.CallIntMethod (Handle, id_getNomRangeBits_I, __args);
		}

		/// <summary>
		/// The long field name encodes the Java parameter type so this callback is kept apart from
		/// the parameterless getNumTiles one.
		/// </summary>
		static Delegate? cb_getNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_;
#pragma warning disable 0169
		static Delegate GetGetNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_Handler ()
		{
			if (cb_getNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_ == null)
				cb_getNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_);
			return cb_getNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_;
		}

		/// <summary>
		/// Object-valued callback: both the receiver and the argument arrive as JNI handles and the
		/// result goes back as a handle.
		/// </summary>
		static IntPtr n_GetNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_ (IntPtr jnienv, IntPtr native__this, IntPtr native_co)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.IWaveletTransform> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Coord argument is wrapped without taking ownership, since the reference belongs
			// to the Java caller; a null handle gives a null co.
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord? co = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord> (native_co, JniHandleOwnership.DoNotTransfer);
			// The managed result is converted into a new local JNI reference that Java receives as
			// the return value.
			return JNIEnv.ToLocalJniHandle (__this.GetNumTiles (co));
		}
#pragma warning restore 0169

		IntPtr id_getNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_;
		/// <summary>
		/// Calls the Java getNumTiles overload that takes and returns a Coord; a null co is sent as
		/// a Java null.
		/// </summary>
		public unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord? GetNumTiles (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord? co)
		{
			if (id_getNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_ == IntPtr.Zero)
				id_getNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_ = JNIEnv.GetMethodID (class_ref, "getNumTiles", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/Coord;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/Coord;");
			var __args = stackalloc JValue [1];
			// A null managed Coord maps to a zero handle, which JNI treats as a Java null
			// reference.
			__args [0] = new JValue ((co == null) ? IntPtr.Zero : co.Handle);
			// TransferLocalRef hands the returned local reference to the wrapper, which then owns
			// it; a null return from Java gives a null managed result.
			return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord> (JNIEnv.CallObjectMethod (Handle, id_getNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_, __args), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate? cb_getTile_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_;
#pragma warning disable 0169
		static Delegate GetGetTile_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_Handler ()
		{
			if (cb_getTile_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_ == null)
				cb_getTile_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetTile_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_);
			return cb_getTile_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_;
		}

		/// <summary>
		/// Same handle-in, handle-out shape as the Coord form of getNumTiles, forwarding to the
		/// managed GetTile.
		/// </summary>
		static IntPtr n_GetTile_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_ (IntPtr jnienv, IntPtr native__this, IntPtr native_co)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.IWaveletTransform> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord? co = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord> (native_co, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetTile (co));
		}
#pragma warning restore 0169

		IntPtr id_getTile_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_;
		/// <summary>
		/// Calls the Java getTile method with a Coord and returns a Coord, using the same null
		/// handling and ownership transfer as GetNumTiles above.
		/// </summary>
		public unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord? GetTile (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord? co)
		{
			if (id_getTile_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_ == IntPtr.Zero)
				id_getTile_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_ = JNIEnv.GetMethodID (class_ref, "getTile", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/Coord;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/Coord;");
			var __args = stackalloc JValue [1];
			__args [0] = new JValue ((co == null) ? IntPtr.Zero : co.Handle);
			return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord> (JNIEnv.CallObjectMethod (Handle, id_getTile_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_, __args), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate? cb_getTileCompHeight_II;
#pragma warning disable 0169
		static Delegate GetGetTileCompHeight_IIHandler ()
		{
			if (cb_getTileCompHeight_II == null)
				cb_getTileCompHeight_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_I) n_GetTileCompHeight_II);
			return cb_getTileCompHeight_II;
		}

		/// <summary>
		/// Two-int callback: t and c are passed through in order to the managed GetTileCompHeight.
		/// </summary>
		static int n_GetTileCompHeight_II (IntPtr jnienv, IntPtr native__this, int t, int c)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.IWaveletTransform> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetTileCompHeight (t, c);
		}
#pragma warning restore 0169

		IntPtr id_getTileCompHeight_II;
		/// <summary>
		/// Calls getTileCompHeight with two int arguments in the order t, c and returns the int
		/// result.
		/// </summary>
		public unsafe int GetTileCompHeight (int t, int c)
		{
			if (id_getTileCompHeight_II == IntPtr.Zero)
				id_getTileCompHeight_II = JNIEnv.GetMethodID (class_ref, "getTileCompHeight", "(II)I");
			var __args = stackalloc JValue [2];
			__args [0] = new JValue (t);
			__args [1] = new JValue (c);
			return JNIEnv.CallIntMethod (Handle, id_getTileCompHeight_II, __args);
		}

		static Delegate? cb_getTileCompWidth_II;
#pragma warning disable 0169
		static Delegate GetGetTileCompWidth_IIHandler ()
		{
			if (cb_getTileCompWidth_II == null)
				cb_getTileCompWidth_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_I) n_GetTileCompWidth_II);
			return cb_getTileCompWidth_II;
		}

		static int n_GetTileCompWidth_II (IntPtr jnienv, IntPtr native__this, int t, int c)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.IWaveletTransform> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetTileCompWidth (t, c);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for getTileCompWidth; like the others, it stays zero until the first call.
		/// </summary>
		IntPtr id_getTileCompWidth_II;
		/// <summary>
		/// Calls getTileCompWidth with two int arguments in the order t, c and returns the int
		/// result.
		/// </summary>
		public unsafe int GetTileCompWidth (int t, int c)
		{
			if (id_getTileCompWidth_II == IntPtr.Zero)
				id_getTileCompWidth_II = JNIEnv.GetMethodID (class_ref, "getTileCompWidth", "(II)I");
			var __args = stackalloc JValue [2];
			__args [0] = new JValue (t);
			__args [1] = new JValue (c);
			return JNIEnv.CallIntMethod (Handle, id_getTileCompWidth_II, __args);
		}

		static Delegate? cb_nextTile;
#pragma warning disable 0169
		static Delegate GetNextTileHandler ()
		{
			if (cb_nextTile == null)
				cb_nextTile = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_NextTile);
			return cb_nextTile;
		}

		/// <summary>
		/// Void callback: nothing is returned to Java once the managed NextTile has run.
		/// </summary>
		static void n_NextTile (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.IWaveletTransform> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.NextTile ();
		}
#pragma warning restore 0169

		IntPtr id_nextTile;
		/// <summary>
		/// Invokes the Java nextTile method with signature "()V"; tile-dependent getters read after
		/// this call fetch fresh values from Java.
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
			if (cb_setTile_II == null)
				cb_setTile_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_V) n_SetTile_II);
			return cb_setTile_II;
		}

		/// <summary>
		/// Forwards the two ints from Java as x then y to the managed SetTile.
		/// </summary>
		static void n_SetTile_II (IntPtr jnienv, IntPtr native__this, int x, int y)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.IWaveletTransform> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetTile (x, y);
		}
#pragma warning restore 0169

		IntPtr id_setTile_II;
		/// <summary>
		/// Invokes setTile with x and y in that order; the tile getters above read the Java
		/// object's state after the change on their next access.
		/// </summary>
		public unsafe void SetTile (int x, int y)
		{
			if (id_setTile_II == IntPtr.Zero)
				id_setTile_II = JNIEnv.GetMethodID (class_ref, "setTile", "(II)V");
			var __args = stackalloc JValue [2];
			__args [0] = new JValue (x);
			__args [1] = new JValue (y);
			JNIEnv.CallVoidMethod (Handle, id_setTile_II, __args);
		}

		/// <summary>
		/// Shared member table keyed by the Java interface name and this invoker type;
		/// java_class_ref, JniPeerMembers and ThresholdType all read from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/WaveletTransform", typeof (IWaveletTransformInvoker));
	}
}
