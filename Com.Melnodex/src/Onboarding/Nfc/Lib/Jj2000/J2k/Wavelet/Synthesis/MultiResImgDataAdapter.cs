/*
 * Exposes a Java class to C# as an abstract managed peer that implements IMultiResImgData, so
 * managed code can read tile, component and resolution-level values held by the Java object. Each
 * property and method packs its arguments into a JniArgumentValue array and calls the Java method
 * of the same name through the shared _members table, which looks methods up by a "name.signature"
 * key. The calls also run in reverse: each member has a static handler getter and an n_ callback,
 * so Java can call into a managed subclass that overrides the member. The Mressrc and TIdx
 * properties read and write two Java instance fields directly on every access, with no managed
 * copy. GetSynSubbandTree has no Java-calling body, so any concrete subclass must supply it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet.synthesis']/class[@name='MultiResImgDataAdapter']"
	[Register ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/synthesis/MultiResImgDataAdapter", DoNotGenerateAcw=true)]
	public abstract class MultiResImgDataAdapter : global::Java.Lang.Object, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IMultiResImgData {

		/// <summary>
		/// Cached delegate for the Java-to-managed path of getNomTileHeight. It stays null until
		/// the runtime first asks for the handler, then holds one delegate for all later requests;
		/// every cb_ field in this class follows the same pattern.
		/// </summary>
		static Delegate? cb_getNomTileHeight;
#pragma warning disable 0169
		/// <summary>
		/// The third argument of the Register attribute on NomTileHeight names this method, so the
		/// runtime can find it when it binds getNomTileHeight as a native method for a managed
		/// subclass that overrides the property.
		/// </summary>
		static Delegate GetGetNomTileHeightHandler ()
		{
			// Built lazily on first request and then reused, so the same delegate is handed out on
			// later requests. JNINativeWrapper.CreateDelegate wraps n_GetNomTileHeight so it can
			// be used as the native method body.
			if (cb_getNomTileHeight == null)
				cb_getNomTileHeight = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetNomTileHeight);
			return cb_getNomTileHeight;
		}

		/// <summary>
		/// Entry point when Java calls getNomTileHeight on an object whose managed peer is this
		/// class or a subclass. jnienv is the JNI environment of the calling thread and
		/// native__this is the Java object's local reference.
		/// </summary>
		static int n_GetNomTileHeight (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer leaves the reference with the JNI call frame, so looking up the peer
			// neither takes over nor frees it. The null-forgiving mark assumes a managed peer can
			// be found for the handle.
			Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.MultiResImgDataAdapter __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.MultiResImgDataAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Reading the virtual property means a managed override's value goes back to Java;
			// without an override, the base getter calls the Java method.
			return __this.NomTileHeight;
		}
#pragma warning restore 0169

		/// <summary>
		/// Reads the Java value anew on each access, with no managed cache, so it reflects any
		/// change made on the Java object since the last read.
		/// </summary>
		public virtual unsafe int NomTileHeight {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet.synthesis']/class[@name='MultiResImgDataAdapter']/method[@name='getNomTileHeight' and count(parameter)=0]"
			[Register ("getNomTileHeight", "()I", "GetGetNomTileHeightHandler")]
			get {
				// The key joins the Java method name and its JNI signature "()I", meaning no
				// arguments and an int result. A signature that does not match the Java class
				// fails at lookup time, not at compile time. A null argument pointer is passed
				// because the method has no parameters.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getNomTileHeight.()I", this, null);
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed path of getNomTileWidth, filled on the first
		/// handler request.
		/// </summary>
		static Delegate? cb_getNomTileWidth;
#pragma warning disable 0169
		/// <summary>
		/// Named by the Register attribute on NomTileWidth and used when a managed subclass
		/// overrides that property.
		/// </summary>
		static Delegate GetGetNomTileWidthHandler ()
		{
			if (cb_getNomTileWidth == null)
				cb_getNomTileWidth = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetNomTileWidth);
			return cb_getNomTileWidth;
		}

		/// <summary>
		/// Called from Java and forwards to the virtual NomTileWidth, so a managed override answers
		/// Java callers.
		/// </summary>
		static int n_GetNomTileWidth (IntPtr jnienv, IntPtr native__this)
		{
			Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.MultiResImgDataAdapter __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.MultiResImgDataAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.NomTileWidth;
		}
#pragma warning restore 0169

		/// <summary>
		/// Same call path as NomTileHeight, using the Java getNomTileWidth method.
		/// </summary>
		public virtual unsafe int NomTileWidth {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet.synthesis']/class[@name='MultiResImgDataAdapter']/method[@name='getNomTileWidth' and count(parameter)=0]"
			[Register ("getNomTileWidth", "()I", "GetGetNomTileWidthHandler")]
			get {
				// Calls the Java method with the "()I" signature, so it takes no arguments and
				// returns an int.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getNomTileWidth.()I", this, null);
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed path of getNumComps.
		/// </summary>
		static Delegate? cb_getNumComps;
#pragma warning disable 0169
		static Delegate GetGetNumCompsHandler ()
		{
			if (cb_getNumComps == null)
				cb_getNumComps = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetNumComps);
			return cb_getNumComps;
		}

		/// <summary>
		/// Resolves the managed peer of the calling Java object, then reads NumComps on it, so an
		/// override runs.
		/// </summary>
		static int n_GetNumComps (IntPtr jnienv, IntPtr native__this)
		{
			Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.MultiResImgDataAdapter __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.MultiResImgDataAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.NumComps;
		}
#pragma warning restore 0169

		/// <summary>
		/// Returns the int from the Java getNumComps method. It also fulfills the IMultiResImgData
		/// member with the same name.
		/// </summary>
		public virtual unsafe int NumComps {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet.synthesis']/class[@name='MultiResImgDataAdapter']/method[@name='getNumComps' and count(parameter)=0]"
			[Register ("getNumComps", "()I", "GetGetNumCompsHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getNumComps.()I", this, null);
			}
		}

		/// <summary>
		/// One shared table for the class, keyed by its Java class name. It holds the Java class
		/// reference and resolves method and field IDs from the "name.signature" keys used
		/// throughout the class. Every property, method and constructor below goes through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/synthesis/MultiResImgDataAdapter", typeof (MultiResImgDataAdapter));

		/// <summary>
		/// Raw JNI handle of the Java class from _members. It is internal, so code in the same
		/// assembly can use it for JNI calls.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Hands the shared _members table to the Java.Lang.Object base, which uses it for calls
		/// made on this peer.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}


		/// <summary>
		/// Gives the base class the Java class handle of this binding, the same handle as
		/// class_ref.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Gives the base class the managed type that _members was built for, which is
		/// MultiResImgDataAdapter, not a subclass.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists instead of creating one. transfer tells the base
		/// class whether this peer takes over the given reference or leaves it with the caller.
		/// </summary>
		protected MultiResImgDataAdapter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Binds the Java instance field "mressrc", whose declared type is MultiResImgData. It is
		/// protected, so subclasses get and set the Java field, not a managed copy.
		/// </summary>
		[Register ("mressrc")]
		protected global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IMultiResImgData Mressrc {
			get {
				// Reads the field through _members and wraps the returned reference.
				// TransferLocalRef hands ownership of that local reference to GetObject, so the
				// reference does not leak. The null-forgiving mark assumes the field is set.
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IMultiResImgData> (_members.InstanceFields.GetObjectValue ("mressrc.Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/synthesis/MultiResImgData;", this).Handle, JniHandleOwnership.TransferLocalRef)!;
			}

			set {
				// Turns the managed value into a local JNI reference for the write; a null value
				// gives IntPtr.Zero.
				var __v = JNIEnv.ToLocalJniHandle (value);
				try {
					// The Java field keeps its own reference to the object after the write, so the
					// local one is no longer needed.
					_members.InstanceFields.SetValue ("mressrc.Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/synthesis/MultiResImgData;", this, new JniObjectReference (__v));
				} finally {
					// Deleting the local reference in finally frees it even when SetValue throws.
					// This matters because a thread has a limited number of local references.
					JNIEnv.DeleteLocalRef (__v);
				}
			}
		}

		/// <summary>
		/// Binds the Java int field "tIdx"; each get and set goes straight to the Java object, so
		/// writes from Java code show up at once.
		/// </summary>
		[Register ("tIdx")]
		protected int TIdx {
			get {
				return _members.InstanceFields.GetInt32Value ("tIdx.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("tIdx.I", this, value);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet.synthesis']/class[@name='MultiResImgDataAdapter']/constructor[@name='MultiResImgDataAdapter' and count(parameter)=1 and parameter[1][@type='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet.synthesis.MultiResImgData']]"
		[Register (".ctor", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/synthesis/MultiResImgData;)V", "")]
		protected unsafe MultiResImgDataAdapter (Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IMultiResImgData? src) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If Handle is already set, a Java object exists for this peer, for example because
			// Java code created it and the runtime activated this managed peer. Returning here
			// stops a second Java object from being created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// One slot holds the single constructor argument required by the signature
				// "(L...MultiResImgData;)V".
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null src is passed to Java as a null reference, not rejected. A non-null src
				// must be a Java.Lang.Object so it can supply a handle.
				__args [0] = new JniArgumentValue ((src == null) ? IntPtr.Zero : ((global::Java.Lang.Object) src).Handle);
				// Creates the Java object for GetType(), the runtime type, so a managed subclass
				// gets an instance of its own Java class, not of the base class.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/synthesis/MultiResImgData;)V", GetType (), __args);
				// Binds this peer to the new Java object before the Java constructor runs. A Java
				// constructor that calls an overridden method can then reach this managed peer.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor with the same signature and argument. This must follow
				// SetHandle, since it needs the handle that SetHandle stores.
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/synthesis/MultiResImgData;)V", this, __args);
			} finally {
				// Keeps src alive until the Java calls finish, so its handle is not released while
				// Java may still be reading it.
				GC.KeepAlive (src);
			}
		}

		/// <summary>
		/// Cached delegate for the parameterless getNumTiles overload; the Coord overload keeps its
		/// own delegate.
		/// </summary>
		static Delegate? cb_getNumTiles;
#pragma warning disable 0169
		static Delegate GetGetNumTilesHandler ()
		{
			if (cb_getNumTiles == null)
				cb_getNumTiles = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetNumTiles);
			return cb_getNumTiles;
		}

		/// <summary>
		/// Forwards the Java call to the virtual NumTiles property of the resolved peer.
		/// </summary>
		static int n_GetNumTiles (IntPtr jnienv, IntPtr native__this)
		{
			Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.MultiResImgDataAdapter __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.MultiResImgDataAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.NumTiles;
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls the parameterless Java getNumTiles, with the "()I" signature. The overload that
		/// takes a Coord is GetNumTiles.
		/// </summary>
		public virtual unsafe int NumTiles {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet.synthesis']/class[@name='MultiResImgDataAdapter']/method[@name='getNumTiles' and count(parameter)=0]"
			[Register ("getNumTiles", "()I", "GetGetNumTilesHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getNumTiles.()I", this, null);
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed path of getTileIdx.
		/// </summary>
		static Delegate? cb_getTileIdx;
#pragma warning disable 0169
		static Delegate GetGetTileIdxHandler ()
		{
			if (cb_getTileIdx == null)
				cb_getTileIdx = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetTileIdx);
			return cb_getTileIdx;
		}

		/// <summary>
		/// Called from Java and forwards to the virtual TileIdx property.
		/// </summary>
		static int n_GetTileIdx (IntPtr jnienv, IntPtr native__this)
		{
			Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.MultiResImgDataAdapter __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.MultiResImgDataAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.TileIdx;
		}
#pragma warning restore 0169

		/// <summary>
		/// Returns the value of the Java getTileIdx method. It calls that method each time rather
		/// than reading the protected TIdx field, so a Java override of getTileIdx is used.
		/// </summary>
		public virtual unsafe int TileIdx {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet.synthesis']/class[@name='MultiResImgDataAdapter']/method[@name='getTileIdx' and count(parameter)=0]"
			[Register ("getTileIdx", "()I", "GetGetTileIdxHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getTileIdx.()I", this, null);
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed path of getTilePartULX.
		/// </summary>
		static Delegate? cb_getTilePartULX;
#pragma warning disable 0169
		static Delegate GetGetTilePartULXHandler ()
		{
			if (cb_getTilePartULX == null)
				cb_getTilePartULX = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetTilePartULX);
			return cb_getTilePartULX;
		}

		/// <summary>
		/// Forwards to the virtual TilePartULX property of the resolved peer.
		/// </summary>
		static int n_GetTilePartULX (IntPtr jnienv, IntPtr native__this)
		{
			Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.MultiResImgDataAdapter __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.MultiResImgDataAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.TilePartULX;
		}
#pragma warning restore 0169

		/// <summary>
		/// Returns the int from the Java getTilePartULX method.
		/// </summary>
		public virtual unsafe int TilePartULX {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet.synthesis']/class[@name='MultiResImgDataAdapter']/method[@name='getTilePartULX' and count(parameter)=0]"
			[Register ("getTilePartULX", "()I", "GetGetTilePartULXHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getTilePartULX.()I", this, null);
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed path of getTilePartULY.
		/// </summary>
		static Delegate? cb_getTilePartULY;
#pragma warning disable 0169
		static Delegate GetGetTilePartULYHandler ()
		{
			if (cb_getTilePartULY == null)
				cb_getTilePartULY = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetTilePartULY);
			return cb_getTilePartULY;
		}

		/// <summary>
		/// Forwards to the virtual TilePartULY property of the resolved peer.
		/// </summary>
		static int n_GetTilePartULY (IntPtr jnienv, IntPtr native__this)
		{
			Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.MultiResImgDataAdapter __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.MultiResImgDataAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.TilePartULY;
		}
#pragma warning restore 0169

		/// <summary>
		/// Returns the int from the Java getTilePartULY method.
		/// </summary>
		public virtual unsafe int TilePartULY {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet.synthesis']/class[@name='MultiResImgDataAdapter']/method[@name='getTilePartULY' and count(parameter)=0]"
			[Register ("getTilePartULY", "()I", "GetGetTilePartULYHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getTilePartULY.()I", this, null);
			}
		}

		/// <summary>
		/// Cached delegate for getCompImgHeight. Its delegate type adds two int parameters after
		/// the environment and object handles, matching the "(II)I" signature.
		/// </summary>
		static Delegate? cb_getCompImgHeight_II;
#pragma warning disable 0169
		static Delegate GetGetCompImgHeight_IIHandler ()
		{
			if (cb_getCompImgHeight_II == null)
				cb_getCompImgHeight_II = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, int>) n_GetCompImgHeight_II);
			return cb_getCompImgHeight_II;
		}

		/// <summary>
		/// c and rl arrive as plain JNI ints and go to the virtual method in the same order.
		/// </summary>
		static int n_GetCompImgHeight_II (IntPtr jnienv, IntPtr native__this, int c, int rl)
		{
			Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.MultiResImgDataAdapter __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.MultiResImgDataAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.GetCompImgHeight (c, rl);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet.synthesis']/class[@name='MultiResImgDataAdapter']/method[@name='getCompImgHeight' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("getCompImgHeight", "(II)I", "GetGetCompImgHeight_IIHandler")]
		public virtual unsafe int GetCompImgHeight (int c, int rl)
		{
			// The argument order must match "(II)I": slot 0 is c and slot 1 is rl. Swapping them
			// still compiles but gives the Java method the wrong values.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (c);
			__args [1] = new JniArgumentValue (rl);
			return _members.InstanceMethods.InvokeVirtualInt32Method ("getCompImgHeight.(II)I", this, __args);
		}

		/// <summary>
		/// Cached delegate for getCompImgWidth, with the same two-int shape as getCompImgHeight.
		/// </summary>
		static Delegate? cb_getCompImgWidth_II;
#pragma warning disable 0169
		static Delegate GetGetCompImgWidth_IIHandler ()
		{
			if (cb_getCompImgWidth_II == null)
				cb_getCompImgWidth_II = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, int>) n_GetCompImgWidth_II);
			return cb_getCompImgWidth_II;
		}

		/// <summary>
		/// Forwards c and rl, in order, to the virtual GetCompImgWidth.
		/// </summary>
		static int n_GetCompImgWidth_II (IntPtr jnienv, IntPtr native__this, int c, int rl)
		{
			Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.MultiResImgDataAdapter __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.MultiResImgDataAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.GetCompImgWidth (c, rl);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet.synthesis']/class[@name='MultiResImgDataAdapter']/method[@name='getCompImgWidth' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("getCompImgWidth", "(II)I", "GetGetCompImgWidth_IIHandler")]
		public virtual unsafe int GetCompImgWidth (int c, int rl)
		{
			// Packs c and rl into slots 0 and 1 in the order of the "(II)I" signature.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (c);
			__args [1] = new JniArgumentValue (rl);
			return _members.InstanceMethods.InvokeVirtualInt32Method ("getCompImgWidth.(II)I", this, __args);
		}

		/// <summary>
		/// Cached delegate for getCompSubsX, which takes a single int.
		/// </summary>
		static Delegate? cb_getCompSubsX_I;
#pragma warning disable 0169
		static Delegate GetGetCompSubsX_IHandler ()
		{
			if (cb_getCompSubsX_I == null)
				cb_getCompSubsX_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int>) n_GetCompSubsX_I);
			return cb_getCompSubsX_I;
		}

		/// <summary>
		/// Forwards c to the virtual GetCompSubsX of the resolved peer.
		/// </summary>
		static int n_GetCompSubsX_I (IntPtr jnienv, IntPtr native__this, int c)
		{
			Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.MultiResImgDataAdapter __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.MultiResImgDataAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.GetCompSubsX (c);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet.synthesis']/class[@name='MultiResImgDataAdapter']/method[@name='getCompSubsX' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getCompSubsX", "(I)I", "GetGetCompSubsX_IHandler")]
		public virtual unsafe int GetCompSubsX (int c)
		{
			// Sends c as the one argument of the "(I)I" signature.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (c);
			return _members.InstanceMethods.InvokeVirtualInt32Method ("getCompSubsX.(I)I", this, __args);
		}

		/// <summary>
		/// Cached delegate for getCompSubsY, which takes a single int.
		/// </summary>
		static Delegate? cb_getCompSubsY_I;
#pragma warning disable 0169
		static Delegate GetGetCompSubsY_IHandler ()
		{
			if (cb_getCompSubsY_I == null)
				cb_getCompSubsY_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int>) n_GetCompSubsY_I);
			return cb_getCompSubsY_I;
		}

		/// <summary>
		/// Forwards c to the virtual GetCompSubsY of the resolved peer.
		/// </summary>
		static int n_GetCompSubsY_I (IntPtr jnienv, IntPtr native__this, int c)
		{
			Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.MultiResImgDataAdapter __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.MultiResImgDataAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.GetCompSubsY (c);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet.synthesis']/class[@name='MultiResImgDataAdapter']/method[@name='getCompSubsY' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getCompSubsY", "(I)I", "GetGetCompSubsY_IHandler")]
		public virtual unsafe int GetCompSubsY (int c)
		{
			// Sends c as the one argument of the "(I)I" signature.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (c);
			return _members.InstanceMethods.InvokeVirtualInt32Method ("getCompSubsY.(I)I", this, __args);
		}

		/// <summary>
		/// Cached delegate for getImgHeight, whose only parameter is rl.
		/// </summary>
		static Delegate? cb_getImgHeight_I;
#pragma warning disable 0169
		static Delegate GetGetImgHeight_IHandler ()
		{
			if (cb_getImgHeight_I == null)
				cb_getImgHeight_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int>) n_GetImgHeight_I);
			return cb_getImgHeight_I;
		}

		/// <summary>
		/// Forwards rl to the virtual GetImgHeight.
		/// </summary>
		static int n_GetImgHeight_I (IntPtr jnienv, IntPtr native__this, int rl)
		{
			Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.MultiResImgDataAdapter __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.MultiResImgDataAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.GetImgHeight (rl);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet.synthesis']/class[@name='MultiResImgDataAdapter']/method[@name='getImgHeight' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getImgHeight", "(I)I", "GetGetImgHeight_IHandler")]
		public virtual unsafe int GetImgHeight (int rl)
		{
			// Calls the Java getImgHeight with rl as its only argument.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (rl);
			return _members.InstanceMethods.InvokeVirtualInt32Method ("getImgHeight.(I)I", this, __args);
		}

		/// <summary>
		/// Cached delegate for getImgULX.
		/// </summary>
		static Delegate? cb_getImgULX_I;
#pragma warning disable 0169
		static Delegate GetGetImgULX_IHandler ()
		{
			if (cb_getImgULX_I == null)
				cb_getImgULX_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int>) n_GetImgULX_I);
			return cb_getImgULX_I;
		}

		/// <summary>
		/// Forwards rl to the virtual GetImgULX.
		/// </summary>
		static int n_GetImgULX_I (IntPtr jnienv, IntPtr native__this, int rl)
		{
			Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.MultiResImgDataAdapter __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.MultiResImgDataAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.GetImgULX (rl);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet.synthesis']/class[@name='MultiResImgDataAdapter']/method[@name='getImgULX' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getImgULX", "(I)I", "GetGetImgULX_IHandler")]
		public virtual unsafe int GetImgULX (int rl)
		{
			// Calls the Java getImgULX with rl as its only argument.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (rl);
			return _members.InstanceMethods.InvokeVirtualInt32Method ("getImgULX.(I)I", this, __args);
		}

		/// <summary>
		/// Cached delegate for getImgULY.
		/// </summary>
		static Delegate? cb_getImgULY_I;
#pragma warning disable 0169
		static Delegate GetGetImgULY_IHandler ()
		{
			if (cb_getImgULY_I == null)
				cb_getImgULY_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int>) n_GetImgULY_I);
			return cb_getImgULY_I;
		}

		/// <summary>
		/// Forwards rl to the virtual GetImgULY.
		/// </summary>
		static int n_GetImgULY_I (IntPtr jnienv, IntPtr native__this, int rl)
		{
			Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.MultiResImgDataAdapter __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.MultiResImgDataAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.GetImgULY (rl);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet.synthesis']/class[@name='MultiResImgDataAdapter']/method[@name='getImgULY' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getImgULY", "(I)I", "GetGetImgULY_IHandler")]
		public virtual unsafe int GetImgULY (int rl)
		{
			// Calls the Java getImgULY with rl as its only argument.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (rl);
			return _members.InstanceMethods.InvokeVirtualInt32Method ("getImgULY.(I)I", this, __args);
		}

		/// <summary>
		/// Cached delegate for getImgWidth.
		/// </summary>
		static Delegate? cb_getImgWidth_I;
#pragma warning disable 0169
		static Delegate GetGetImgWidth_IHandler ()
		{
			if (cb_getImgWidth_I == null)
				cb_getImgWidth_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int>) n_GetImgWidth_I);
			return cb_getImgWidth_I;
		}

		/// <summary>
		/// Forwards rl to the virtual GetImgWidth.
		/// </summary>
		static int n_GetImgWidth_I (IntPtr jnienv, IntPtr native__this, int rl)
		{
			Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.MultiResImgDataAdapter __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.MultiResImgDataAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.GetImgWidth (rl);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet.synthesis']/class[@name='MultiResImgDataAdapter']/method[@name='getImgWidth' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getImgWidth", "(I)I", "GetGetImgWidth_IHandler")]
		public virtual unsafe int GetImgWidth (int rl)
		{
			// Calls the Java getImgWidth with rl as its only argument.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (rl);
			return _members.InstanceMethods.InvokeVirtualInt32Method ("getImgWidth.(I)I", this, __args);
		}

		/// <summary>
		/// Cached delegate for the getNumTiles overload that takes and returns a Coord. Both its
		/// argument and its result cross JNI as object handles (IntPtr).
		/// </summary>
		static Delegate? cb_getNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_;
#pragma warning disable 0169
		static Delegate GetGetNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_Handler ()
		{
			if (cb_getNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_ == null)
				cb_getNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_);
			return cb_getNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_;
		}

		/// <summary>
		/// Unlike the int callbacks, this one must turn an incoming object handle into a managed
		/// object and turn the managed result back into a handle Java can use.
		/// </summary>
		static IntPtr n_GetNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_ (IntPtr jnienv, IntPtr native__this, IntPtr native_co)
		{
			Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.MultiResImgDataAdapter __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.MultiResImgDataAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the Coord argument without taking over its reference, which belongs to the
			// Java caller; a null handle gives a null co.
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord? co = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord> (native_co, JniHandleOwnership.DoNotTransfer);
			// Makes a new local reference for the result, so Java receives a reference it can use
			// after this method returns.
			return JNIEnv.ToLocalJniHandle (__this.GetNumTiles (co));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet.synthesis']/class[@name='MultiResImgDataAdapter']/method[@name='getNumTiles' and count(parameter)=1 and parameter[1][@type='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image.Coord']]"
		[Register ("getNumTiles", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/Coord;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/Coord;", "GetGetNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_Handler")]
		public virtual unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord? GetNumTiles (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord? co)
		{
			// The try block exists so co is kept alive in finally until the Java call has
			// finished.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null co is sent to Java as a null reference.
				__args [0] = new JniArgumentValue ((co == null) ? IntPtr.Zero : ((global::Java.Lang.Object) co).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getNumTiles.(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/Coord;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/Coord;", this, __args);
				// Wraps the returned reference and takes ownership of it through TransferLocalRef.
				// The result may be null, as the nullable return type shows.
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Without this, co could be collected and its handle released while the Java
				// method is still using it.
				GC.KeepAlive (co);
			}
		}

		/// <summary>
		/// Cached delegate for getResULX, which takes c and rl.
		/// </summary>
		static Delegate? cb_getResULX_II;
#pragma warning disable 0169
		static Delegate GetGetResULX_IIHandler ()
		{
			if (cb_getResULX_II == null)
				cb_getResULX_II = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, int>) n_GetResULX_II);
			return cb_getResULX_II;
		}

		/// <summary>
		/// Forwards c and rl, in order, to the virtual GetResULX.
		/// </summary>
		static int n_GetResULX_II (IntPtr jnienv, IntPtr native__this, int c, int rl)
		{
			Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.MultiResImgDataAdapter __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.MultiResImgDataAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.GetResULX (c, rl);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet.synthesis']/class[@name='MultiResImgDataAdapter']/method[@name='getResULX' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("getResULX", "(II)I", "GetGetResULX_IIHandler")]
		public virtual unsafe int GetResULX (int c, int rl)
		{
			// Slot 0 is c and slot 1 is rl, matching "(II)I".
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (c);
			__args [1] = new JniArgumentValue (rl);
			return _members.InstanceMethods.InvokeVirtualInt32Method ("getResULX.(II)I", this, __args);
		}

		/// <summary>
		/// Cached delegate for getResULY, which takes c and rl.
		/// </summary>
		static Delegate? cb_getResULY_II;
#pragma warning disable 0169
		static Delegate GetGetResULY_IIHandler ()
		{
			if (cb_getResULY_II == null)
				cb_getResULY_II = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, int>) n_GetResULY_II);
			return cb_getResULY_II;
		}

		/// <summary>
		/// Forwards c and rl, in order, to the virtual GetResULY.
		/// </summary>
		static int n_GetResULY_II (IntPtr jnienv, IntPtr native__this, int c, int rl)
		{
			Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.MultiResImgDataAdapter __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.MultiResImgDataAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.GetResULY (c, rl);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet.synthesis']/class[@name='MultiResImgDataAdapter']/method[@name='getResULY' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("getResULY", "(II)I", "GetGetResULY_IIHandler")]
		public virtual unsafe int GetResULY (int c, int rl)
		{
			// Slot 0 is c and slot 1 is rl, matching "(II)I".
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (c);
			__args [1] = new JniArgumentValue (rl);
			return _members.InstanceMethods.InvokeVirtualInt32Method ("getResULY.(II)I", this, __args);
		}

		/// <summary>
		/// Cached delegate for getTile, which, like the Coord overload of getNumTiles, takes and
		/// returns a Coord.
		/// </summary>
		static Delegate? cb_getTile_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_;
#pragma warning disable 0169
		static Delegate GetGetTile_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_Handler ()
		{
			if (cb_getTile_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_ == null)
				cb_getTile_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetTile_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_);
			return cb_getTile_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_;
		}

		/// <summary>
		/// Same handle conversions as the Coord overload of getNumTiles: the argument is wrapped
		/// without taking ownership, and the result is returned as a new local reference.
		/// </summary>
		static IntPtr n_GetTile_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_ (IntPtr jnienv, IntPtr native__this, IntPtr native_co)
		{
			Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.MultiResImgDataAdapter __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.MultiResImgDataAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the argument, leaving ownership with the Java caller. A null handle gives a
			// null co, which goes on to GetTile unchanged.
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord? co = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord> (native_co, JniHandleOwnership.DoNotTransfer);
			// Converts the managed result into a local reference that the JNI return hands back to
			// the Java caller.
			return JNIEnv.ToLocalJniHandle (__this.GetTile (co));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet.synthesis']/class[@name='MultiResImgDataAdapter']/method[@name='getTile' and count(parameter)=1 and parameter[1][@type='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image.Coord']]"
		[Register ("getTile", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/Coord;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/Coord;", "GetGetTile_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_Handler")]
		public virtual unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord? GetTile (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord? co)
		{
			// The try block covers the Java call, so the finally step keeps co alive until the
			// call returns or throws.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null co is sent as a Java null reference.
				__args [0] = new JniArgumentValue ((co == null) ? IntPtr.Zero : ((global::Java.Lang.Object) co).Handle);
				// Calls the Java getTile method, whose signature takes and returns a Coord.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getTile.(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/Coord;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/Coord;", this, __args);
				// Takes ownership of the returned local reference while wrapping it; a null result
				// stays null.
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps co alive until the Java call has returned, so its handle stays valid.
				GC.KeepAlive (co);
			}
		}

		/// <summary>
		/// Cached delegate for getTileCompHeight; its delegate type carries three ints after the
		/// two handles, matching "(III)I".
		/// </summary>
		static Delegate? cb_getTileCompHeight_III;
#pragma warning disable 0169
		static Delegate GetGetTileCompHeight_IIIHandler ()
		{
			if (cb_getTileCompHeight_III == null)
				cb_getTileCompHeight_III = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, int, int>) n_GetTileCompHeight_III);
			return cb_getTileCompHeight_III;
		}

		/// <summary>
		/// Forwards t, c and rl, in that order, to the virtual GetTileCompHeight.
		/// </summary>
		static int n_GetTileCompHeight_III (IntPtr jnienv, IntPtr native__this, int t, int c, int rl)
		{
			Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.MultiResImgDataAdapter __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.MultiResImgDataAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.GetTileCompHeight (t, c, rl);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet.synthesis']/class[@name='MultiResImgDataAdapter']/method[@name='getTileCompHeight' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register ("getTileCompHeight", "(III)I", "GetGetTileCompHeight_IIIHandler")]
		public virtual unsafe int GetTileCompHeight (int t, int c, int rl)
		{
			// Three slots in signature order: slot 0 is t, slot 1 is c and slot 2 is rl. The Java
			// method reads them by position, not by name.
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (t);
			__args [1] = new JniArgumentValue (c);
			__args [2] = new JniArgumentValue (rl);
			return _members.InstanceMethods.InvokeVirtualInt32Method ("getTileCompHeight.(III)I", this, __args);
		}

		/// <summary>
		/// Cached delegate for getTileCompWidth, with the same three-int shape as
		/// getTileCompHeight.
		/// </summary>
		static Delegate? cb_getTileCompWidth_III;
#pragma warning disable 0169
		static Delegate GetGetTileCompWidth_IIIHandler ()
		{
			if (cb_getTileCompWidth_III == null)
				cb_getTileCompWidth_III = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, int, int>) n_GetTileCompWidth_III);
			return cb_getTileCompWidth_III;
		}

		/// <summary>
		/// Forwards t, c and rl, in that order, to the virtual GetTileCompWidth.
		/// </summary>
		static int n_GetTileCompWidth_III (IntPtr jnienv, IntPtr native__this, int t, int c, int rl)
		{
			Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.MultiResImgDataAdapter __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.MultiResImgDataAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.GetTileCompWidth (t, c, rl);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet.synthesis']/class[@name='MultiResImgDataAdapter']/method[@name='getTileCompWidth' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register ("getTileCompWidth", "(III)I", "GetGetTileCompWidth_IIIHandler")]
		public virtual unsafe int GetTileCompWidth (int t, int c, int rl)
		{
			// Packs t, c and rl into slots 0 to 2 in "(III)I" order.
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (t);
			__args [1] = new JniArgumentValue (c);
			__args [2] = new JniArgumentValue (rl);
			return _members.InstanceMethods.InvokeVirtualInt32Method ("getTileCompWidth.(III)I", this, __args);
		}

		/// <summary>
		/// Cached delegate for getTileHeight.
		/// </summary>
		static Delegate? cb_getTileHeight_I;
#pragma warning disable 0169
		static Delegate GetGetTileHeight_IHandler ()
		{
			if (cb_getTileHeight_I == null)
				cb_getTileHeight_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int>) n_GetTileHeight_I);
			return cb_getTileHeight_I;
		}

		/// <summary>
		/// Forwards rl to the virtual GetTileHeight.
		/// </summary>
		static int n_GetTileHeight_I (IntPtr jnienv, IntPtr native__this, int rl)
		{
			Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.MultiResImgDataAdapter __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.MultiResImgDataAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.GetTileHeight (rl);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet.synthesis']/class[@name='MultiResImgDataAdapter']/method[@name='getTileHeight' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getTileHeight", "(I)I", "GetGetTileHeight_IHandler")]
		public virtual unsafe int GetTileHeight (int rl)
		{
			// Calls the Java getTileHeight with rl as its only argument.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (rl);
			return _members.InstanceMethods.InvokeVirtualInt32Method ("getTileHeight.(I)I", this, __args);
		}

		/// <summary>
		/// Cached delegate for getTileWidth.
		/// </summary>
		static Delegate? cb_getTileWidth_I;
#pragma warning disable 0169
		static Delegate GetGetTileWidth_IHandler ()
		{
			if (cb_getTileWidth_I == null)
				cb_getTileWidth_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int>) n_GetTileWidth_I);
			return cb_getTileWidth_I;
		}

		/// <summary>
		/// Forwards rl to the virtual GetTileWidth.
		/// </summary>
		static int n_GetTileWidth_I (IntPtr jnienv, IntPtr native__this, int rl)
		{
			Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.MultiResImgDataAdapter __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.MultiResImgDataAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.GetTileWidth (rl);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet.synthesis']/class[@name='MultiResImgDataAdapter']/method[@name='getTileWidth' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getTileWidth", "(I)I", "GetGetTileWidth_IHandler")]
		public virtual unsafe int GetTileWidth (int rl)
		{
			// Calls the Java getTileWidth with rl as its only argument.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (rl);
			return _members.InstanceMethods.InvokeVirtualInt32Method ("getTileWidth.(I)I", this, __args);
		}

		/// <summary>
		/// Cached delegate for nextTile. It is an Action, not a Func, because the Java method
		/// returns void.
		/// </summary>
		static Delegate? cb_nextTile;
#pragma warning disable 0169
		static Delegate GetNextTileHandler ()
		{
			if (cb_nextTile == null)
				cb_nextTile = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_NextTile);
			return cb_nextTile;
		}

		/// <summary>
		/// Runs the virtual NextTile on the resolved peer; no value goes back to Java.
		/// </summary>
		static void n_NextTile (IntPtr jnienv, IntPtr native__this)
		{
			Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.MultiResImgDataAdapter __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.MultiResImgDataAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.NextTile ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet.synthesis']/class[@name='MultiResImgDataAdapter']/method[@name='nextTile' and count(parameter)=0]"
		[Register ("nextTile", "()V", "GetNextTileHandler")]
		public virtual unsafe void NextTile ()
		{
			// Calls the Java nextTile with no arguments. Any change it makes to Java state can be
			// seen afterwards through TileIdx and the other getters, since none of them caches.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("nextTile.()V", this, null);
		}

		/// <summary>
		/// Cached delegate for setTile, an Action taking two ints that matches "(II)V".
		/// </summary>
		static Delegate? cb_setTile_II;
#pragma warning disable 0169
		static Delegate GetSetTile_IIHandler ()
		{
			if (cb_setTile_II == null)
				cb_setTile_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int>) n_SetTile_II);
			return cb_setTile_II;
		}

		/// <summary>
		/// Forwards x and y, in order, to the virtual SetTile.
		/// </summary>
		static void n_SetTile_II (IntPtr jnienv, IntPtr native__this, int x, int y)
		{
			Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.MultiResImgDataAdapter __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.MultiResImgDataAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetTile (x, y);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet.synthesis']/class[@name='MultiResImgDataAdapter']/method[@name='setTile' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("setTile", "(II)V", "GetSetTile_IIHandler")]
		public virtual unsafe void SetTile (int x, int y)
		{
			// Slot 0 is x and slot 1 is y. Reading the tile index afterwards, through TileIdx or
			// TIdx, returns whatever the Java method left in place.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (x);
			__args [1] = new JniArgumentValue (y);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setTile.(II)V", this, __args);
		}

		/// <summary>
		/// Cached delegate for getSynSubbandTree. It is the only route from Java to the managed
		/// implementation, because the matching C# method is abstract and has no Java-calling body.
		/// </summary>
		static Delegate? cb_getSynSubbandTree_II;
#pragma warning disable 0169
		static Delegate GetGetSynSubbandTree_IIHandler ()
		{
			if (cb_getSynSubbandTree_II == null)
				cb_getSynSubbandTree_II = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, IntPtr>) n_GetSynSubbandTree_II);
			return cb_getSynSubbandTree_II;
		}

		/// <summary>
		/// Java reaches a managed subclass's GetSynSubbandTree through this callback; t and c
		/// arrive as ints in the order of the "(II)" signature.
		/// </summary>
		static IntPtr n_GetSynSubbandTree_II (IntPtr jnienv, IntPtr native__this, int t, int c)
		{
			Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.MultiResImgDataAdapter __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.MultiResImgDataAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts the SubbandSyn returned by the subclass into a new local reference that
			// Java receives as the method result.
			return JNIEnv.ToLocalJniHandle (__this.GetSynSubbandTree (t, c));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet.synthesis']/class[@name='MultiResImgDataAdapter']/method[@name='getSynSubbandTree' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("getSynSubbandTree", "(II)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/synthesis/SubbandSyn;", "GetGetSynSubbandTree_IIHandler")]
		public abstract global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.SubbandSyn GetSynSubbandTree (int t, int c);

	}
}
