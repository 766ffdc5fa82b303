/*
 * Exposes an abstract Java image-reader class to C# as a managed peer. Each property and method
 * forwards to the Java member of the same registered name through JNI, with `_members` as the
 * shared lookup table. For every overridable member there is a static `n_` callback that Java can
 * invoke to reach a C# override. A matching `Get...Handler` method, named in the member's
 * `Register` connector string, lazily builds and caches the delegate the runtime binds to that
 * Java native method. Three protected properties read and write the Java instance fields `h`, `nc`
 * and `w` directly. A C# subclass must override the six abstract members so that calls from either
 * side have a body to land on.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Input
{
	/// <summary>
	/// `DoNotGenerateAcw=true` tells the Android build not to emit a Java callable wrapper for this
	/// type, because the Java class already exists under the JNI name given here.
	/// </summary>
	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/image/input/ImgReader", DoNotGenerateAcw=true)]
	public abstract class ImgReader : global::Java.Lang.Object, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IBlkImgDataSrc {

		/// <summary>
		/// Maps to the Java int field `h` (JNI type `I`). Every get and set goes to the Java
		/// object, so nothing is cached on the C# side and changes made by Java code are seen at
		/// once.
		/// </summary>
		[Register ("h")]
		protected int H {
			get {
				return _members.InstanceFields.GetInt32Value ("h.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("h.I", this, value);
			}
		}

		/// <summary>
		/// Backed by the Java int field `nc`, accessed through JNI on every read and write just
		/// like `H`.
		/// </summary>
		[Register ("nc")]
		protected int Nc {
			get {
				return _members.InstanceFields.GetInt32Value ("nc.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("nc.I", this, value);
			}
		}

		/// <summary>
		/// Backed by the Java int field `w`. The key `"w.I"` pairs the field name with its JNI
		/// type, and both must match the Java declaration or the lookup fails at run time.
		/// </summary>
		[Register ("w")]
		protected int W {
			get {
				return _members.InstanceFields.GetInt32Value ("w.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("w.I", this, value);
			}
		}

		/// <summary>
		/// One static member table for the class, keyed by its JNI name. Every `"name.signature"`
		/// string below is resolved against it, and the resolved IDs are shared by all instances.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/image/input/ImgReader", typeof (ImgReader));

		/// <summary>
		/// Raw JNI handle of the Java class, taken from the same peer type that `_members`
		/// resolves.
		/// </summary>
		internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object. `transfer` says whether this peer takes over the given
		/// reference or leaves it with the caller.
		/// </summary>
		protected ImgReader (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Creates a new Java object through the no-argument Java constructor `()V`.
		/// </summary>
		[Register (".ctor", "()V", "")]
		public unsafe ImgReader () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the managed peer was already attached to a Java object, as
			// happens when Java side construction activates it. Returning here stops a second Java
			// object from being created.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Passes the runtime type of `this`, so a C# subclass gets its own Java counterpart
			// instead of this abstract class, which Java cannot instantiate.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
			// Takes ownership of the local reference from creation. It must be set before the Java
			// constructor runs, so that callbacks made during construction find this peer.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the Java constructor last, once the handle is attached, completing the
			// start/finish pair that must always be called in this order.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Cached callback delegate for `getImgHeight`. It stays null until the runtime first asks
		/// for it through the handler below.
		/// </summary>
		static global::System.Delegate? cb_getImgHeight;
#pragma warning disable 0169
		/// <summary>
		/// Reached only through the connector name `GetGetImgHeightHandler` in the `Register`
		/// attribute, which is why nothing in C# calls it. It returns the same delegate on every
		/// call after the first.
		/// </summary>
		static Delegate GetGetImgHeightHandler ()
		{
			// The delegate is built on first request. `JNINativeWrapper.CreateDelegate` wraps
			// `n_GetImgHeight` so that managed exceptions are handled at the JNI boundary.
			if (cb_getImgHeight == null)
				cb_getImgHeight = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetImgHeight);
			return cb_getImgHeight;
		}

		/// <summary>
		/// Java calls this when a managed subclass is involved. It looks up the C# peer for
		/// `native__this` with `DoNotTransfer`, because that reference belongs to the JNI caller,
		/// then reads the property so that any C# override runs.
		/// </summary>
		static int n_GetImgHeight (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Input.ImgReader? __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Input.ImgReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ImgHeight;
		}
#pragma warning restore 0169

		/// <summary>
		/// Invokes the Java `getImgHeight()`. A null argument pointer is passed because the `()I`
		/// signature takes no arguments and returns a Java int.
		/// </summary>
		public virtual unsafe int ImgHeight {
			[Register ("getImgHeight", "()I", "GetGetImgHeightHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getImgHeight.()I", this, null);
			}
		}

		/// <summary>
		/// Cached delegate for the `getImgULX` callback, null until its handler is first invoked.
		/// </summary>
		static global::System.Delegate? cb_getImgULX;
#pragma warning disable 0169
		/// <summary>
		/// Lazily wraps `n_GetImgULX` once and returns the cached delegate on later calls.
		/// </summary>
		static Delegate GetGetImgULXHandler ()
		{
			if (cb_getImgULX == null)
				cb_getImgULX = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetImgULX);
			return cb_getImgULX;
		}

		/// <summary>
		/// Bridges a Java call of `getImgULX` to the C# `ImgULX` property of the peer found for
		/// `native__this`.
		/// </summary>
		static int n_GetImgULX (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Input.ImgReader? __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Input.ImgReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ImgULX;
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java `getImgULX()` virtually, so an override on either side is honoured.
		/// </summary>
		public virtual unsafe int ImgULX {
			[Register ("getImgULX", "()I", "GetGetImgULXHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getImgULX.()I", this, null);
			}
		}

		/// <summary>
		/// Cached delegate for `getImgULY`, filled on first use by the handler below.
		/// </summary>
		static global::System.Delegate? cb_getImgULY;
#pragma warning disable 0169
		static Delegate GetGetImgULYHandler ()
		{
			if (cb_getImgULY == null)
				cb_getImgULY = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetImgULY);
			return cb_getImgULY;
		}

		/// <summary>
		/// Resolves the managed peer without taking ownership of the caller's reference, then
		/// returns its `ImgULY`.
		/// </summary>
		static int n_GetImgULY (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Input.ImgReader? __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Input.ImgReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ImgULY;
		}
#pragma warning restore 0169

		/// <summary>
		/// Forwards to Java `getImgULY()` with no arguments and returns its int result unchanged.
		/// </summary>
		public virtual unsafe int ImgULY {
			[Register ("getImgULY", "()I", "GetGetImgULYHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getImgULY.()I", this, null);
			}
		}

		/// <summary>
		/// Cached delegate for the `getImgWidth` callback.
		/// </summary>
		static global::System.Delegate? cb_getImgWidth;
#pragma warning disable 0169
		static Delegate GetGetImgWidthHandler ()
		{
			if (cb_getImgWidth == null)
				cb_getImgWidth = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetImgWidth);
			return cb_getImgWidth;
		}

		/// <summary>
		/// Lets Java reach a C# override of `ImgWidth` through the peer registered for
		/// `native__this`.
		/// </summary>
		static int n_GetImgWidth (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Input.ImgReader? __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Input.ImgReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ImgWidth;
		}
#pragma warning restore 0169

		/// <summary>
		/// Reads the value from Java `getImgWidth()` on every access; no result is kept in C#.
		/// </summary>
		public virtual unsafe int ImgWidth {
			[Register ("getImgWidth", "()I", "GetGetImgWidthHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getImgWidth.()I", this, null);
			}
		}

		/// <summary>
		/// Cached delegate for `getNomTileHeight`, built once on demand.
		/// </summary>
		static Delegate? cb_getNomTileHeight;
#pragma warning disable 0169
		static Delegate GetGetNomTileHeightHandler ()
		{
			if (cb_getNomTileHeight == null)
				cb_getNomTileHeight = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetNomTileHeight);
			return cb_getNomTileHeight;
		}

		/// <summary>
		/// Java-to-C# bridge for `NomTileHeight`, using the same peer lookup as the other
		/// callbacks.
		/// </summary>
		static int n_GetNomTileHeight (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Input.ImgReader? __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Input.ImgReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.NomTileHeight;
		}
#pragma warning restore 0169

		/// <summary>
		/// Invokes Java `getNomTileHeight()` and returns the int it yields.
		/// </summary>
		public virtual unsafe int NomTileHeight {
			[Register ("getNomTileHeight", "()I", "GetGetNomTileHeightHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getNomTileHeight.()I", this, null);
			}
		}

		/// <summary>
		/// Cached delegate for the `getNomTileWidth` callback.
		/// </summary>
		static Delegate? cb_getNomTileWidth;
#pragma warning disable 0169
		static Delegate GetGetNomTileWidthHandler ()
		{
			if (cb_getNomTileWidth == null)
				cb_getNomTileWidth = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetNomTileWidth);
			return cb_getNomTileWidth;
		}

		/// <summary>
		/// Resolves the peer and returns its `NomTileWidth`, so a C# override answers Java callers.
		/// </summary>
		static int n_GetNomTileWidth (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Input.ImgReader? __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Input.ImgReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.NomTileWidth;
		}
#pragma warning restore 0169

		/// <summary>
		/// Forwards to Java `getNomTileWidth()`.
		/// </summary>
		public virtual unsafe int NomTileWidth {
			[Register ("getNomTileWidth", "()I", "GetGetNomTileWidthHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getNomTileWidth.()I", this, null);
			}
		}

		/// <summary>
		/// Cached delegate for `getNumComps`.
		/// </summary>
		static Delegate? cb_getNumComps;
#pragma warning disable 0169
		static Delegate GetGetNumCompsHandler ()
		{
			if (cb_getNumComps == null)
				cb_getNumComps = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetNumComps);
			return cb_getNumComps;
		}

		/// <summary>
		/// Returns the C# peer's `NumComps` to the Java caller.
		/// </summary>
		static int n_GetNumComps (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Input.ImgReader? __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Input.ImgReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.NumComps;
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java `getNumComps()`. The per-component methods below take a component index `c`
		/// whose valid range is bounded by this count on the Java side.
		/// </summary>
		public virtual unsafe int NumComps {
			[Register ("getNumComps", "()I", "GetGetNumCompsHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getNumComps.()I", this, null);
			}
		}

		/// <summary>
		/// Cached delegate for the no-argument `getNumTiles`. It is kept apart from the `Coord`
		/// overload's delegate because their JNI signatures differ.
		/// </summary>
		static Delegate? cb_getNumTiles;
#pragma warning disable 0169
		static Delegate GetGetNumTilesHandler ()
		{
			if (cb_getNumTiles == null)
				cb_getNumTiles = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetNumTiles);
			return cb_getNumTiles;
		}

		/// <summary>
		/// Bridges Java `getNumTiles()` to the `NumTiles` property of the peer.
		/// </summary>
		static int n_GetNumTiles (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Input.ImgReader? __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Input.ImgReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.NumTiles;
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls the `()I` overload of Java `getNumTiles`; the `Coord` overload further down is a
		/// separate method with its own signature string.
		/// </summary>
		public virtual unsafe int NumTiles {
			[Register ("getNumTiles", "()I", "GetGetNumTilesHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getNumTiles.()I", this, null);
			}
		}

		/// <summary>
		/// Cached delegate for `getTileHeight`.
		/// </summary>
		static Delegate? cb_getTileHeight;
#pragma warning disable 0169
		static Delegate GetGetTileHeightHandler ()
		{
			if (cb_getTileHeight == null)
				cb_getTileHeight = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetTileHeight);
			return cb_getTileHeight;
		}

		/// <summary>
		/// Returns the peer's `TileHeight` to Java.
		/// </summary>
		static int n_GetTileHeight (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Input.ImgReader? __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Input.ImgReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.TileHeight;
		}
#pragma warning restore 0169

		/// <summary>
		/// Queries Java `getTileHeight()` on each access, so the value follows whatever tile Java
		/// currently considers current.
		/// </summary>
		public virtual unsafe int TileHeight {
			[Register ("getTileHeight", "()I", "GetGetTileHeightHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getTileHeight.()I", this, null);
			}
		}

		/// <summary>
		/// Cached delegate for `getTileIdx`.
		/// </summary>
		static Delegate? cb_getTileIdx;
#pragma warning disable 0169
		static Delegate GetGetTileIdxHandler ()
		{
			if (cb_getTileIdx == null)
				cb_getTileIdx = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetTileIdx);
			return cb_getTileIdx;
		}

		/// <summary>
		/// Bridges Java `getTileIdx` calls to the C# `TileIdx` property.
		/// </summary>
		static int n_GetTileIdx (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Input.ImgReader? __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Input.ImgReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.TileIdx;
		}
#pragma warning restore 0169

		/// <summary>
		/// Returns Java's `getTileIdx()`. The value can change after `SetTile` or `NextTile`,
		/// because both also run on the Java object.
		/// </summary>
		public virtual unsafe int TileIdx {
			[Register ("getTileIdx", "()I", "GetGetTileIdxHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getTileIdx.()I", this, null);
			}
		}

		/// <summary>
		/// Cached delegate for `getTilePartULX`.
		/// </summary>
		static Delegate? cb_getTilePartULX;
#pragma warning disable 0169
		static Delegate GetGetTilePartULXHandler ()
		{
			if (cb_getTilePartULX == null)
				cb_getTilePartULX = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetTilePartULX);
			return cb_getTilePartULX;
		}

		/// <summary>
		/// Returns the peer's `TilePartULX` to the Java caller.
		/// </summary>
		static int n_GetTilePartULX (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Input.ImgReader? __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Input.ImgReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.TilePartULX;
		}
#pragma warning restore 0169

		/// <summary>
		/// Forwards to Java `getTilePartULX()`.
		/// </summary>
		public virtual unsafe int TilePartULX {
			[Register ("getTilePartULX", "()I", "GetGetTilePartULXHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getTilePartULX.()I", this, null);
			}
		}

		/// <summary>
		/// Cached delegate for `getTilePartULY`.
		/// </summary>
		static Delegate? cb_getTilePartULY;
#pragma warning disable 0169
		static Delegate GetGetTilePartULYHandler ()
		{
			if (cb_getTilePartULY == null)
				cb_getTilePartULY = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetTilePartULY);
			return cb_getTilePartULY;
		}

		/// <summary>
		/// Resolves the peer and returns its `TilePartULY`.
		/// </summary>
		static int n_GetTilePartULY (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Input.ImgReader? __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Input.ImgReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.TilePartULY;
		}
#pragma warning restore 0169

		/// <summary>
		/// Forwards to Java `getTilePartULY()`.
		/// </summary>
		public virtual unsafe int TilePartULY {
			[Register ("getTilePartULY", "()I", "GetGetTilePartULYHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getTilePartULY.()I", this, null);
			}
		}

		/// <summary>
		/// Cached delegate for `getTileWidth`.
		/// </summary>
		static Delegate? cb_getTileWidth;
#pragma warning disable 0169
		static Delegate GetGetTileWidthHandler ()
		{
			if (cb_getTileWidth == null)
				cb_getTileWidth = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetTileWidth);
			return cb_getTileWidth;
		}

		/// <summary>
		/// Java-to-C# bridge for `TileWidth`.
		/// </summary>
		static int n_GetTileWidth (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Input.ImgReader? __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Input.ImgReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.TileWidth;
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java `getTileWidth()` and returns its int.
		/// </summary>
		public virtual unsafe int TileWidth {
			[Register ("getTileWidth", "()I", "GetGetTileWidthHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getTileWidth.()I", this, null);
			}
		}

		/// <summary>
		/// Cached delegate for `close`. It uses the `_JniMarshal_PP_V` shape because the method
		/// returns void.
		/// </summary>
		static Delegate? cb_close;
#pragma warning disable 0169
		static Delegate GetCloseHandler ()
		{
			if (cb_close == null)
				cb_close = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Close);
			return cb_close;
		}

		/// <summary>
		/// Runs the C# subclass's `Close` when Java calls `close()` on the object.
		/// </summary>
		static void n_Close (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Input.ImgReader? __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Input.ImgReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Close ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Abstract with no C# body, so every managed subclass must supply it; Java calls reach
		/// that override through `n_Close`.
		/// </summary>
		[Register ("close", "()V", "GetCloseHandler")]
		public abstract void Close ();

		/// <summary>
		/// Cached delegate for `getCompImgHeight(int)`. The `_I` suffix tells it apart from the
		/// delegates of no-argument members.
		/// </summary>
		static Delegate? cb_getCompImgHeight_I;
#pragma warning disable 0169
		static Delegate GetGetCompImgHeight_IHandler ()
		{
			if (cb_getCompImgHeight_I == null)
				cb_getCompImgHeight_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_GetCompImgHeight_I);
			return cb_getCompImgHeight_I;
		}

		/// <summary>
		/// Receives the component index `c` as a plain Java int and passes it unchanged to the C#
		/// method.
		/// </summary>
		static int n_GetCompImgHeight_I (IntPtr jnienv, IntPtr native__this, int c)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Input.ImgReader? __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Input.ImgReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetCompImgHeight (c);
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java `getCompImgHeight(c)`. For example, `GetCompImgHeight(2)` puts 2 in `__a[0]`
		/// and invokes `"getCompImgHeight.(I)I"`.
		/// </summary>
		[Register ("getCompImgHeight", "(I)I", "GetGetCompImgHeight_IHandler")]
		public virtual unsafe int GetCompImgHeight (int c)
		{
				// A one-slot argument buffer on the stack lives only for this call and needs no
				// heap allocation or freeing.
				JniArgumentValue* __a = stackalloc JniArgumentValue [1];
				__a [0] = new JniArgumentValue (c);
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getCompImgHeight.(I)I", this, __a);
		}

		/// <summary>
		/// Cached delegate for `getCompImgWidth(int)`.
		/// </summary>
		static Delegate? cb_getCompImgWidth_I;
#pragma warning disable 0169
		static Delegate GetGetCompImgWidth_IHandler ()
		{
			if (cb_getCompImgWidth_I == null)
				cb_getCompImgWidth_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_GetCompImgWidth_I);
			return cb_getCompImgWidth_I;
		}

		/// <summary>
		/// Forwards component index `c` from Java to the C# `GetCompImgWidth`.
		/// </summary>
		static int n_GetCompImgWidth_I (IntPtr jnienv, IntPtr native__this, int c)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Input.ImgReader? __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Input.ImgReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetCompImgWidth (c);
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java `getCompImgWidth(c)` with `c` packed into a single stack slot.
		/// </summary>
		[Register ("getCompImgWidth", "(I)I", "GetGetCompImgWidth_IHandler")]
		public virtual unsafe int GetCompImgWidth (int c)
		{
				JniArgumentValue* __a = stackalloc JniArgumentValue [1];
				__a [0] = new JniArgumentValue (c);
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getCompImgWidth.(I)I", this, __a);
		}

		/// <summary>
		/// Cached delegate for `getCompSubsX(int)`.
		/// </summary>
		static Delegate? cb_getCompSubsX_I;
#pragma warning disable 0169
		static Delegate GetGetCompSubsX_IHandler ()
		{
			if (cb_getCompSubsX_I == null)
				cb_getCompSubsX_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_GetCompSubsX_I);
			return cb_getCompSubsX_I;
		}

		/// <summary>
		/// Bridges Java `getCompSubsX(c)` to the C# method on the resolved peer.
		/// </summary>
		static int n_GetCompSubsX_I (IntPtr jnienv, IntPtr native__this, int c)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Input.ImgReader? __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Input.ImgReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetCompSubsX (c);
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java `getCompSubsX(c)`, following the same one-argument pattern as the other
		/// per-component getters.
		/// </summary>
		[Register ("getCompSubsX", "(I)I", "GetGetCompSubsX_IHandler")]
		public virtual unsafe int GetCompSubsX (int c)
		{
				JniArgumentValue* __a = stackalloc JniArgumentValue [1];
				__a [0] = new JniArgumentValue (c);
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getCompSubsX.(I)I", this, __a);
		}

		/// <summary>
		/// Cached delegate for `getCompSubsY(int)`.
		/// </summary>
		static Delegate? cb_getCompSubsY_I;
#pragma warning disable 0169
		static Delegate GetGetCompSubsY_IHandler ()
		{
			if (cb_getCompSubsY_I == null)
				cb_getCompSubsY_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_GetCompSubsY_I);
			return cb_getCompSubsY_I;
		}

		/// <summary>
		/// Forwards `c` from Java to the C# `GetCompSubsY`.
		/// </summary>
		static int n_GetCompSubsY_I (IntPtr jnienv, IntPtr native__this, int c)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Input.ImgReader? __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Input.ImgReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetCompSubsY (c);
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java `getCompSubsY(c)` and returns its int.
		/// </summary>
		[Register ("getCompSubsY", "(I)I", "GetGetCompSubsY_IHandler")]
		public virtual unsafe int GetCompSubsY (int c)
		{
				JniArgumentValue* __a = stackalloc JniArgumentValue [1];
				__a [0] = new JniArgumentValue (c);
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getCompSubsY.(I)I", this, __a);
		}

		/// <summary>
		/// Cached delegate for `getCompULX(int)`.
		/// </summary>
		static Delegate? cb_getCompULX_I;
#pragma warning disable 0169
		static Delegate GetGetCompULX_IHandler ()
		{
			if (cb_getCompULX_I == null)
				cb_getCompULX_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_GetCompULX_I);
			return cb_getCompULX_I;
		}

		/// <summary>
		/// Passes `c` from a Java caller through to the C# `GetCompULX`.
		/// </summary>
		static int n_GetCompULX_I (IntPtr jnienv, IntPtr native__this, int c)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Input.ImgReader? __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Input.ImgReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetCompULX (c);
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java `getCompULX(c)`.
		/// </summary>
		[Register ("getCompULX", "(I)I", "GetGetCompULX_IHandler")]
		public virtual unsafe int GetCompULX (int c)
		{
				JniArgumentValue* __a = stackalloc JniArgumentValue [1];
				__a [0] = new JniArgumentValue (c);
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getCompULX.(I)I", this, __a);
		}

		/// <summary>
		/// Cached delegate for `getCompULY(int)`.
		/// </summary>
		static Delegate? cb_getCompULY_I;
#pragma warning disable 0169
		static Delegate GetGetCompULY_IHandler ()
		{
			if (cb_getCompULY_I == null)
				cb_getCompULY_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_GetCompULY_I);
			return cb_getCompULY_I;
		}

		/// <summary>
		/// Passes `c` through to the C# `GetCompULY`.
		/// </summary>
		static int n_GetCompULY_I (IntPtr jnienv, IntPtr native__this, int c)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Input.ImgReader? __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Input.ImgReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetCompULY (c);
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java `getCompULY(c)`.
		/// </summary>
		[Register ("getCompULY", "(I)I", "GetGetCompULY_IHandler")]
		public virtual unsafe int GetCompULY (int c)
		{
				JniArgumentValue* __a = stackalloc JniArgumentValue [1];
				__a [0] = new JniArgumentValue (c);
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getCompULY.(I)I", this, __a);
		}

		/// <summary>
		/// Cached delegate for the `getNumTiles(Coord)` overload; its name carries the full
		/// parameter type to keep it distinct.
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
		/// Wraps the incoming `Coord` reference without taking ownership, calls the C# overload,
		/// and turns the returned object into a new local JNI reference that Java can receive.
		/// </summary>
		static IntPtr n_GetNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_ (IntPtr jnienv, IntPtr native__this, IntPtr native_co)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Input.ImgReader? __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Input.ImgReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var co = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord> (native_co, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetNumTiles (co));
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls the Java `getNumTiles(Coord)` overload, which takes and returns a `Coord`. The
		/// long signature string must match the Java declaration exactly for the lookup to succeed.
		/// </summary>
		[Register ("getNumTiles", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/Coord;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/Coord;", "GetGetNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_Handler")]
		public virtual unsafe Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord? GetNumTiles (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord? co)
		{
			try {
				JniArgumentValue* __a = stackalloc JniArgumentValue [1];
				// A null `co` is passed to Java as a null reference (`IntPtr.Zero`), so the Java
				// method decides what null means.
				__a [0] = new JniArgumentValue ((co == null) ? IntPtr.Zero : ((global::Java.Lang.Object) co).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getNumTiles.(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/Coord;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/Coord;", this, __a);
				// `TransferLocalRef` makes the returned wrapper own Java's local reference. A null
				// Java result comes back as null.
				return global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps `co` reachable until the Java call has returned, so its handle cannot be
				// released while Java is still using it.
				global::System.GC.KeepAlive (co);
			}
		}

		/// <summary>
		/// Cached delegate for `getTile(Coord)`.
		/// </summary>
		static Delegate? cb_getTile_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_;
#pragma warning disable 0169
		static Delegate GetGetTile_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_Handler ()
		{
			if (cb_getTile_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_ == null)
				cb_getTile_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetTile_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_);
			return cb_getTile_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_;
		}

		/// <summary>
		/// Wraps the Java `Coord` argument, runs the C# `GetTile`, and hands the result back to
		/// Java as a local reference.
		/// </summary>
		static IntPtr n_GetTile_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_ (IntPtr jnienv, IntPtr native__this, IntPtr native_co)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Input.ImgReader? __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Input.ImgReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var co = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord> (native_co, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetTile (co));
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java `getTile(Coord)`, converting between managed `Coord` wrappers and JNI handles
		/// in both directions.
		/// </summary>
		[Register ("getTile", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/Coord;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/Coord;", "GetGetTile_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_Handler")]
		public virtual unsafe Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord? GetTile (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord? co)
		{
			try {
				JniArgumentValue* __a = stackalloc JniArgumentValue [1];
				// As in `GetNumTiles`, a null argument becomes a Java null, and the handle of a
				// non-null `co` is passed without copying the object.
				__a [0] = new JniArgumentValue ((co == null) ? IntPtr.Zero : ((global::Java.Lang.Object) co).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getTile.(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/Coord;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/Coord;", this, __a);
				// The returned reference is owned by the new wrapper.
				return global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps `co` alive across the JNI call for the same reason as in `GetNumTiles`.
				global::System.GC.KeepAlive (co);
			}
		}

		/// <summary>
		/// Cached delegate for `getTileCompHeight(int, int)`, marshalled as two ints in and one int
		/// out.
		/// </summary>
		static Delegate? cb_getTileCompHeight_II;
#pragma warning disable 0169
		static Delegate GetGetTileCompHeight_IIHandler ()
		{
			if (cb_getTileCompHeight_II == null)
				cb_getTileCompHeight_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_I) n_GetTileCompHeight_II);
			return cb_getTileCompHeight_II;
		}

		/// <summary>
		/// Passes `t` and `c` from Java in the same order to the C# `GetTileCompHeight`.
		/// </summary>
		static int n_GetTileCompHeight_II (IntPtr jnienv, IntPtr native__this, int t, int c)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Input.ImgReader? __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Input.ImgReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetTileCompHeight (t, c);
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java `getTileCompHeight(t, c)`. The slot order must follow the `(II)` signature:
		/// `GetTileCompHeight(3, 1)` puts 3 in `__a[0]` and 1 in `__a[1]`.
		/// </summary>
		[Register ("getTileCompHeight", "(II)I", "GetGetTileCompHeight_IIHandler")]
		public virtual unsafe int GetTileCompHeight (int t, int c)
		{
				JniArgumentValue* __a = stackalloc JniArgumentValue [2];
				__a [0] = new JniArgumentValue (t);
				__a [1] = new JniArgumentValue (c);
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getTileCompHeight.(II)I", this, __a);
		}

		/// <summary>
		/// Cached delegate for `getTileCompWidth(int, int)`.
		/// </summary>
		static Delegate? cb_getTileCompWidth_II;
#pragma warning disable 0169
		static Delegate GetGetTileCompWidth_IIHandler ()
		{
			if (cb_getTileCompWidth_II == null)
				cb_getTileCompWidth_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_I) n_GetTileCompWidth_II);
			return cb_getTileCompWidth_II;
		}

		/// <summary>
		/// Forwards `t` then `c` to the C# `GetTileCompWidth`.
		/// </summary>
		static int n_GetTileCompWidth_II (IntPtr jnienv, IntPtr native__this, int t, int c)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Input.ImgReader? __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Input.ImgReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetTileCompWidth (t, c);
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java `getTileCompWidth(t, c)`. Swapping the two slots would silently send the
		/// arguments to the wrong parameters.
		/// </summary>
		[Register ("getTileCompWidth", "(II)I", "GetGetTileCompWidth_IIHandler")]
		public virtual unsafe int GetTileCompWidth (int t, int c)
		{
				JniArgumentValue* __a = stackalloc JniArgumentValue [2];
				__a [0] = new JniArgumentValue (t);
				__a [1] = new JniArgumentValue (c);
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getTileCompWidth.(II)I", this, __a);
		}

		/// <summary>
		/// Cached delegate for `isOrigSigned(int)`, which uses the `_Z` shape because the method
		/// returns a Java boolean.
		/// </summary>
		static Delegate? cb_isOrigSigned_I;
#pragma warning disable 0169
		static Delegate GetIsOrigSigned_IHandler ()
		{
			if (cb_isOrigSigned_I == null)
				cb_isOrigSigned_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_Z) n_IsOrigSigned_I);
			return cb_isOrigSigned_I;
		}

		/// <summary>
		/// Returns the C# subclass's answer for component `c` to the Java caller.
		/// </summary>
		static bool n_IsOrigSigned_I (IntPtr jnienv, IntPtr native__this, int c)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Input.ImgReader? __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Input.ImgReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsOrigSigned (c);
		}
#pragma warning restore 0169

		/// <summary>
		/// Abstract, so each managed subclass must decide the result per component; JNI signature
		/// `(I)Z` maps a Java int to a Java boolean.
		/// </summary>
		[Register ("isOrigSigned", "(I)Z", "GetIsOrigSigned_IHandler")]
		public abstract bool IsOrigSigned (int c);

		/// <summary>
		/// Cached delegate for `nextTile()`.
		/// </summary>
		static Delegate? cb_nextTile;
#pragma warning disable 0169
		static Delegate GetNextTileHandler ()
		{
			if (cb_nextTile == null)
				cb_nextTile = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_NextTile);
			return cb_nextTile;
		}

		/// <summary>
		/// Runs the peer's `NextTile` when Java advances the tile.
		/// </summary>
		static void n_NextTile (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Input.ImgReader? __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Input.ImgReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.NextTile ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java `nextTile()` with no arguments. Tile-dependent getters such as `TileIdx`
		/// report Java's view after the call.
		/// </summary>
		[Register ("nextTile", "()V", "GetNextTileHandler")]
		public virtual unsafe void NextTile ()
		{
			_members.InstanceMethods.InvokeVirtualVoidMethod ("nextTile.()V", this, null);
		}

		/// <summary>
		/// Cached delegate for `setTile(int, int)`.
		/// </summary>
		static Delegate? cb_setTile_II;
#pragma warning disable 0169
		static Delegate GetSetTile_IIHandler ()
		{
			if (cb_setTile_II == null)
				cb_setTile_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_V) n_SetTile_II);
			return cb_setTile_II;
		}

		/// <summary>
		/// Passes `x` and `y` from Java, in that order, to the C# `SetTile`.
		/// </summary>
		static void n_SetTile_II (IntPtr jnienv, IntPtr native__this, int x, int y)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Input.ImgReader? __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Input.ImgReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetTile (x, y);
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java `setTile(x, y)`, with `x` in slot 0 and `y` in slot 1 to match `(II)V`.
		/// </summary>
		[Register ("setTile", "(II)V", "GetSetTile_IIHandler")]
		public virtual unsafe void SetTile (int x, int y)
		{
				JniArgumentValue* __a = stackalloc JniArgumentValue [2];
				__a [0] = new JniArgumentValue (x);
				__a [1] = new JniArgumentValue (y);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setTile.(II)V", this, __a);
		}

		/// <summary>
		/// Cached delegate for `getCompData(DataBlk, int)`, which takes a reference and an int and
		/// returns a reference.
		/// </summary>
		static Delegate? cb_getCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_I;
#pragma warning disable 0169
		static Delegate GetGetCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_IHandler ()
		{
			if (cb_getCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_I == null)
				cb_getCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_L) n_GetCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_I);
			return cb_getCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_I;
		}

		/// <summary>
		/// Wraps the Java `DataBlk` without taking ownership, runs the C# override with `c`, and
		/// returns its result to Java as a fresh local reference.
		/// </summary>
		static IntPtr n_GetCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_I (IntPtr jnienv, IntPtr native__this, IntPtr native_blk, int c)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Input.ImgReader? __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Input.ImgReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var blk = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk> (native_blk, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetCompData (blk, c));
		}
#pragma warning restore 0169

		/// <summary>
		/// Abstract, so a managed subclass must implement it. Java callers reach that override
		/// through `n_GetCompData_...`.
		/// </summary>
		[Register ("getCompData", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;I)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;", "GetGetCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_IHandler")]
		public abstract Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk? GetCompData (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk? blk, int c);

		/// <summary>
		/// Cached delegate for `getFixedPoint(int)`.
		/// </summary>
		static Delegate? cb_getFixedPoint_I;
#pragma warning disable 0169
		static Delegate GetGetFixedPoint_IHandler ()
		{
			if (cb_getFixedPoint_I == null)
				cb_getFixedPoint_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_GetFixedPoint_I);
			return cb_getFixedPoint_I;
		}

		/// <summary>
		/// Returns the subclass's `GetFixedPoint` value for component `c` to Java.
		/// </summary>
		static int n_GetFixedPoint_I (IntPtr jnienv, IntPtr native__this, int c)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Input.ImgReader? __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Input.ImgReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetFixedPoint (c);
		}
#pragma warning restore 0169

		/// <summary>
		/// Abstract; every managed subclass must return an int for each component index `c` that
		/// Java may ask about.
		/// </summary>
		[Register ("getFixedPoint", "(I)I", "GetGetFixedPoint_IHandler")]
		public abstract int GetFixedPoint (int c);

		/// <summary>
		/// Cached delegate for `getInternCompData(DataBlk, int)`.
		/// </summary>
		static Delegate? cb_getInternCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_I;
#pragma warning disable 0169
		static Delegate GetGetInternCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_IHandler ()
		{
			if (cb_getInternCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_I == null)
				cb_getInternCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_L) n_GetInternCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_I);
			return cb_getInternCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_I;
		}

		/// <summary>
		/// Same marshalling as `GetCompData`: the `DataBlk` argument is borrowed, and the returned
		/// block is handed back as a new local reference.
		/// </summary>
		static IntPtr n_GetInternCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_I (IntPtr jnienv, IntPtr native__this, IntPtr native_blk, int c)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Input.ImgReader? __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Input.ImgReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var blk = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk> (native_blk, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetInternCompData (blk, c));
		}
#pragma warning restore 0169

		/// <summary>
		/// Abstract counterpart of `GetCompData` that a managed subclass must also implement. Java
		/// reaches it only through the callback above.
		/// </summary>
		[Register ("getInternCompData", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;I)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;", "GetGetInternCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_IHandler")]
		public abstract Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk? GetInternCompData (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk? blk, int c);

		/// <summary>
		/// Cached delegate for `getNomRangeBits(int)`.
		/// </summary>
		static Delegate? cb_getNomRangeBits_I;
#pragma warning disable 0169
		static Delegate GetGetNomRangeBits_IHandler ()
		{
			if (cb_getNomRangeBits_I == null)
				cb_getNomRangeBits_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_GetNomRangeBits_I);
			return cb_getNomRangeBits_I;
		}

		/// <summary>
		/// Bridges Java `getNomRangeBits(c)` to the C# override on the resolved peer.
		/// </summary>
		static int n_GetNomRangeBits_I (IntPtr jnienv, IntPtr native__this, int c)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Input.ImgReader? __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Input.ImgReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetNomRangeBits (c);
		}
#pragma warning restore 0169

		/// <summary>
		/// Abstract; a managed subclass supplies the int for each component, and Java reads it
		/// through `n_GetNomRangeBits_I`.
		/// </summary>
		[Register ("getNomRangeBits", "(I)I", "GetGetNomRangeBits_IHandler")]
		public abstract int GetNomRangeBits (int c);

	}
}
