/*
 * Bridges the Java interface ImgData over JNI in both directions. Managed code can call a Java
 * object that implements the interface, and Java can call into a managed IImgData implementation.
 * The constructor checks the incoming handle against the interface class, then pins the object's
 * own runtime class in a global reference, class_ref, which every later method-ID lookup goes
 * through; Dispose releases that reference. Each Java method has a managed member that resolves
 * the method ID on first use, caches it in a per-instance field and invokes it on Handle. Each
 * also has a static n_ callback and a handler getter that caches a delegate to that callback in a
 * static field.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image']/interface[@name='ImgData']"
	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/image/ImgData", DoNotGenerateAcw=true)]
	internal class IImgDataInvoker : global::Java.Lang.Object, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IImgData {
		/// <summary>
		/// Shared by every instance and naming the same Java interface as the Register attribute;
		/// java_class_ref and the JniPeerMembers override both read from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/image/ImgData", typeof (IImgDataInvoker));

		/// <summary>
		/// Handle of the interface class itself, not of any implementing class; only Validate uses
		/// it, for the instance-of test before construction.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Hands the base Java.Lang.Object the shared peer members, so lookups made by the base
		/// class resolve against the interface type; the attributes hide it from debugger and
		/// editor listings.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Unlike the static java_class_ref, this returns the per-instance class_ref, which is the
		/// concrete class of the wrapped object; after Dispose it reads IntPtr.Zero.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Reports the managed type recorded in the shared peer members, the type-side partner of
		/// ThresholdClass above.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference owned by this instance, created in the constructor and deleted in
		/// Dispose; every GetMethodID call below passes it, so method IDs are looked up on the
		/// object's actual class rather than on the interface.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Resolves a raw handle to a managed IImgData through Java.Lang.Object.GetObject; transfer
		/// says whether the caller's reference is handed over or stays with the caller, and new
		/// hides the inherited static of the same name.
		/// </summary>
		public static new IImgData? GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IImgData> (handle, transfer);
		}

		/// <summary>
		/// Runs as the argument to the base constructor call, so the check happens before the base
		/// class is given the handle and before any instance state exists.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			// For example, a handle to an object whose class does not implement ImgData fails
			// IsInstanceOf, and the exception text names that object's real class beside the
			// expected interface name.
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException ("Unable to convert instance of type '" + global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle) + "' to type 'com.melnodex.onboarding.nfc.lib.jj2000.j2k.image.ImgData'.");
			return handle;
		}

		/// <summary>
		/// Deletes the class global reference before the base dispose runs, and zeroes the field so
		/// a second Dispose finds IntPtr.Zero and skips the delete.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}
 
		/// <summary>
		/// The base constructor runs first with the validated handle, so Handle is already set when
		/// the body asks for the object's class.
		/// </summary>
		public IImgDataInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass yields a local reference, valid only in the current JNI frame; it is
			// promoted to a global one so it survives across calls, then the local one is deleted
			// at once so it does not keep a slot in the local reference table.
			IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (Handle);
			this.class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Static cache for the Java-to-managed delegate of getImgHeight, shared by all instances;
		/// it stays null until the handler getter first runs.
		/// </summary>
		static Delegate? cb_getImgHeight;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate around n_GetImgHeight once, typed as _JniMarshal_PP_I to match its
		/// two-pointer, int-returning signature, and returns the cached one on later calls.
		/// </summary>
		static Delegate GetGetImgHeightHandler ()
		{
			if (cb_getImgHeight == null)
				cb_getImgHeight = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetImgHeight);
			return cb_getImgHeight;
		}

		/// <summary>
		/// Entry point when Java calls getImgHeight on an object backed by a managed IImgData.
		/// native__this is resolved with DoNotTransfer because the reference belongs to the calling
		/// frame, and the managed ImgHeight is returned as the Java int.
		/// </summary>
		static int n_GetImgHeight (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IImgData __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IImgData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ImgHeight;
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance cache of the getImgHeight method ID; IntPtr.Zero means it has not been
		/// looked up yet.
		/// </summary>
		IntPtr id_getImgHeight;
		/// <summary>
		/// On first read, looks up getImgHeight with descriptor "()I" (no parameters, int result)
		/// on class_ref; later reads reuse the cached ID and only make the call on Handle.
		/// </summary>
		public unsafe int ImgHeight {
			get {
				if (id_getImgHeight == IntPtr.Zero)
					id_getImgHeight = JNIEnv.GetMethodID (class_ref, "getImgHeight", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getImgHeight);
			}
		}

		static Delegate? cb_getImgULX;
#pragma warning disable 0169
		/// <summary>
		/// Same lazy pattern for getImgULX: the delegate is made on the first request and the
		/// stored one is handed out afterwards.
		/// </summary>
		static Delegate GetGetImgULXHandler ()
		{
			if (cb_getImgULX == null)
				cb_getImgULX = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetImgULX);
			return cb_getImgULX;
		}

		/// <summary>
		/// Forwards a Java call of getImgULX to the ImgULX property of the managed object found
		/// from native__this.
		/// </summary>
		static int n_GetImgULX (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IImgData __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IImgData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ImgULX;
		}
#pragma warning restore 0169

		IntPtr id_getImgULX;
		/// <summary>
		/// Reads getImgULX from the Java object; because id_getImgULX is an instance field, the ID
		/// lookup happens once per wrapper instance, not once per class.
		/// </summary>
		public unsafe int ImgULX {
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

		/// <summary>
		/// Mirror of n_GetImgULX for the Y value, returning the managed ImgULY unchanged.
		/// </summary>
		static int n_GetImgULY (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IImgData __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IImgData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ImgULY;
		}
#pragma warning restore 0169

		IntPtr id_getImgULY;
		/// <summary>
		/// Calls getImgULY with descriptor "()I"; the int from Java is returned as is, with no
		/// conversion or range check here.
		/// </summary>
		public unsafe int ImgULY {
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

		/// <summary>
		/// Java-to-managed forward for getImgWidth, reading ImgWidth from the resolved managed
		/// object.
		/// </summary>
		static int n_GetImgWidth (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IImgData __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IImgData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ImgWidth;
		}
#pragma warning restore 0169

		IntPtr id_getImgWidth;
		/// <summary>
		/// Calls getImgWidth on the wrapped object; the method ID is resolved before CallIntMethod
		/// because a zero ID cannot be called.
		/// </summary>
		public unsafe int ImgWidth {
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

		/// <summary>
		/// Forwards getNomTileHeight from Java to the managed NomTileHeight.
		/// </summary>
		static int n_GetNomTileHeight (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IImgData __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IImgData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.NomTileHeight;
		}
#pragma warning restore 0169

		IntPtr id_getNomTileHeight;
		/// <summary>
		/// Calls getNomTileHeight "()I" on Handle, caching the ID in id_getNomTileHeight after the
		/// first lookup.
		/// </summary>
		public unsafe int NomTileHeight {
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

		/// <summary>
		/// Forwards getNomTileWidth from Java to the managed NomTileWidth.
		/// </summary>
		static int n_GetNomTileWidth (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IImgData __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IImgData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.NomTileWidth;
		}
#pragma warning restore 0169

		IntPtr id_getNomTileWidth;
		/// <summary>
		/// Calls getNomTileWidth "()I"; it follows the same look-up-once, call-every-time order as
		/// the other parameterless getters.
		/// </summary>
		public unsafe int NomTileWidth {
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

		/// <summary>
		/// Forwards getNumComps from Java to the managed NumComps property.
		/// </summary>
		static int n_GetNumComps (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IImgData __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IImgData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.NumComps;
		}
#pragma warning restore 0169

		IntPtr id_getNumComps;
		/// <summary>
		/// Calls getNumComps on the wrapped object and returns the Java int directly.
		/// </summary>
		public unsafe int NumComps {
			get {
				if (id_getNumComps == IntPtr.Zero)
					id_getNumComps = JNIEnv.GetMethodID (class_ref, "getNumComps", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getNumComps);
			}
		}

		/// <summary>
		/// Delegate cache for the parameterless getNumTiles only; the Coord overload further down
		/// keeps its own cache with a longer name.
		/// </summary>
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
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IImgData __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IImgData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.NumTiles;
		}
#pragma warning restore 0169

		IntPtr id_getNumTiles;
		/// <summary>
		/// Parameterless getNumTiles "()I". The Coord overload has a separate ID field because JNI
		/// method IDs are keyed by descriptor as well as name, so the two overloads cannot share
		/// one cached ID.
		/// </summary>
		public unsafe int NumTiles {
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

		/// <summary>
		/// Forwards getTileHeight from Java to the managed TileHeight.
		/// </summary>
		static int n_GetTileHeight (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IImgData __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IImgData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.TileHeight;
		}
#pragma warning restore 0169

		IntPtr id_getTileHeight;
		/// <summary>
		/// Calls getTileHeight "()I" on Handle; the result is whatever the Java object reports at
		/// the moment of the call.
		/// </summary>
		public unsafe int TileHeight {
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

		/// <summary>
		/// Forwards getTileIdx from Java to the managed TileIdx property.
		/// </summary>
		static int n_GetTileIdx (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IImgData __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IImgData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.TileIdx;
		}
#pragma warning restore 0169

		IntPtr id_getTileIdx;
		/// <summary>
		/// Calls getTileIdx on the wrapped object; the value is read fresh on each access, not
		/// cached, so it can change after SetTile or NextTile.
		/// </summary>
		public unsafe int TileIdx {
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

		/// <summary>
		/// Forwards getTilePartULX from Java to the managed TilePartULX.
		/// </summary>
		static int n_GetTilePartULX (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IImgData __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IImgData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.TilePartULX;
		}
#pragma warning restore 0169

		IntPtr id_getTilePartULX;
		/// <summary>
		/// Calls getTilePartULX "()I" and returns the Java int unchanged.
		/// </summary>
		public unsafe int TilePartULX {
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

		/// <summary>
		/// Forwards getTilePartULY from Java to the managed TilePartULY.
		/// </summary>
		static int n_GetTilePartULY (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IImgData __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IImgData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.TilePartULY;
		}
#pragma warning restore 0169

		IntPtr id_getTilePartULY;
		/// <summary>
		/// Calls getTilePartULY, the Y counterpart of TilePartULX, through the same cached-ID path.
		/// </summary>
		public unsafe int TilePartULY {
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

		/// <summary>
		/// Forwards getTileWidth from Java to the managed TileWidth.
		/// </summary>
		static int n_GetTileWidth (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IImgData __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IImgData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.TileWidth;
		}
#pragma warning restore 0169

		IntPtr id_getTileWidth;
		/// <summary>
		/// Calls getTileWidth "()I"; like every property here, it only reads and never sets
		/// anything on the Java side.
		/// </summary>
		public unsafe int TileWidth {
			get {
				if (id_getTileWidth == IntPtr.Zero)
					id_getTileWidth = JNIEnv.GetMethodID (class_ref, "getTileWidth", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getTileWidth);
			}
		}

		static Delegate? cb_getCompImgHeight_I;
#pragma warning disable 0169
		/// <summary>
		/// Uses the _JniMarshal_PPI_I shape, which has one int parameter more than the
		/// parameterless getters above, matching n_GetCompImgHeight_I.
		/// </summary>
		static Delegate GetGetCompImgHeight_IHandler ()
		{
			if (cb_getCompImgHeight_I == null)
				cb_getCompImgHeight_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_GetCompImgHeight_I);
			return cb_getCompImgHeight_I;
		}

		/// <summary>
		/// The extra parameter c arrives from Java already as an int and is passed unchanged to the
		/// managed GetCompImgHeight.
		/// </summary>
		static int n_GetCompImgHeight_I (IntPtr jnienv, IntPtr native__this, int c)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IImgData __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IImgData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.GetCompImgHeight (c);
		}
#pragma warning restore 0169

		IntPtr id_getCompImgHeight_I;
		/// <summary>
		/// Passes c as the single Java int argument through a one-slot JValue array on the stack,
		/// with descriptor "(I)I"; the stack memory lasts until this method returns, which covers
		/// the synchronous CallIntMethod.
		/// </summary>
		public unsafe int GetCompImgHeight (int c)
		{
			if (id_getCompImgHeight_I == IntPtr.Zero)
				id_getCompImgHeight_I = JNIEnv.GetMethodID (class_ref, "getCompImgHeight", "(I)I");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (c);
			int __ret = JNIEnv.CallIntMethod (Handle, id_getCompImgHeight_I, __args);
			return __ret;
		}

		static Delegate? cb_getCompImgWidth_I;
#pragma warning disable 0169
		static Delegate GetGetCompImgWidth_IHandler ()
		{
			if (cb_getCompImgWidth_I == null)
				cb_getCompImgWidth_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_GetCompImgWidth_I);
			return cb_getCompImgWidth_I;
		}

		/// <summary>
		/// Forwards getCompImgWidth(c) from Java to the managed method with the same c.
		/// </summary>
		static int n_GetCompImgWidth_I (IntPtr jnienv, IntPtr native__this, int c)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IImgData __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IImgData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.GetCompImgWidth (c);
		}
#pragma warning restore 0169

		IntPtr id_getCompImgWidth_I;
		/// <summary>
		/// Same one-argument call for getCompImgWidth; c is not checked here, and whatever value is
		/// given reaches the Java method unchanged.
		/// </summary>
		public unsafe int GetCompImgWidth (int c)
		{
			if (id_getCompImgWidth_I == IntPtr.Zero)
				id_getCompImgWidth_I = JNIEnv.GetMethodID (class_ref, "getCompImgWidth", "(I)I");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (c);
			int __ret = JNIEnv.CallIntMethod (Handle, id_getCompImgWidth_I, __args);
			return __ret;
		}

		static Delegate? cb_getCompSubsX_I;
#pragma warning disable 0169
		static Delegate GetGetCompSubsX_IHandler ()
		{
			if (cb_getCompSubsX_I == null)
				cb_getCompSubsX_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_GetCompSubsX_I);
			return cb_getCompSubsX_I;
		}

		/// <summary>
		/// Forwards getCompSubsX(c) from Java to the managed GetCompSubsX.
		/// </summary>
		static int n_GetCompSubsX_I (IntPtr jnienv, IntPtr native__this, int c)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IImgData __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IImgData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.GetCompSubsX (c);
		}
#pragma warning restore 0169

		IntPtr id_getCompSubsX_I;
		/// <summary>
		/// Calls getCompSubsX "(I)I" with c in the only JValue slot.
		/// </summary>
		public unsafe int GetCompSubsX (int c)
		{
			if (id_getCompSubsX_I == IntPtr.Zero)
				id_getCompSubsX_I = JNIEnv.GetMethodID (class_ref, "getCompSubsX", "(I)I");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (c);
			int __ret = JNIEnv.CallIntMethod (Handle, id_getCompSubsX_I, __args);
			return __ret;
		}

		static Delegate? cb_getCompSubsY_I;
#pragma warning disable 0169
		static Delegate GetGetCompSubsY_IHandler ()
		{
			if (cb_getCompSubsY_I == null)
				cb_getCompSubsY_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_GetCompSubsY_I);
			return cb_getCompSubsY_I;
		}

		/// <summary>
		/// Forwards getCompSubsY(c) from Java to the managed GetCompSubsY.
		/// </summary>
		static int n_GetCompSubsY_I (IntPtr jnienv, IntPtr native__this, int c)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IImgData __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IImgData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.GetCompSubsY (c);
		}
#pragma warning restore 0169

		IntPtr id_getCompSubsY_I;
		/// <summary>
		/// Calls getCompSubsY on the wrapped object, with the ID cached separately from the X
		/// variant.
		/// </summary>
		public unsafe int GetCompSubsY (int c)
		{
			if (id_getCompSubsY_I == IntPtr.Zero)
				id_getCompSubsY_I = JNIEnv.GetMethodID (class_ref, "getCompSubsY", "(I)I");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (c);
			int __ret = JNIEnv.CallIntMethod (Handle, id_getCompSubsY_I, __args);
			return __ret;
		}

		static Delegate? cb_getCompULX_I;
#pragma warning disable 0169
		static Delegate GetGetCompULX_IHandler ()
		{
			if (cb_getCompULX_I == null)
				cb_getCompULX_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_GetCompULX_I);
			return cb_getCompULX_I;
		}

		/// <summary>
		/// Forwards getCompULX(c) from Java to the managed GetCompULX.
		/// </summary>
		static int n_GetCompULX_I (IntPtr jnienv, IntPtr native__this, int c)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IImgData __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IImgData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.GetCompULX (c);
		}
#pragma warning restore 0169

		IntPtr id_getCompULX_I;
		/// <summary>
		/// Calls getCompULX "(I)I"; c is placed in slot 0, the only argument position the
		/// descriptor allows.
		/// </summary>
		public unsafe int GetCompULX (int c)
		{
			if (id_getCompULX_I == IntPtr.Zero)
				id_getCompULX_I = JNIEnv.GetMethodID (class_ref, "getCompULX", "(I)I");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (c);
			int __ret = JNIEnv.CallIntMethod (Handle, id_getCompULX_I, __args);
			return __ret;
		}

		static Delegate? cb_getCompULY_I;
#pragma warning disable 0169
		static Delegate GetGetCompULY_IHandler ()
		{
			if (cb_getCompULY_I == null)
				cb_getCompULY_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_GetCompULY_I);
			return cb_getCompULY_I;
		}

		/// <summary>
		/// Forwards getCompULY(c) from Java to the managed GetCompULY.
		/// </summary>
		static int n_GetCompULY_I (IntPtr jnienv, IntPtr native__this, int c)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IImgData __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IImgData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.GetCompULY (c);
		}
#pragma warning restore 0169

		IntPtr id_getCompULY_I;
		/// <summary>
		/// Calls getCompULY with c, using the same stack-array argument passing as GetCompULX.
		/// </summary>
		public unsafe int GetCompULY (int c)
		{
			if (id_getCompULY_I == IntPtr.Zero)
				id_getCompULY_I = JNIEnv.GetMethodID (class_ref, "getCompULY", "(I)I");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (c);
			int __ret = JNIEnv.CallIntMethod (Handle, id_getCompULY_I, __args);
			return __ret;
		}

		static Delegate? cb_getNomRangeBits_I;
#pragma warning disable 0169
		static Delegate GetGetNomRangeBits_IHandler ()
		{
			if (cb_getNomRangeBits_I == null)
				cb_getNomRangeBits_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_GetNomRangeBits_I);
			return cb_getNomRangeBits_I;
		}

		/// <summary>
		/// Forwards getNomRangeBits(c) from Java to the managed GetNomRangeBits.
		/// </summary>
		static int n_GetNomRangeBits_I (IntPtr jnienv, IntPtr native__this, int c)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IImgData __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IImgData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.GetNomRangeBits (c);
		}
#pragma warning restore 0169

		IntPtr id_getNomRangeBits_I;
		/// <summary>
		/// Calls getNomRangeBits "(I)I" and returns its int result as is.
		/// </summary>
		public unsafe int GetNomRangeBits (int c)
		{
			if (id_getNomRangeBits_I == IntPtr.Zero)
				id_getNomRangeBits_I = JNIEnv.GetMethodID (class_ref, "getNomRangeBits", "(I)I");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (c);
			int __ret = JNIEnv.CallIntMethod (Handle, id_getNomRangeBits_I, __args);
			return __ret;
		}

		/// <summary>
		/// The field name carries the Coord parameter type so this overload's delegate stays apart
		/// from cb_getNumTiles of the parameterless getNumTiles.
		/// </summary>
		static Delegate? cb_getNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_;
#pragma warning disable 0169
		/// <summary>
		/// Typed as _JniMarshal_PPL_L, which takes one object reference and returns one, matching
		/// n_GetNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_.
		/// </summary>
		static Delegate GetGetNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_Handler ()
		{
			if (cb_getNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_ == null)
				cb_getNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_);
			return cb_getNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_;
		}

		/// <summary>
		/// Turns native_co into a managed Coord without taking ownership, calls the managed
		/// GetNumTiles, and hands the result back to Java as a fresh local reference made by
		/// ToLocalJniHandle.
		/// </summary>
		static IntPtr n_GetNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_ (IntPtr jnienv, IntPtr native__this, IntPtr native_co)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IImgData __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IImgData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord? co = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord> (native_co, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord? __ret = __this.GetNumTiles (co);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		IntPtr id_getNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_;
		/// <summary>
		/// The full descriptor names Coord for both parameter and result, which selects this
		/// overload of getNumTiles. co travels as an object reference in the JValue, and the local
		/// reference returned by CallObjectMethod is wrapped with TransferLocalRef, so the new
		/// managed Coord takes ownership of it.
		/// </summary>
		public unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord? GetNumTiles (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord? co)
		{
			if (id_getNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_ == IntPtr.Zero)
				id_getNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_ = JNIEnv.GetMethodID (class_ref, "getNumTiles", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/Coord;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/Coord;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (co);
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord? __ret = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord> (JNIEnv.CallObjectMethod (Handle, id_getNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_, __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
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
		/// Same conversion path as the Coord overload of getNumTiles: native_co is borrowed, the
		/// managed GetTile runs, and the result goes back as a new local reference.
		/// </summary>
		static IntPtr n_GetTile_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_ (IntPtr jnienv, IntPtr native__this, IntPtr native_co)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IImgData __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IImgData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord? co = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord> (native_co, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord? __ret = __this.GetTile (co);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		IntPtr id_getTile_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_;
		/// <summary>
		/// Calls getTile with the Coord descriptor, so the parameter type is part of both the ID
		/// lookup and the cache field; the returned reference is owned by the managed wrapper
		/// through TransferLocalRef.
		/// </summary>
		public unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord? GetTile (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord? co)
		{
			if (id_getTile_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_ == IntPtr.Zero)
				id_getTile_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_ = JNIEnv.GetMethodID (class_ref, "getTile", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/Coord;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/Coord;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (co);
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord? __ret = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord> (JNIEnv.CallObjectMethod (Handle, id_getTile_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_, __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		static Delegate? cb_getTileCompHeight_II;
#pragma warning disable 0169
		/// <summary>
		/// Uses _JniMarshal_PPII_I for two int parameters and an int result.
		/// </summary>
		static Delegate GetGetTileCompHeight_IIHandler ()
		{
			if (cb_getTileCompHeight_II == null)
				cb_getTileCompHeight_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_I) n_GetTileCompHeight_II);
			return cb_getTileCompHeight_II;
		}

		/// <summary>
		/// t and c are forwarded in the order Java supplied them, tile index first and then
		/// component.
		/// </summary>
		static int n_GetTileCompHeight_II (IntPtr jnienv, IntPtr native__this, int t, int c)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IImgData __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IImgData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.GetTileCompHeight (t, c);
		}
#pragma warning restore 0169

		IntPtr id_getTileCompHeight_II;
		/// <summary>
		/// Fills two JValue slots, with t first and c second, matching "(II)I". For example,
		/// GetTileCompHeight(3, 0) sends t=3 in slot 0 and c=0 in slot 1; swapping the slots would
		/// pass the values reversed.
		/// </summary>
		public unsafe int GetTileCompHeight (int t, int c)
		{
			if (id_getTileCompHeight_II == IntPtr.Zero)
				id_getTileCompHeight_II = JNIEnv.GetMethodID (class_ref, "getTileCompHeight", "(II)I");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (t);
			__args [1] = new JValue (c);
			int __ret = JNIEnv.CallIntMethod (Handle, id_getTileCompHeight_II, __args);
			return __ret;
		}

		static Delegate? cb_getTileCompWidth_II;
#pragma warning disable 0169
		static Delegate GetGetTileCompWidth_IIHandler ()
		{
			if (cb_getTileCompWidth_II == null)
				cb_getTileCompWidth_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_I) n_GetTileCompWidth_II);
			return cb_getTileCompWidth_II;
		}

		/// <summary>
		/// Forwards getTileCompWidth(t, c) from Java to the managed method, keeping the argument
		/// order.
		/// </summary>
		static int n_GetTileCompWidth_II (IntPtr jnienv, IntPtr native__this, int t, int c)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IImgData __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IImgData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.GetTileCompWidth (t, c);
		}
#pragma warning restore 0169

		IntPtr id_getTileCompWidth_II;
		/// <summary>
		/// Two-argument call for getTileCompWidth, with the same t-then-c slot order as
		/// GetTileCompHeight.
		/// </summary>
		public unsafe int GetTileCompWidth (int t, int c)
		{
			if (id_getTileCompWidth_II == IntPtr.Zero)
				id_getTileCompWidth_II = JNIEnv.GetMethodID (class_ref, "getTileCompWidth", "(II)I");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (t);
			__args [1] = new JValue (c);
			int __ret = JNIEnv.CallIntMethod (Handle, id_getTileCompWidth_II, __args);
			return __ret;
		}

		static Delegate? cb_nextTile;
#pragma warning disable 0169
		/// <summary>
		/// Typed as _JniMarshal_PP_V, with no parameters beyond the two pointers and no result.
		/// </summary>
		static Delegate GetNextTileHandler ()
		{
			if (cb_nextTile == null)
				cb_nextTile = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_NextTile);
			return cb_nextTile;
		}

		/// <summary>
		/// Calls the managed NextTile for a Java caller; nothing is returned, so no reference
		/// conversion is needed.
		/// </summary>
		static void n_NextTile (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IImgData __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IImgData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.NextTile ();
		}
#pragma warning restore 0169

		IntPtr id_nextTile;
		/// <summary>
		/// Calls nextTile "()V" through CallVoidMethod; the effect lives entirely in the Java
		/// object's state and is seen through later reads such as TileIdx.
		/// </summary>
		public unsafe void NextTile ()
		{
			if (id_nextTile == IntPtr.Zero)
				id_nextTile = JNIEnv.GetMethodID (class_ref, "nextTile", "()V");
			JNIEnv.CallVoidMethod (Handle, id_nextTile);
		}

		static Delegate? cb_setTile_II;
#pragma warning disable 0169
		/// <summary>
		/// Typed as _JniMarshal_PPII_V, with two int parameters and no result.
		/// </summary>
		static Delegate GetSetTile_IIHandler ()
		{
			if (cb_setTile_II == null)
				cb_setTile_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_V) n_SetTile_II);
			return cb_setTile_II;
		}

		/// <summary>
		/// Passes x and y from Java to the managed SetTile in the same order.
		/// </summary>
		static void n_SetTile_II (IntPtr jnienv, IntPtr native__this, int x, int y)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IImgData __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IImgData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetTile (x, y);
		}
#pragma warning restore 0169

		IntPtr id_setTile_II;
		/// <summary>
		/// Places x in slot 0 and y in slot 1 to match "(II)V"; for example, SetTile(2, 1) sends
		/// x=2 then y=1 to setTile.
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
	}
}
