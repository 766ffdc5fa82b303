/*
 * Exposes a Java class that implements the IImgData interface to managed code, forwarding every
 * image, tile and component query over JNI to the Java object behind this wrapper. Each query has
 * three parts: a public virtual member that calls the Java method through the shared _members
 * table, a static n_ callback that Java can call so a managed subclass override answers, and a
 * handler getter that builds and caches that callback's delegate. The handler getter is the one
 * named in the member's Register attribute. Two protected properties read and write the Java
 * fields imgdatasrc and tIdx directly. The managed object keeps no per-instance copies of these
 * values, so every read goes to Java and NextTile and SetTile only change Java-side state.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image
{
	/// <summary>
	/// DoNotGenerateAcw=true means the Java class named here must already exist, so the build
	/// creates no Java wrapper class for this type and binds to that class by name.
	/// </summary>
	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/image/ImgDataAdapter", DoNotGenerateAcw=true)]
	public abstract class ImgDataAdapter : global::Java.Lang.Object, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IImgData {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image']/class[@name='ImgDataAdapter']/field[@name='imgdatasrc']"
		[Register ("imgdatasrc")]
		protected Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IImgData Imgdatasrc {
			// Reads the Java field straight through JNI, so no Java getter runs and any override
			// of one is bypassed.
			get {
				// The id has the form "name.signature". It names the field imgdatasrc and gives
				// its JNI type as an ImgData object reference, which _members resolves and caches
				// on first use.
				const string __id = "imgdatasrc.Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/ImgData;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				// GetObjectValue returns a fresh local reference, and TransferLocalRef hands it to
				// the wrapper, which releases it. If the Java field is null, the handle is zero
				// and the result is null.
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IImgData> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Writes the Java field directly, replacing whatever source object it held.
			set {
				const string __id = "imgdatasrc.Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/ImgData;";
				// A null value becomes a zero handle, which stores Java null in the field.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					// After this assignment the Java field holds its own reference to the object,
					// so the local reference below can be dropped without losing the object.
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					// Runs even when SetValue throws, so each set frees the local reference it
					// created and repeated sets do not fill the JNI local reference table.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image']/class[@name='ImgDataAdapter']/field[@name='tIdx']"
		[Register ("tIdx")]
		protected int TIdx {
			// Plain int field access: nothing on the Java side runs. A Java getTileIdx override
			// can therefore return a value other than this field.
			get {
				const string __id = "tIdx.I";
				// The id "tIdx.I" names the field and gives its JNI type as int.
				return _members.InstanceFields.GetInt32Value (__id, this);
			}
			// Stores the value with no range check; any bounds check has to happen in Java code
			// that reads the field.
			set {
				const string __id = "tIdx.I";
				// SetValue writes a primitive, so no JNI references are created and nothing needs
				// freeing.
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		/// <summary>
		/// One table shared by all instances. It holds the Java class reference and caches the
		/// field and method ids looked up by the id strings below. Every member in this class
		/// depends on it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/image/ImgDataAdapter", typeof (ImgDataAdapter));

		/// <summary>
		/// Returns the raw JNI handle of the Java class; `new` hides the inherited member of the
		/// same name.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base Java.Lang.Object this class's table, so inherited operations look up
		/// members on this Java class.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1201:Do not expose generic JavaPeerContainer types", Justification = "Required to preserve API")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Both threshold members come from _members: the Java class handle here and the managed
		/// type below. Through these, the base class learns which Java class and managed type this
		/// wrapper layer stands for.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Same handle as class_ref.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// The managed type _members was built for, which is ImgDataAdapter itself.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists instead of creating one. transfer says whether
		/// this wrapper takes over the given reference or leaves it with the caller.
		/// </summary>
		protected ImgDataAdapter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image']/class[@name='ImgDataAdapter']/constructor[@name='ImgDataAdapter' and count(parameter)=1 and parameter[1][@type='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image.ImgData']]"
		[Register (".ctor", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/ImgData;)V", "")]
		protected unsafe ImgDataAdapter (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IImgData src) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means the Java object is already bound to this wrapper, so creating
			// a second Java object is skipped.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// The argument array lives on the stack and is only valid during this call, so no
				// heap allocation is made for it.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null src is passed to Java as null, not rejected here.
				__args [0] = new JniArgumentValue (src == null ? IntPtr.Zero : ((global::Java.Lang.Object) src).Handle);
				// StartCreateInstance makes the Java object for the runtime type given by
				// GetType(), matching the constructor signature. The constructor signature string
				// must match the Register attribute above.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/ImgData;)V", GetType (), __args);
				// Binds the handle before FinishCreateInstance runs. Any call from the Java
				// constructor into an n_ callback can then resolve this wrapper instead of finding
				// no peer.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Completes construction with the same signature and arguments used in the start
				// step.
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/ImgData;)V", this, __args);
			} finally {
				// Keeps the src wrapper reachable until the Java constructor has used its handle,
				// so it cannot be collected in the middle of the call.
				global::System.GC.KeepAlive (src);
			}
		}

		/// <summary>
		/// Cached callback delegate for getImgHeight. It is static, so it is shared by all
		/// instances and built at most once per process unless two threads race on first use.
		/// </summary>
		static Delegate cb_getImgHeight;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on ImgHeight. It is called when Java code calls a
		/// getImgHeight that a managed subclass overrides.
		/// </summary>
		static Delegate GetGetImgHeightHandler ()
		{
			// Lazy creation: the first call wraps n_GetImgHeight, and later calls return the
			// stored delegate.
			if (cb_getImgHeight == null)
				cb_getImgHeight = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetImgHeight);
			return cb_getImgHeight;
		}

		/// <summary>
		/// Entry point for Java calls to getImgHeight. jnienv and native__this arrive as raw
		/// handles from the JNI call.
		/// </summary>
		static int n_GetImgHeight (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer: the reference belongs to the calling JNI frame, so this lookup must
			// not free it.
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.ImgDataAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.ImgDataAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Dispatches to the virtual property, so a managed override supplies the answer Java
			// receives.
			return __this.ImgHeight;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image']/class[@name='ImgDataAdapter']/method[@name='getImgHeight' and count(parameter)=0]"
		public virtual unsafe int ImgHeight {
			// The third Register argument ties this getter to GetGetImgHeightHandler, which the
			// runtime uses to find the n_ callback.
			[Register ("getImgHeight", "()I", "GetGetImgHeightHandler")]
			get {
				// No parameters, so the argument pointer is null. The result is whatever the Java
				// getImgHeight returns.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getImgHeight.()I", this, null);
			}
		}

		/// <summary>
		/// Same caching scheme as cb_getImgHeight, for getImgULX.
		/// </summary>
		static Delegate cb_getImgULX;
#pragma warning disable 0169
		/// <summary>
		/// Returns the delegate for n_GetImgULX and creates it on first request.
		/// </summary>
		static Delegate GetGetImgULXHandler ()
		{
			// The cast to _JniMarshal_PP_I fixes the delegate shape to (env, this) returning int,
			// which matches n_GetImgULX.
			if (cb_getImgULX == null)
				cb_getImgULX = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetImgULX);
			return cb_getImgULX;
		}

		/// <summary>
		/// Called by Java for getImgULX on a managed subclass and returns the managed property's
		/// value as a JNI int.
		/// </summary>
		static int n_GetImgULX (IntPtr jnienv, IntPtr native__this)
		{
			// Finds the existing wrapper for the Java object without taking ownership of its
			// reference.
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.ImgDataAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.ImgDataAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ImgULX;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image']/class[@name='ImgDataAdapter']/method[@name='getImgULX' and count(parameter)=0]"
		public virtual unsafe int ImgULX {
			// Register links this getter to the Java method getImgULX with signature ()I.
			[Register ("getImgULX", "()I", "GetGetImgULXHandler")]
			get {
				// Forwards to Java. Nothing is cached on the managed side, so each read is a fresh
				// JNI call.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getImgULX.()I", this, null);
			}
		}

		/// <summary>
		/// Delegate cache for getImgULY, filled on first request.
		/// </summary>
		static Delegate cb_getImgULY;
#pragma warning disable 0169
		static Delegate GetGetImgULYHandler ()
		{
			// Built once; later calls to the handler getter reuse this delegate.
			if (cb_getImgULY == null)
				cb_getImgULY = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetImgULY);
			return cb_getImgULY;
		}

		/// <summary>
		/// Java-to-managed entry for getImgULY, mirroring n_GetImgULX for the other axis name.
		/// </summary>
		static int n_GetImgULY (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.ImgDataAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.ImgDataAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Virtual dispatch lets a subclass override decide the value Java sees.
			return __this.ImgULY;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image']/class[@name='ImgDataAdapter']/method[@name='getImgULY' and count(parameter)=0]"
		public virtual unsafe int ImgULY {
			[Register ("getImgULY", "()I", "GetGetImgULYHandler")]
			get {
				// Calls getImgULY on the Java object with no arguments.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getImgULY.()I", this, null);
			}
		}

		/// <summary>
		/// Delegate cache for getImgWidth.
		/// </summary>
		static Delegate cb_getImgWidth;
#pragma warning disable 0169
		static Delegate GetGetImgWidthHandler ()
		{
			// Wraps n_GetImgWidth the first time the runtime asks for the handler.
			if (cb_getImgWidth == null)
				cb_getImgWidth = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetImgWidth);
			return cb_getImgWidth;
		}

		/// <summary>
		/// Called when Java invokes getImgWidth on an instance whose managed class overrides
		/// ImgWidth.
		/// </summary>
		static int n_GetImgWidth (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.ImgDataAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.ImgDataAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed property value unchanged to the Java caller.
			return __this.ImgWidth;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image']/class[@name='ImgDataAdapter']/method[@name='getImgWidth' and count(parameter)=0]"
		public virtual unsafe int ImgWidth {
			[Register ("getImgWidth", "()I", "GetGetImgWidthHandler")]
			get {
				// Reads the value from the Java getImgWidth on every access.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getImgWidth.()I", this, null);
			}
		}

		/// <summary>
		/// Delegate cache for getNomTileHeight.
		/// </summary>
		static Delegate cb_getNomTileHeight;
#pragma warning disable 0169
		static Delegate GetGetNomTileHeightHandler ()
		{
			// Creates the delegate lazily, in the same pattern as the other int getters.
			if (cb_getNomTileHeight == null)
				cb_getNomTileHeight = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetNomTileHeight);
			return cb_getNomTileHeight;
		}

		/// <summary>
		/// Java entry for getNomTileHeight, resolving the wrapper from native__this.
		/// </summary>
		static int n_GetNomTileHeight (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.ImgDataAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.ImgDataAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Answers through the virtual property, so overrides apply.
			return __this.NomTileHeight;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image']/class[@name='ImgDataAdapter']/method[@name='getNomTileHeight' and count(parameter)=0]"
		public virtual unsafe int NomTileHeight {
			[Register ("getNomTileHeight", "()I", "GetGetNomTileHeightHandler")]
			get {
				// Forwards to the Java getNomTileHeight with no arguments.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getNomTileHeight.()I", this, null);
			}
		}

		/// <summary>
		/// Delegate cache for getNomTileWidth.
		/// </summary>
		static Delegate cb_getNomTileWidth;
#pragma warning disable 0169
		static Delegate GetGetNomTileWidthHandler ()
		{
			// Built on first use from n_GetNomTileWidth.
			if (cb_getNomTileWidth == null)
				cb_getNomTileWidth = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetNomTileWidth);
			return cb_getNomTileWidth;
		}

		/// <summary>
		/// Java entry for getNomTileWidth on an overriding subclass.
		/// </summary>
		static int n_GetNomTileWidth (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.ImgDataAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.ImgDataAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The returned int goes straight back to Java.
			return __this.NomTileWidth;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image']/class[@name='ImgDataAdapter']/method[@name='getNomTileWidth' and count(parameter)=0]"
		public virtual unsafe int NomTileWidth {
			[Register ("getNomTileWidth", "()I", "GetGetNomTileWidthHandler")]
			get {
				// Calls the Java getNomTileWidth on each read.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getNomTileWidth.()I", this, null);
			}
		}

		/// <summary>
		/// Delegate cache for getNumComps.
		/// </summary>
		static Delegate cb_getNumComps;
#pragma warning disable 0169
		static Delegate GetGetNumCompsHandler ()
		{
			// The cast fixes the delegate to the (env, this) returning int shape of n_GetNumComps.
			if (cb_getNumComps == null)
				cb_getNumComps = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetNumComps);
			return cb_getNumComps;
		}

		/// <summary>
		/// Java entry for getNumComps.
		/// </summary>
		static int n_GetNumComps (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.ImgDataAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.ImgDataAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the virtual NumComps, so a managed override's count is what Java receives.
			return __this.NumComps;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image']/class[@name='ImgDataAdapter']/method[@name='getNumComps' and count(parameter)=0]"
		public virtual unsafe int NumComps {
			[Register ("getNumComps", "()I", "GetGetNumCompsHandler")]
			get {
				// Returns the Java getNumComps result. The methods below that take the argument c
				// receive it unchecked against this count.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getNumComps.()I", this, null);
			}
		}

		/// <summary>
		/// Delegate cache for the parameterless getNumTiles. The overload that takes a Coord has
		/// its own cache further down.
		/// </summary>
		static Delegate cb_getNumTiles;
#pragma warning disable 0169
		static Delegate GetGetNumTilesHandler ()
		{
			// Built lazily from n_GetNumTiles.
			if (cb_getNumTiles == null)
				cb_getNumTiles = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetNumTiles);
			return cb_getNumTiles;
		}

		static int n_GetNumTiles (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.ImgDataAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.ImgDataAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Dispatches to the NumTiles property, not the GetNumTiles method.
			return __this.NumTiles;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image']/class[@name='ImgDataAdapter']/method[@name='getNumTiles' and count(parameter)=0]"
		public virtual unsafe int NumTiles {
			[Register ("getNumTiles", "()I", "GetGetNumTilesHandler")]
			get {
				// The "getNumTiles.()I" id picks the int overload, not the Coord-returning one.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getNumTiles.()I", this, null);
			}
		}

		/// <summary>
		/// Delegate cache for getTileHeight.
		/// </summary>
		static Delegate cb_getTileHeight;
#pragma warning disable 0169
		static Delegate GetGetTileHeightHandler ()
		{
			// Wraps n_GetTileHeight on first request.
			if (cb_getTileHeight == null)
				cb_getTileHeight = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetTileHeight);
			return cb_getTileHeight;
		}

		/// <summary>
		/// Java entry for getTileHeight on an overriding subclass.
		/// </summary>
		static int n_GetTileHeight (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.ImgDataAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.ImgDataAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed property's value to Java.
			return __this.TileHeight;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image']/class[@name='ImgDataAdapter']/method[@name='getTileHeight' and count(parameter)=0]"
		public virtual unsafe int TileHeight {
			[Register ("getTileHeight", "()I", "GetGetTileHeightHandler")]
			get {
				// Calls the Java getTileHeight; the value can change after NextTile or SetTile,
				// since each read is a fresh call.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getTileHeight.()I", this, null);
			}
		}

		/// <summary>
		/// Delegate cache for getTileIdx.
		/// </summary>
		static Delegate cb_getTileIdx;
#pragma warning disable 0169
		static Delegate GetGetTileIdxHandler ()
		{
			// Created once from n_GetTileIdx.
			if (cb_getTileIdx == null)
				cb_getTileIdx = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetTileIdx);
			return cb_getTileIdx;
		}

		/// <summary>
		/// Java entry for getTileIdx.
		/// </summary>
		static int n_GetTileIdx (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.ImgDataAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.ImgDataAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Answers through the TileIdx property, not the TIdx field accessor, so the two can
			// differ if getTileIdx is overridden.
			return __this.TileIdx;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image']/class[@name='ImgDataAdapter']/method[@name='getTileIdx' and count(parameter)=0]"
		public virtual unsafe int TileIdx {
			[Register ("getTileIdx", "()I", "GetGetTileIdxHandler")]
			get {
				// Calls the Java getTileIdx method instead of reading the tIdx field.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getTileIdx.()I", this, null);
			}
		}

		/// <summary>
		/// Delegate cache for getTilePartULX.
		/// </summary>
		static Delegate cb_getTilePartULX;
#pragma warning disable 0169
		static Delegate GetGetTilePartULXHandler ()
		{
			// Built on first use from n_GetTilePartULX.
			if (cb_getTilePartULX == null)
				cb_getTilePartULX = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetTilePartULX);
			return cb_getTilePartULX;
		}

		/// <summary>
		/// Java entry for getTilePartULX on an overriding subclass.
		/// </summary>
		static int n_GetTilePartULX (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.ImgDataAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.ImgDataAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Virtual dispatch to the managed property.
			return __this.TilePartULX;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image']/class[@name='ImgDataAdapter']/method[@name='getTilePartULX' and count(parameter)=0]"
		public virtual unsafe int TilePartULX {
			[Register ("getTilePartULX", "()I", "GetGetTilePartULXHandler")]
			get {
				// Forwards to the Java getTilePartULX with no arguments.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getTilePartULX.()I", this, null);
			}
		}

		/// <summary>
		/// Delegate cache for getTilePartULY.
		/// </summary>
		static Delegate cb_getTilePartULY;
#pragma warning disable 0169
		static Delegate GetGetTilePartULYHandler ()
		{
			// Lazily wraps n_GetTilePartULY.
			if (cb_getTilePartULY == null)
				cb_getTilePartULY = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetTilePartULY);
			return cb_getTilePartULY;
		}

		/// <summary>
		/// Java entry for getTilePartULY.
		/// </summary>
		static int n_GetTilePartULY (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.ImgDataAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.ImgDataAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed override's value, if any, to Java.
			return __this.TilePartULY;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image']/class[@name='ImgDataAdapter']/method[@name='getTilePartULY' and count(parameter)=0]"
		public virtual unsafe int TilePartULY {
			[Register ("getTilePartULY", "()I", "GetGetTilePartULYHandler")]
			get {
				// Calls the Java getTilePartULY on each read.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getTilePartULY.()I", this, null);
			}
		}

		/// <summary>
		/// Delegate cache for getTileWidth.
		/// </summary>
		static Delegate cb_getTileWidth;
#pragma warning disable 0169
		static Delegate GetGetTileWidthHandler ()
		{
			// Created from n_GetTileWidth on first request.
			if (cb_getTileWidth == null)
				cb_getTileWidth = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetTileWidth);
			return cb_getTileWidth;
		}

		/// <summary>
		/// Java entry for getTileWidth.
		/// </summary>
		static int n_GetTileWidth (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.ImgDataAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.ImgDataAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Dispatches to the virtual TileWidth property.
			return __this.TileWidth;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image']/class[@name='ImgDataAdapter']/method[@name='getTileWidth' and count(parameter)=0]"
		public virtual unsafe int TileWidth {
			[Register ("getTileWidth", "()I", "GetGetTileWidthHandler")]
			get {
				// Forwards to the Java getTileWidth with no arguments.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getTileWidth.()I", this, null);
			}
		}

		/// <summary>
		/// Delegate cache for getCompImgHeight. The _I suffix matches its single int parameter.
		/// </summary>
		static Delegate cb_getCompImgHeight_I;
#pragma warning disable 0169
		static Delegate GetGetCompImgHeight_IHandler ()
		{
			// _JniMarshal_PPI_I adds one int argument after env and this, matching
			// n_GetCompImgHeight_I.
			if (cb_getCompImgHeight_I == null)
				cb_getCompImgHeight_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_GetCompImgHeight_I);
			return cb_getCompImgHeight_I;
		}

		/// <summary>
		/// Java entry for getCompImgHeight; c arrives as a plain JNI int and needs no conversion.
		/// </summary>
		static int n_GetCompImgHeight_I (IntPtr jnienv, IntPtr native__this, int c)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.ImgDataAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.ImgDataAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Passes c through unchanged to the virtual method, so an override sees the same value
			// Java sent.
			return __this.GetCompImgHeight (c);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image']/class[@name='ImgDataAdapter']/method[@name='getCompImgHeight' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getCompImgHeight", "(I)I", "GetGetCompImgHeight_IHandler")]
		public virtual unsafe int GetCompImgHeight (int c)
		{
			// The id pairs the method name with its JNI signature (I)I: one int in, one int out.
			const string __id = "getCompImgHeight.(I)I";
			// One stack slot, for c. It is valid only until this method returns.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (c);
			// No range check on c here; an out-of-range value is left to the Java side to handle.
			return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
		}

		/// <summary>
		/// Delegate cache for getCompImgWidth.
		/// </summary>
		static Delegate cb_getCompImgWidth_I;
#pragma warning disable 0169
		static Delegate GetGetCompImgWidth_IHandler ()
		{
			// Built once from n_GetCompImgWidth_I.
			if (cb_getCompImgWidth_I == null)
				cb_getCompImgWidth_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_GetCompImgWidth_I);
			return cb_getCompImgWidth_I;
		}

		/// <summary>
		/// Java entry for getCompImgWidth with its int argument c.
		/// </summary>
		static int n_GetCompImgWidth_I (IntPtr jnienv, IntPtr native__this, int c)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.ImgDataAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.ImgDataAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards c to the virtual method without changing it.
			return __this.GetCompImgWidth (c);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image']/class[@name='ImgDataAdapter']/method[@name='getCompImgWidth' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getCompImgWidth", "(I)I", "GetGetCompImgWidth_IHandler")]
		public virtual unsafe int GetCompImgWidth (int c)
		{
			const string __id = "getCompImgWidth.(I)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Packs c as the only JNI argument.
			__args [0] = new JniArgumentValue (c);
			// Returns the Java getCompImgWidth result for c.
			return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
		}

		/// <summary>
		/// Delegate cache for getCompSubsX.
		/// </summary>
		static Delegate cb_getCompSubsX_I;
#pragma warning disable 0169
		static Delegate GetGetCompSubsX_IHandler ()
		{
			// Wraps n_GetCompSubsX_I on first request.
			if (cb_getCompSubsX_I == null)
				cb_getCompSubsX_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_GetCompSubsX_I);
			return cb_getCompSubsX_I;
		}

		/// <summary>
		/// Java entry for getCompSubsX.
		/// </summary>
		static int n_GetCompSubsX_I (IntPtr jnienv, IntPtr native__this, int c)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.ImgDataAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.ImgDataAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// An override of GetCompSubsX decides the value Java receives.
			return __this.GetCompSubsX (c);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image']/class[@name='ImgDataAdapter']/method[@name='getCompSubsX' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getCompSubsX", "(I)I", "GetGetCompSubsX_IHandler")]
		public virtual unsafe int GetCompSubsX (int c)
		{
			// The id selects getCompSubsX with signature (I)I.
			const string __id = "getCompSubsX.(I)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// c is the single argument.
			__args [0] = new JniArgumentValue (c);
			// Returns the Java getCompSubsX result as an int.
			return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
		}

		/// <summary>
		/// Delegate cache for getCompSubsY.
		/// </summary>
		static Delegate cb_getCompSubsY_I;
#pragma warning disable 0169
		static Delegate GetGetCompSubsY_IHandler ()
		{
			// Created lazily from n_GetCompSubsY_I.
			if (cb_getCompSubsY_I == null)
				cb_getCompSubsY_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_GetCompSubsY_I);
			return cb_getCompSubsY_I;
		}

		/// <summary>
		/// Java entry for getCompSubsY with argument c.
		/// </summary>
		static int n_GetCompSubsY_I (IntPtr jnienv, IntPtr native__this, int c)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.ImgDataAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.ImgDataAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Dispatches to the virtual method with c unchanged.
			return __this.GetCompSubsY (c);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image']/class[@name='ImgDataAdapter']/method[@name='getCompSubsY' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getCompSubsY", "(I)I", "GetGetCompSubsY_IHandler")]
		public virtual unsafe int GetCompSubsY (int c)
		{
			// The id selects getCompSubsY with signature (I)I.
			const string __id = "getCompSubsY.(I)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Stores c in the single argument slot.
			__args [0] = new JniArgumentValue (c);
			// Invokes the Java getCompSubsY and returns its int.
			return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
		}

		/// <summary>
		/// Delegate cache for getCompULX.
		/// </summary>
		static Delegate cb_getCompULX_I;
#pragma warning disable 0169
		static Delegate GetGetCompULX_IHandler ()
		{
			// Built from n_GetCompULX_I the first time.
			if (cb_getCompULX_I == null)
				cb_getCompULX_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_GetCompULX_I);
			return cb_getCompULX_I;
		}

		/// <summary>
		/// Java entry for getCompULX.
		/// </summary>
		static int n_GetCompULX_I (IntPtr jnienv, IntPtr native__this, int c)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.ImgDataAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.ImgDataAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Virtual dispatch with the Java-supplied c.
			return __this.GetCompULX (c);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image']/class[@name='ImgDataAdapter']/method[@name='getCompULX' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getCompULX", "(I)I", "GetGetCompULX_IHandler")]
		public virtual unsafe int GetCompULX (int c)
		{
			// The id selects getCompULX with signature (I)I.
			const string __id = "getCompULX.(I)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// c is passed as the one JNI argument.
			__args [0] = new JniArgumentValue (c);
			// Returns the Java getCompULX value for c.
			return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
		}

		/// <summary>
		/// Delegate cache for getCompULY.
		/// </summary>
		static Delegate cb_getCompULY_I;
#pragma warning disable 0169
		static Delegate GetGetCompULY_IHandler ()
		{
			// Wraps n_GetCompULY_I on first request.
			if (cb_getCompULY_I == null)
				cb_getCompULY_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_GetCompULY_I);
			return cb_getCompULY_I;
		}

		/// <summary>
		/// Java entry for getCompULY.
		/// </summary>
		static int n_GetCompULY_I (IntPtr jnienv, IntPtr native__this, int c)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.ImgDataAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.ImgDataAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Hands c to the virtual method unchanged.
			return __this.GetCompULY (c);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image']/class[@name='ImgDataAdapter']/method[@name='getCompULY' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getCompULY", "(I)I", "GetGetCompULY_IHandler")]
		public virtual unsafe int GetCompULY (int c)
		{
			// The id selects getCompULY with signature (I)I.
			const string __id = "getCompULY.(I)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Stores c as the only argument.
			__args [0] = new JniArgumentValue (c);
			// Returns the Java getCompULY value for c.
			return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
		}

		/// <summary>
		/// Delegate cache for getNomRangeBits.
		/// </summary>
		static Delegate cb_getNomRangeBits_I;
#pragma warning disable 0169
		static Delegate GetGetNomRangeBits_IHandler ()
		{
			// Created once from n_GetNomRangeBits_I.
			if (cb_getNomRangeBits_I == null)
				cb_getNomRangeBits_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_GetNomRangeBits_I);
			return cb_getNomRangeBits_I;
		}

		/// <summary>
		/// Java entry for getNomRangeBits with argument c.
		/// </summary>
		static int n_GetNomRangeBits_I (IntPtr jnienv, IntPtr native__this, int c)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.ImgDataAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.ImgDataAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// An override of GetNomRangeBits answers Java's call.
			return __this.GetNomRangeBits (c);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image']/class[@name='ImgDataAdapter']/method[@name='getNomRangeBits' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getNomRangeBits", "(I)I", "GetGetNomRangeBits_IHandler")]
		public virtual unsafe int GetNomRangeBits (int c)
		{
			// The id selects getNomRangeBits with signature (I)I.
			const string __id = "getNomRangeBits.(I)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Stores c in the single argument slot.
			__args [0] = new JniArgumentValue (c);
			// Returns the Java getNomRangeBits result for c.
			return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
		}

		/// <summary>
		/// Delegate cache for the Coord-taking getNumTiles, kept apart from cb_getNumTiles because
		/// the two overloads have different JNI signatures.
		/// </summary>
		static Delegate cb_getNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_;
#pragma warning disable 0169
		static Delegate GetGetNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_Handler ()
		{
			// _JniMarshal_PPL_L takes one object handle and returns one, matching the n_ method
			// below.
			if (cb_getNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_ == null)
				cb_getNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_);
			return cb_getNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_;
		}

		/// <summary>
		/// Java entry for getNumTiles(Coord). Both the argument and the result cross as raw object
		/// handles.
		/// </summary>
		static IntPtr n_GetNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_ (IntPtr jnienv, IntPtr native__this, IntPtr native_co)
		{
			// Resolves this wrapper without taking ownership of the caller's reference.
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.ImgDataAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.ImgDataAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the incoming Coord handle without taking ownership, because the reference
			// belongs to the Java caller. A null handle gives a null co.
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord co = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord> (native_co, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle makes a new local reference for Java to receive; a null result
			// becomes a zero handle, which Java sees as null.
			return JNIEnv.ToLocalJniHandle (__this.GetNumTiles (co));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image']/class[@name='ImgDataAdapter']/method[@name='getNumTiles' and count(parameter)=1 and parameter[1][@type='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image.Coord']]"
		[Register ("getNumTiles", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/Coord;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/Coord;", "GetGetNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_Handler")]
		public virtual unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord GetNumTiles (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord co)
		{
			const string __id = "getNumTiles.(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/Coord;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/Coord;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null co is sent to Java as null.
				__args [0] = new JniArgumentValue (co == null ? IntPtr.Zero : ((global::Java.Lang.Object) co).Handle);
				// Returns a local reference to whatever Coord the Java method hands back.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// TransferLocalRef gives that reference to the returned wrapper. A zero handle
				// makes the result null.
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps co reachable until the Java call has finished with its handle.
				GC.KeepAlive (co);
			}
		}

		/// <summary>
		/// Delegate cache for getTile(Coord).
		/// </summary>
		static Delegate cb_getTile_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_;
#pragma warning disable 0169
		static Delegate GetGetTile_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_Handler ()
		{
			// Wraps n_GetTile_Lcom_... on first request, with the same handle-in, handle-out shape
			// as the getNumTiles overload.
			if (cb_getTile_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_ == null)
				cb_getTile_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetTile_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_);
			return cb_getTile_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_;
		}

		/// <summary>
		/// Java entry for getTile(Coord).
		/// </summary>
		static IntPtr n_GetTile_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_ (IntPtr jnienv, IntPtr native__this, IntPtr native_co)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.ImgDataAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.ImgDataAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Coord wrapper is looked up without taking over the Java caller's reference.
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord co = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord> (native_co, JniHandleOwnership.DoNotTransfer);
			// Converts the override's result to a fresh local reference for Java; null becomes a
			// zero handle.
			return JNIEnv.ToLocalJniHandle (__this.GetTile (co));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image']/class[@name='ImgDataAdapter']/method[@name='getTile' and count(parameter)=1 and parameter[1][@type='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image.Coord']]"
		[Register ("getTile", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/Coord;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/Coord;", "GetGetTile_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_Handler")]
		public virtual unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord GetTile (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord co)
		{
			// The id's signature takes a Coord and returns a Coord.
			const string __id = "getTile.(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/Coord;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/Coord;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Passes co's handle, or zero when co is null.
				__args [0] = new JniArgumentValue (co == null ? IntPtr.Zero : ((global::Java.Lang.Object) co).Handle);
				// Calls the Java getTile and receives a local reference to its result.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The wrapper takes ownership of the returned local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps co alive until the Java call is done, so its handle stays valid.
				GC.KeepAlive (co);
			}
		}

		/// <summary>
		/// Delegate cache for getTileCompHeight. The _II suffix matches its two int parameters.
		/// </summary>
		static Delegate cb_getTileCompHeight_II;
#pragma warning disable 0169
		static Delegate GetGetTileCompHeight_IIHandler ()
		{
			// _JniMarshal_PPII_I carries two ints after env and this.
			if (cb_getTileCompHeight_II == null)
				cb_getTileCompHeight_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_I) n_GetTileCompHeight_II);
			return cb_getTileCompHeight_II;
		}

		/// <summary>
		/// Java entry for getTileCompHeight. t and c arrive in the same order Java passed them.
		/// </summary>
		static int n_GetTileCompHeight_II (IntPtr jnienv, IntPtr native__this, int t, int c)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.ImgDataAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.ImgDataAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards t and c unchanged to the virtual method.
			return __this.GetTileCompHeight (t, c);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image']/class[@name='ImgDataAdapter']/method[@name='getTileCompHeight' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("getTileCompHeight", "(II)I", "GetGetTileCompHeight_IIHandler")]
		public virtual unsafe int GetTileCompHeight (int t, int c)
		{
			// The id selects getTileCompHeight with signature (II)I.
			const string __id = "getTileCompHeight.(II)I";
			// Two stack slots are needed. Their order must match (II): t first, then c.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (t);
			__args [1] = new JniArgumentValue (c);
			// Returns the Java result with no managed bounds check on t or c.
			return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
		}

		/// <summary>
		/// Delegate cache for getTileCompWidth.
		/// </summary>
		static Delegate cb_getTileCompWidth_II;
#pragma warning disable 0169
		static Delegate GetGetTileCompWidth_IIHandler ()
		{
			// Built lazily from n_GetTileCompWidth_II.
			if (cb_getTileCompWidth_II == null)
				cb_getTileCompWidth_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_I) n_GetTileCompWidth_II);
			return cb_getTileCompWidth_II;
		}

		/// <summary>
		/// Java entry for getTileCompWidth with arguments t and c.
		/// </summary>
		static int n_GetTileCompWidth_II (IntPtr jnienv, IntPtr native__this, int t, int c)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.ImgDataAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.ImgDataAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Dispatches to the virtual method in the same argument order.
			return __this.GetTileCompWidth (t, c);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image']/class[@name='ImgDataAdapter']/method[@name='getTileCompWidth' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("getTileCompWidth", "(II)I", "GetGetTileCompWidth_IIHandler")]
		public virtual unsafe int GetTileCompWidth (int t, int c)
		{
			// The id selects getTileCompWidth with signature (II)I.
			const string __id = "getTileCompWidth.(II)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (t);
			// The slot order must match the signature; swapping t and c would send them to the
			// wrong parameters.
			__args [1] = new JniArgumentValue (c);
			// Returns the Java getTileCompWidth value.
			return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
		}

		/// <summary>
		/// Delegate cache for nextTile, which returns nothing.
		/// </summary>
		static Delegate cb_nextTile;
#pragma warning disable 0169
		static Delegate GetNextTileHandler ()
		{
			// _JniMarshal_PP_V matches a callback with no arguments beyond env and this and no
			// return value.
			if (cb_nextTile == null)
				cb_nextTile = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_NextTile);
			return cb_nextTile;
		}

		/// <summary>
		/// Java entry for nextTile on an overriding subclass; it returns nothing to Java.
		/// </summary>
		static void n_NextTile (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.ImgDataAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.ImgDataAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Runs the managed NextTile, so an override can advance its own tile state.
			__this.NextTile ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image']/class[@name='ImgDataAdapter']/method[@name='nextTile' and count(parameter)=0]"
		[Register ("nextTile", "()V", "GetNextTileHandler")]
		public virtual unsafe void NextTile ()
		{
			// The signature ()V: no arguments and no result.
			const string __id = "nextTile.()V";
			// Tile-dependent values such as TileIdx and TileWidth are read fresh from Java
			// afterwards, since nothing is cached here.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Delegate cache for setTile.
		/// </summary>
		static Delegate cb_setTile_II;
#pragma warning disable 0169
		static Delegate GetSetTile_IIHandler ()
		{
			// _JniMarshal_PPII_V carries two ints and returns nothing, matching n_SetTile_II.
			if (cb_setTile_II == null)
				cb_setTile_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_V) n_SetTile_II);
			return cb_setTile_II;
		}

		/// <summary>
		/// Java entry for setTile. x and y arrive as plain ints.
		/// </summary>
		static void n_SetTile_II (IntPtr jnienv, IntPtr native__this, int x, int y)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.ImgDataAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.ImgDataAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Passes x and y in order to the virtual SetTile.
			__this.SetTile (x, y);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image']/class[@name='ImgDataAdapter']/method[@name='setTile' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("setTile", "(II)V", "GetSetTile_IIHandler")]
		public virtual unsafe void SetTile (int x, int y)
		{
			// The id selects setTile with signature (II)V.
			const string __id = "setTile.(II)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// x goes in the first slot and y in the second, matching the Java parameter order.
			__args [0] = new JniArgumentValue (x);
			__args [1] = new JniArgumentValue (y);
			// Changes the current tile on the Java side only; there is no managed state to update
			// alongside it.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}
	}
}
