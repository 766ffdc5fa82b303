/*
 * Gives .NET code access to a Java JPEG 2000 header decoder through JNI: every field, property and
 * method reaches the Java class through the shared _members table, packing arguments into
 * JniArgumentValue slots and wrapping returned references as managed peers. Members registered
 * with a connector name (the Get...Handler methods) are virtual; when Java calls them on an
 * instance of a managed subclass, the cached n_ callbacks turn the native pointers back into
 * managed objects and dispatch to the C# override. Members without a connector are called
 * non-virtually and cannot be redirected that way. Every accessor needs a live Java handle, which
 * one of the two constructors supplies.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.Reader {
	/// <summary>
	/// <para>Decodes main and tile headers of a JPEG 2000 codestream and creates the
	/// decoding stages (entropy decoder, dequantizer, ROI de-scaler, resampler and
	/// color space mappers) from the decoded header information.</para>
	/// </summary>
	// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.reader']/class[@name='HeaderDecoder']"
	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/codestream/reader/HeaderDecoder", DoNotGenerateAcw=true)]
	public class HeaderDecoder : global::Java.Lang.Object, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.IMarkers, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.IProgressionType, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.IStdEntropyCoderOptions {
		/// <summary>
		/// <para>Indicates that a CRG marker is found in main header currently parsed</para>
		/// </summary>
		[Register ("CRG_FOUND")]
		public const int CrgFound = (int) 65536;

		/// <summary>
		/// Holds the single character 'H' (char code 72). Like every const here, its value is
		/// copied into each calling assembly at build time, so changing it requires rebuilding the
		/// code that uses it.
		/// </summary>
		[Register ("OPT_PREFIX")]
		public const char OptPrefix = (char) 72;

		/// <summary>
		/// <para>Indicates that a PPM marker is found in main header</para>
		/// </summary>
		[Register ("PPM_FOUND")]
		public const int PpmFound = (int) 16384;

		/// <summary>
		/// <para>Indicates that at least one PPT marker is found in current tile-part header</para>
		/// </summary>
		[Register ("PPT_FOUND")]
		public const int PptFound = (int) 32768;

		/// <summary>
		/// 8192 is 2^13. With PpmFound (2^14), PptFound (2^15) and CrgFound (2^16), each flag takes
		/// a separate bit, so several can be OR-ed into one int and tested with &amp;. For example,
		/// 8192 | 16384 = 24576, and 24576 &amp; 16384 is non-zero, so the PPM bit reads as set.
		/// </summary>
		[Register ("SOD_FOUND")]
		public const int SodFound = (int) 8192;

		/// <summary>
		/// Cache for the JNI callback delegate of getDecoderSpecs. It stays null until the runtime
		/// first asks for the handler, and the same delegate is reused for every later call from
		/// Java.
		/// </summary>
		static Delegate? cb_getDecoderSpecs;
#pragma warning disable 0169
		/// <summary>
		/// Named as the connector in the Register attribute of DecoderSpecs. The runtime calls it
		/// when it binds native methods for a managed subclass that overrides that property, and
		/// Java then invokes the returned delegate.
		/// </summary>
		static Delegate GetGetDecoderSpecsHandler ()
		{
			// JNINativeWrapper.CreateDelegate wraps the static callback so that a managed
			// exception raised inside it is handled by the runtime instead of unwinding straight
			// through the native Java frame.
			if (cb_getDecoderSpecs == null)
				cb_getDecoderSpecs = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDecoderSpecs);
			return cb_getDecoderSpecs;
		}

		/// <summary>
		/// This is the entry point Java calls. GetObject finds the managed peer for native__this
		/// without taking ownership of that reference (DoNotTransfer), reads the possibly
		/// overridden DecoderSpecs, and ToLocalJniHandle returns the result as a new local
		/// reference for Java to receive.
		/// </summary>
		static IntPtr n_GetDecoderSpecs (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle(global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.Reader.HeaderDecoder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).DecoderSpecs);
		}
#pragma warning restore 0169

		/// <summary>
		/// Uses the same lazy caching as getDecoderSpecs. The _JniMarshal_PP_I cast fixes the
		/// callback shape to (env, this) returning int.
		/// </summary>
		static Delegate? cb_getMaxCompImgHeight;
#pragma warning disable 0169
		static Delegate GetGetMaxCompImgHeightHandler ()
		{
			if (cb_getMaxCompImgHeight == null)
				cb_getMaxCompImgHeight = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetMaxCompImgHeight);
			return cb_getMaxCompImgHeight;
		}

		/// <summary>
		/// An int crosses JNI by value, so unlike the object-returning callbacks this one creates
		/// no local reference for its result.
		/// </summary>
		static int n_GetMaxCompImgHeight (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.Reader.HeaderDecoder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).MaxCompImgHeight;
		}
#pragma warning restore 0169

		/// <summary>
		/// Callback cache for getMaxCompImgWidth, filled on first request by
		/// GetGetMaxCompImgWidthHandler.
		/// </summary>
		static Delegate? cb_getMaxCompImgWidth;
#pragma warning disable 0169
		static Delegate GetGetMaxCompImgWidthHandler ()
		{
			if (cb_getMaxCompImgWidth == null)
				cb_getMaxCompImgWidth = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetMaxCompImgWidth);
			return cb_getMaxCompImgWidth;
		}

		/// <summary>
		/// Resolves the peer as the other callbacks do and returns the virtual MaxCompImgWidth, so
		/// a C# override answers calls made from Java.
		/// </summary>
		static int n_GetMaxCompImgWidth (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.Reader.HeaderDecoder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).MaxCompImgWidth;
		}
#pragma warning restore 0169

		/// <summary>
		/// Callback cache for getNumFoundMarkSeg. It is created once and then shared by every
		/// instance, because the field is static.
		/// </summary>
		static Delegate? cb_getNumFoundMarkSeg;
#pragma warning disable 0169
		static Delegate GetGetNumFoundMarkSegHandler ()
		{
			if (cb_getNumFoundMarkSeg == null)
				cb_getNumFoundMarkSeg = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetNumFoundMarkSeg);
			return cb_getNumFoundMarkSeg;
		}

		/// <summary>
		/// Forwards Java's call to the managed NumFoundMarkSeg property of the peer that wraps
		/// native__this.
		/// </summary>
		static int n_GetNumFoundMarkSeg (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.Reader.HeaderDecoder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).NumFoundMarkSeg;
		}
#pragma warning restore 0169

		/// <summary>
		/// Callback cache for getNumTiles, following the same lazy pattern as the other cb_ fields.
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
		/// Returns NumTiles of the managed peer. If a subclass overrides NumTiles, Java code
		/// calling getNumTiles gets the overridden count.
		/// </summary>
		static int n_GetNumTiles (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.Reader.HeaderDecoder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).NumTiles;
		}
#pragma warning restore 0169

		/// <summary>
		/// Reads and writes the Java int field mainHeadOff directly through JNI on every access.
		/// Nothing is cached on the managed side, so a value that Java code stores in the field is
		/// seen by the next get.
		/// </summary>
		[Register ("mainHeadOff")]
		public int MainHeadOff {
			get { return _members.InstanceFields.GetInt32Value ("mainHeadOff.I", this); }
			set { _members.InstanceFields.SetValue ("mainHeadOff.I", this, value); }
		}

		/// <summary>
		/// Exposes the Java int[] field nTileParts as an IList&lt;int&gt;. The getter obtains a new
		/// wrapper on each call, and the setter stores a JNI handle built from the given list into
		/// the Java field.
		/// </summary>
		[Register ("nTileParts")]
		public global::System.Collections.Generic.IList<int> NTileParts {
			// TransferLocalRef gives the wrapper ownership of the local reference returned by
			// GetObjectValue, so that reference is released by the wrapper and not left behind by
			// each read.
			get { return global::Android.Runtime.JavaArray<int>.FromJniHandle (_members.InstanceFields.GetObjectValue ("nTileParts.[I", this).Handle, JniHandleOwnership.TransferLocalRef); }
			set {
				// ToLocalJniHandle yields a local reference that exists only for this setter. The
				// Java field keeps its own reference after SetValue, so deleting the local one
				// later does not clear the field.
				IntPtr local_value = global::Android.Runtime.JavaArray<int>.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("nTileParts.[I", this, new JniObjectReference (local_value));
				} finally {
					// The local reference is deleted in finally so that it is released even if
					// SetValue throws. Local references are limited per JNI frame, so leaving them
					// in place on repeated sets would accumulate.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (local_value);
				}
			}
		}

		/// <summary>
		/// Reads and writes the Java field tileOfTileParts, which holds a java.util.Vector. The
		/// getter returns null when the Java field is null, and the setter follows the same
		/// local-reference pattern as NTileParts.
		/// </summary>
		[Register ("tileOfTileParts")]
		public global::Java.Util.Vector? TileOfTileParts {
			get { return global::Java.Lang.Object.GetObject<global::Java.Util.Vector> (_members.InstanceFields.GetObjectValue ("tileOfTileParts.Ljava/util/Vector;", this).Handle, JniHandleOwnership.TransferLocalRef); }
			set {
				// The value is converted to a short-lived local reference here and deleted in
				// finally, after the field assignment has taken its own reference to the Vector.
				IntPtr local_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("tileOfTileParts.Ljava/util/Vector;", this, new JniObjectReference (local_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (local_value);
				}
			}
		}

		/// <summary>
		/// Handle of the Java class object, taken from the shared peer-member table. The new
		/// modifier hides the base class member of the same name, so code inside this class sees
		/// HeaderDecoder's class rather than java.lang.Object's.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Gives code in the base Java.Lang.Object access to this class's field and method
			// table, so base-class helpers resolve members against the HeaderDecoder Java class.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Identifies this class's Java class object to the runtime, so it can tell instances
			// of HeaderDecoder itself apart from instances of managed subclasses.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// Managed counterpart of ThresholdClass: the CLR type registered for the peer table,
			// used in the same distinction between this type and managed subclasses.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this constructor to wrap a Java object that already exists; transfer
		/// states whether the wrapper takes over the given reference. It does not create a new Java
		/// object.
		/// </summary>
		protected HeaderDecoder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/io/RandomAccessIO;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/util/ParameterList;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/codestream/HeaderInfo;)V", "")]
		public unsafe HeaderDecoder (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.IO.IRandomAccessIO? ehs, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Util.ParameterList? pl, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.HeaderInfo? hi) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means the Java object already exists and this managed peer is
			// being attached to it, for example when Java constructs a managed subclass. In that
			// case a second Java instance must not be created, so the constructor returns early.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// stackalloc puts the three argument slots on the stack. They are valid only for
				// the duration of this constructor call and must not be stored.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// A null argument is passed as a zero handle, which Java receives as null. The
				// cast to Java.Lang.Object is needed because ehs is typed as an interface and has
				// no Handle of its own.
				__args [0] = new JniArgumentValue ((ehs == null) ? IntPtr.Zero : ((global::Java.Lang.Object) ehs).Handle);
				__args [1] = new JniArgumentValue (pl == null ? IntPtr.Zero : ((global::Java.Lang.Object) pl).Handle);
				__args [2] = new JniArgumentValue (hi == null ? IntPtr.Zero : ((global::Java.Lang.Object) hi).Handle);
				// StartCreateInstance chooses the Java class from GetType(), so a managed subclass
				// gets the Java class registered for that subclass. SetHandle must run before
				// FinishCreateInstance so that the managed peer is already registered when the
				// Java constructor body runs and perhaps calls back into overridden members.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/io/RandomAccessIO;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/util/ParameterList;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/codestream/HeaderInfo;)V", GetType (), __args);
				// TransferLocalRef lets the peer take over the local reference from
				// StartCreateInstance and keep a longer-lived handle of its own.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/io/RandomAccessIO;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/util/ParameterList;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/codestream/HeaderInfo;)V", this, __args);
			} finally {
				// KeepAlive holds the three managed wrappers until the Java constructor has
				// returned. Without it, the garbage collector could finalize a wrapper whose
				// handle is still sitting in __args and release the Java reference in the middle
				// of the call.
				GC.KeepAlive (ehs);
				GC.KeepAlive (pl);
				GC.KeepAlive (hi);
			}
		}

		/// <summary>
		/// Has no connector and is not virtual, so reading it always invokes this class's Java
		/// getCbULX non-virtually. A Java subclass override of getCbULX is not reached through this
		/// property.
		/// </summary>
		public unsafe int CbULX {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.reader']/class[@name='HeaderDecoder']/method[@name='getCbULX' and count(parameter)=0]"
			[Register ("getCbULX", "()I", "")]
			get {
				return _members.InstanceMethods.InvokeNonvirtualInt32Method ("getCbULX.()I", this, null);
			}
		}

		/// <summary>
		/// Uses the same non-virtual pattern as CbULX, but for the Java getCbULY. Each read makes a
		/// JNI call, so cache the value locally when it is needed inside a loop.
		/// </summary>
		public unsafe int CbULY {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.reader']/class[@name='HeaderDecoder']/method[@name='getCbULY' and count(parameter)=0]"
			[Register ("getCbULY", "()I", "")]
			get {
				return _members.InstanceMethods.InvokeNonvirtualInt32Method ("getCbULY.()I", this, null);
			}
		}

		/// <summary>
		/// Virtual and registered with a connector, so when Java calls getDecoderSpecs on a managed
		/// subclass instance, the C# override answers. The Java call itself is virtual, so it also
		/// reaches any Java-side override.
		/// </summary>
		public virtual unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Decoder.DecoderSpecs? DecoderSpecs {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.reader']/class[@name='HeaderDecoder']/method[@name='getDecoderSpecs' and count(parameter)=0]"
			[Register ("getDecoderSpecs", "()Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/decoder/DecoderSpecs;", "GetGetDecoderSpecsHandler")]
			get {
				// The returned local reference is owned by the result wrapper (TransferLocalRef),
				// so this getter leaves no local reference behind. The DecoderSpecs object is
				// shared with Java, not copied.
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Decoder.DecoderSpecs> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getDecoderSpecs.()Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/decoder/DecoderSpecs;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Invokes the Java getImgHeight non-virtually on every read. No value is stored on the
		/// managed side, so the result always reflects the current Java state.
		/// </summary>
		public unsafe int ImgHeight {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.reader']/class[@name='HeaderDecoder']/method[@name='getImgHeight' and count(parameter)=0]"
			[Register ("getImgHeight", "()I", "")]
			get {
				return _members.InstanceMethods.InvokeNonvirtualInt32Method ("getImgHeight.()I", this, null);
			}
		}

		/// <summary>
		/// Non-virtual read of the Java getImgULX. Like the other int getters, it cannot be
		/// overridden in C# and always runs this class's Java method.
		/// </summary>
		public unsafe int ImgULX {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.reader']/class[@name='HeaderDecoder']/method[@name='getImgULX' and count(parameter)=0]"
			[Register ("getImgULX", "()I", "")]
			get {
				return _members.InstanceMethods.InvokeNonvirtualInt32Method ("getImgULX.()I", this, null);
			}
		}

		/// <summary>
		/// Non-virtual read of the Java getImgULY, with one JNI call per access.
		/// </summary>
		public unsafe int ImgULY {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.reader']/class[@name='HeaderDecoder']/method[@name='getImgULY' and count(parameter)=0]"
			[Register ("getImgULY", "()I", "")]
			get {
				return _members.InstanceMethods.InvokeNonvirtualInt32Method ("getImgULY.()I", this, null);
			}
		}

		/// <summary>
		/// Non-virtual read of the Java getImgWidth. Pair it with ImgHeight for the dimensions,
		/// reading each property once if both are needed repeatedly.
		/// </summary>
		public unsafe int ImgWidth {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.reader']/class[@name='HeaderDecoder']/method[@name='getImgWidth' and count(parameter)=0]"
			[Register ("getImgWidth", "()I", "")]
			get {
				return _members.InstanceMethods.InvokeNonvirtualInt32Method ("getImgWidth.()I", this, null);
			}
		}

		/// <summary>
		/// Virtual with a connector, unlike ImgHeight. A subclass may override it, and Java callers
		/// are routed to that override through n_GetMaxCompImgHeight.
		/// </summary>
		public virtual unsafe int MaxCompImgHeight {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.reader']/class[@name='HeaderDecoder']/method[@name='getMaxCompImgHeight' and count(parameter)=0]"
			[Register ("getMaxCompImgHeight", "()I", "GetGetMaxCompImgHeightHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getMaxCompImgHeight.()I", this, null);
			}
		}

		/// <summary>
		/// Virtual counterpart for width. Its Java calls route through n_GetMaxCompImgWidth, so an
		/// override changes what Java code sees as well.
		/// </summary>
		public virtual unsafe int MaxCompImgWidth {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.reader']/class[@name='HeaderDecoder']/method[@name='getMaxCompImgWidth' and count(parameter)=0]"
			[Register ("getMaxCompImgWidth", "()I", "GetGetMaxCompImgWidthHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getMaxCompImgWidth.()I", this, null);
			}
		}

		/// <summary>
		/// Non-virtual read of the Java getNomTileHeight. One JNI call is made per access.
		/// </summary>
		public unsafe int NomTileHeight {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.reader']/class[@name='HeaderDecoder']/method[@name='getNomTileHeight' and count(parameter)=0]"
			[Register ("getNomTileHeight", "()I", "")]
			get {
				return _members.InstanceMethods.InvokeNonvirtualInt32Method ("getNomTileHeight.()I", this, null);
			}
		}

		/// <summary>
		/// Non-virtual read of the Java getNomTileWidth, matching NomTileHeight.
		/// </summary>
		public unsafe int NomTileWidth {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.reader']/class[@name='HeaderDecoder']/method[@name='getNomTileWidth' and count(parameter)=0]"
			[Register ("getNomTileWidth", "()I", "")]
			get {
				return _members.InstanceMethods.InvokeNonvirtualInt32Method ("getNomTileWidth.()I", this, null);
			}
		}

		/// <summary>
		/// Non-virtual read of the Java getNumComps. The int c arguments of GetCompSubsX,
		/// GetCompSubsY, GetOriginalBitDepth and IsOriginalSigned are passed to Java unchanged, and
		/// Java decides which values it accepts.
		/// </summary>
		public unsafe int NumComps {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.reader']/class[@name='HeaderDecoder']/method[@name='getNumComps' and count(parameter)=0]"
			[Register ("getNumComps", "()I", "")]
			get {
				return _members.InstanceMethods.InvokeNonvirtualInt32Method ("getNumComps.()I", this, null);
			}
		}

		/// <summary>
		/// Virtual with a connector, so the count that Java code reads through getNumFoundMarkSeg
		/// can come from a C# override.
		/// </summary>
		public virtual unsafe int NumFoundMarkSeg {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.reader']/class[@name='HeaderDecoder']/method[@name='getNumFoundMarkSeg' and count(parameter)=0]"
			[Register ("getNumFoundMarkSeg", "()I", "GetGetNumFoundMarkSegHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getNumFoundMarkSeg.()I", this, null);
			}
		}

		/// <summary>
		/// Virtual with a connector. The value comes from the Java getNumTiles unless a managed
		/// subclass overrides it, in which case Java callers get the override too.
		/// </summary>
		public virtual unsafe int NumTiles {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.reader']/class[@name='HeaderDecoder']/method[@name='getNumTiles' and count(parameter)=0]"
			[Register ("getNumTiles", "()I", "GetGetNumTilesHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getNumTiles.()I", this, null);
			}
		}

		/// <summary>
		/// Callback cache for checkMarkerLength. The name encodes the Java parameter types
		/// (DataInputStream, String) so that it differs from other overloads.
		/// </summary>
		static Delegate? cb_checkMarkerLength_Ljava_io_DataInputStream_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetCheckMarkerLength_Ljava_io_DataInputStream_Ljava_lang_String_Handler ()
		{
			if (cb_checkMarkerLength_Ljava_io_DataInputStream_Ljava_lang_String_ == null)
				cb_checkMarkerLength_Ljava_io_DataInputStream_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_CheckMarkerLength_Ljava_io_DataInputStream_Ljava_lang_String_);
			return cb_checkMarkerLength_Ljava_io_DataInputStream_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the Java stream and string into managed objects without taking ownership of
		/// their references (DoNotTransfer), so Java still owns them, and then calls the virtual
		/// CheckMarkerLength.
		/// </summary>
		static void n_CheckMarkerLength_Ljava_io_DataInputStream_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_ehs, IntPtr native_str)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.Reader.HeaderDecoder __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.Reader.HeaderDecoder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.IO.DataInputStream? ehs = global::Java.Lang.Object.GetObject<global::Java.IO.DataInputStream> (native_ehs, JniHandleOwnership.DoNotTransfer);
			// GetString copies the characters of the Java string into a new managed string, so
			// changes on one side do not affect the other.
			string? str = JNIEnv.GetString (native_str, JniHandleOwnership.DoNotTransfer);
			__this.CheckMarkerLength (ehs, str);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.reader']/class[@name='HeaderDecoder']/method[@name='checkMarkerLength' and count(parameter)=2 and parameter[1][@type='java.io.DataInputStream'] and parameter[2][@type='java.lang.String']]"
		[Register ("checkMarkerLength", "(Ljava/io/DataInputStream;Ljava/lang/String;)V", "GetCheckMarkerLength_Ljava_io_DataInputStream_Ljava_lang_String_Handler")]
		public virtual unsafe void CheckMarkerLength (global::Java.IO.DataInputStream? ehs, string? str)
		{
			// NewString creates a Java string local reference from str. It is deleted in finally
			// after Java has returned, whether or not checkMarkerLength threw.
			IntPtr native_str = JNIEnv.NewString (str);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((ehs == null) ? IntPtr.Zero : ((global::Java.Lang.Object) ehs).Handle);
				__args [1] = new JniArgumentValue (native_str);
				// An exception thrown by the Java method surfaces here as a managed exception, and
				// the finally block below still frees the string reference and keeps ehs alive
				// until then.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("checkMarkerLength.(Ljava/io/DataInputStream;Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_str);
				GC.KeepAlive (ehs);
			}
		}

		/// <summary>
		/// Callback cache for createChannelDefinitionMapper, filled the first time its handler is
		/// requested.
		/// </summary>
		static Delegate? cb_createChannelDefinitionMapper_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_BlkImgDataSrc_Lcom_melnodex_onboarding_nfc_lib_jj2000_colorspace_ColorSpace_;
#pragma warning disable 0169
		static Delegate GetCreateChannelDefinitionMapper_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_BlkImgDataSrc_Lcom_melnodex_onboarding_nfc_lib_jj2000_colorspace_ColorSpace_Handler ()
		{
			if (cb_createChannelDefinitionMapper_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_BlkImgDataSrc_Lcom_melnodex_onboarding_nfc_lib_jj2000_colorspace_ColorSpace_ == null)
				cb_createChannelDefinitionMapper_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_BlkImgDataSrc_Lcom_melnodex_onboarding_nfc_lib_jj2000_colorspace_ColorSpace_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_CreateChannelDefinitionMapper_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_BlkImgDataSrc_Lcom_melnodex_onboarding_nfc_lib_jj2000_colorspace_ColorSpace_);
			return cb_createChannelDefinitionMapper_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_BlkImgDataSrc_Lcom_melnodex_onboarding_nfc_lib_jj2000_colorspace_ColorSpace_;
		}

		/// <summary>
		/// Unwraps src as an IBlkImgDataSrc and csMap as a ColorSpace, then returns the mapper
		/// produced by the virtual CreateChannelDefinitionMapper to Java as a new local reference.
		/// </summary>
		static IntPtr n_CreateChannelDefinitionMapper_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_BlkImgDataSrc_Lcom_melnodex_onboarding_nfc_lib_jj2000_colorspace_ColorSpace_ (IntPtr jnienv, IntPtr native__this, IntPtr native_src, IntPtr native_csMap)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.Reader.HeaderDecoder __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.Reader.HeaderDecoder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IBlkImgDataSrc? src = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IBlkImgDataSrc> (native_src, JniHandleOwnership.DoNotTransfer);
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Colorspace.ColorSpace? csMap = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Colorspace.ColorSpace> (native_csMap, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle( __this.CreateChannelDefinitionMapper (src, csMap));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.reader']/class[@name='HeaderDecoder']/method[@name='createChannelDefinitionMapper' and count(parameter)=2 and parameter[1][@type='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image.BlkImgDataSrc'] and parameter[2][@type='com.melnodex.onboarding.nfc.lib.jj2000.colorspace.ColorSpace']]"
		[Register ("createChannelDefinitionMapper", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/BlkImgDataSrc;Lcom/melnodex/onboarding/nfc/lib/jj2000/colorspace/ColorSpace;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/BlkImgDataSrc;", "GetCreateChannelDefinitionMapper_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_BlkImgDataSrc_Lcom_melnodex_onboarding_nfc_lib_jj2000_colorspace_ColorSpace_Handler")]
		public virtual unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IBlkImgDataSrc? CreateChannelDefinitionMapper (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IBlkImgDataSrc? src, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Colorspace.ColorSpace? csMap)
		{
			// Same call pattern as the other create methods: arguments are packed, the Java method
			// is invoked virtually, and the returned reference is wrapped while src and csMap are
			// kept alive.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((src == null) ? IntPtr.Zero : ((global::Java.Lang.Object) src).Handle);
				// csMap has a concrete class type, so its Handle is read directly; src is an
				// interface and must first be cast to Java.Lang.Object.
				__args [1] = new JniArgumentValue (csMap == null ? IntPtr.Zero : csMap.Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("createChannelDefinitionMapper.(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/BlkImgDataSrc;Lcom/melnodex/onboarding/nfc/lib/jj2000/colorspace/ColorSpace;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/BlkImgDataSrc;", this, __args);
				// The Java result is wrapped as an IBlkImgDataSrc. Ownership of its local
				// reference passes to the wrapper, and the Java object is not copied.
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IBlkImgDataSrc> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (src);
				GC.KeepAlive (csMap);
			}
		}

		/// <summary>
		/// Callback cache for createColorSpaceMapper, with the same parameter types as
		/// createChannelDefinitionMapper.
		/// </summary>
		static Delegate? cb_createColorSpaceMapper_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_BlkImgDataSrc_Lcom_melnodex_onboarding_nfc_lib_jj2000_colorspace_ColorSpace_;
#pragma warning disable 0169
		static Delegate GetCreateColorSpaceMapper_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_BlkImgDataSrc_Lcom_melnodex_onboarding_nfc_lib_jj2000_colorspace_ColorSpace_Handler ()
		{
			if (cb_createColorSpaceMapper_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_BlkImgDataSrc_Lcom_melnodex_onboarding_nfc_lib_jj2000_colorspace_ColorSpace_ == null)
				cb_createColorSpaceMapper_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_BlkImgDataSrc_Lcom_melnodex_onboarding_nfc_lib_jj2000_colorspace_ColorSpace_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_CreateColorSpaceMapper_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_BlkImgDataSrc_Lcom_melnodex_onboarding_nfc_lib_jj2000_colorspace_ColorSpace_);
			return cb_createColorSpaceMapper_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_BlkImgDataSrc_Lcom_melnodex_onboarding_nfc_lib_jj2000_colorspace_ColorSpace_;
		}

		static IntPtr n_CreateColorSpaceMapper_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_BlkImgDataSrc_Lcom_melnodex_onboarding_nfc_lib_jj2000_colorspace_ColorSpace_ (IntPtr jnienv, IntPtr native__this, IntPtr native_src, IntPtr native_csMap)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.Reader.HeaderDecoder __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.Reader.HeaderDecoder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IBlkImgDataSrc? src = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IBlkImgDataSrc> (native_src, JniHandleOwnership.DoNotTransfer);
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Colorspace.ColorSpace? csMap = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Colorspace.ColorSpace> (native_csMap, JniHandleOwnership.DoNotTransfer);
			// Java's call lands here and is sent to the virtual CreateColorSpaceMapper, so a
			// subclass can supply its own mapper.
			return JNIEnv.ToLocalJniHandle( __this.CreateColorSpaceMapper (src, csMap));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.reader']/class[@name='HeaderDecoder']/method[@name='createColorSpaceMapper' and count(parameter)=2 and parameter[1][@type='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image.BlkImgDataSrc'] and parameter[2][@type='com.melnodex.onboarding.nfc.lib.jj2000.colorspace.ColorSpace']]"
		[Register ("createColorSpaceMapper", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/BlkImgDataSrc;Lcom/melnodex/onboarding/nfc/lib/jj2000/colorspace/ColorSpace;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/BlkImgDataSrc;", "GetCreateColorSpaceMapper_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_BlkImgDataSrc_Lcom_melnodex_onboarding_nfc_lib_jj2000_colorspace_ColorSpace_Handler")]
		public virtual unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IBlkImgDataSrc? CreateColorSpaceMapper (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IBlkImgDataSrc? src, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Colorspace.ColorSpace? csMap)
		{
			// Passes src and csMap to the Java createColorSpaceMapper and wraps its returned
			// IBlkImgDataSrc. KeepAlive holds both arguments until the call has returned.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((src == null) ? IntPtr.Zero : ((global::Java.Lang.Object) src).Handle);
				__args [1] = new JniArgumentValue (csMap == null ? IntPtr.Zero : csMap.Handle);
				// The virtual Java invocation reaches any Java override of createColorSpaceMapper
				// in the object's runtime class.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("createColorSpaceMapper.(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/BlkImgDataSrc;Lcom/melnodex/onboarding/nfc/lib/jj2000/colorspace/ColorSpace;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/BlkImgDataSrc;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IBlkImgDataSrc> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (src);
				GC.KeepAlive (csMap);
			}
		}

		/// <summary>
		/// Registered without a connector and invoked non-virtually below, so Java callers cannot
		/// be redirected to C# code, and a C# subclass cannot replace this method for them.
		/// </summary>
		[Register ("createDequantizer", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/quantization/dequantizer/CBlkQuantDataSrcDec;[ILcom/melnodex/onboarding/nfc/lib/jj2000/j2k/decoder/DecoderSpecs;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/quantization/dequantizer/Dequantizer;", "")]
		public unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Quantization.Dequantizer.Dequantizer? CreateDequantizer (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Quantization.Dequantizer.ICBlkQuantDataSrcDec? src, int[]? rb, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Decoder.DecoderSpecs? decSpec2)
		{
			// NewArray copies the contents of rb into a new Java int[] for the call. The Java
			// method works on that copy, not on the managed array itself.
			IntPtr native_rb = JNIEnv.NewArray (rb);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((src == null) ? IntPtr.Zero : ((global::Java.Lang.Object) src).Handle);
				__args [1] = new JniArgumentValue (native_rb);
				__args [2] = new JniArgumentValue (decSpec2 == null ? IntPtr.Zero : decSpec2.Handle);
				// The non-virtual invocation always runs HeaderDecoder's own Java
				// createDequantizer, even on a Java subclass that overrides it.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("createDequantizer.(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/quantization/dequantizer/CBlkQuantDataSrcDec;[ILcom/melnodex/onboarding/nfc/lib/jj2000/j2k/decoder/DecoderSpecs;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/quantization/dequantizer/Dequantizer;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Quantization.Dequantizer.Dequantizer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Copying the Java array back into rb makes any element changes made by
				// createDequantizer visible in the caller's array. For example, if rb is {5,5,5}
				// and Java sets index 1 to 4, rb becomes {5,4,5}. When rb is null there is no
				// array to copy or free.
				if (rb != null) {
					JNIEnv.CopyArray (native_rb, rb);
					JNIEnv.DeleteLocalRef (native_rb);
				}
				GC.KeepAlive (src);
				GC.KeepAlive (rb);
				GC.KeepAlive (decSpec2);
			}
		}

		/// <summary>
		/// Callback cache for createEntropyDecoder, which takes a code-block data source and a
		/// ParameterList.
		/// </summary>
		static Delegate? cb_createEntropyDecoder_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_entropy_decoder_CodedCBlkDataSrcDec_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_util_ParameterList_;
#pragma warning disable 0169
		static Delegate GetCreateEntropyDecoder_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_entropy_decoder_CodedCBlkDataSrcDec_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_util_ParameterList_Handler ()
		{
			if (cb_createEntropyDecoder_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_entropy_decoder_CodedCBlkDataSrcDec_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_util_ParameterList_ == null)
				cb_createEntropyDecoder_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_entropy_decoder_CodedCBlkDataSrcDec_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_util_ParameterList_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_CreateEntropyDecoder_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_entropy_decoder_CodedCBlkDataSrcDec_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_util_ParameterList_);
			return cb_createEntropyDecoder_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_entropy_decoder_CodedCBlkDataSrcDec_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_util_ParameterList_;
		}

		static IntPtr n_CreateEntropyDecoder_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_entropy_decoder_CodedCBlkDataSrcDec_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_util_ParameterList_ (IntPtr jnienv, IntPtr native__this, IntPtr native_src, IntPtr native_pl)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.Reader.HeaderDecoder __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.Reader.HeaderDecoder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Decoder.ICodedCBlkDataSrcDec? src = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Decoder.ICodedCBlkDataSrcDec> (native_src, JniHandleOwnership.DoNotTransfer);
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Util.ParameterList? pl = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Util.ParameterList> (native_pl, JniHandleOwnership.DoNotTransfer);
			// Returns the EntropyDecoder from the virtual managed method to Java as a new local
			// reference, so a C# subclass can supply a different decoder.
			return JNIEnv.ToLocalJniHandle( __this.CreateEntropyDecoder (src, pl));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.reader']/class[@name='HeaderDecoder']/method[@name='createEntropyDecoder' and count(parameter)=2 and parameter[1][@type='com.melnodex.onboarding.nfc.lib.jj2000.j2k.entropy.decoder.CodedCBlkDataSrcDec'] and parameter[2][@type='com.melnodex.onboarding.nfc.lib.jj2000.j2k.util.ParameterList']]"
		[Register ("createEntropyDecoder", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/entropy/decoder/CodedCBlkDataSrcDec;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/util/ParameterList;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/entropy/decoder/EntropyDecoder;", "GetCreateEntropyDecoder_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_entropy_decoder_CodedCBlkDataSrcDec_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_util_ParameterList_Handler")]
		public virtual unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Decoder.EntropyDecoder? CreateEntropyDecoder (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Decoder.ICodedCBlkDataSrcDec? src, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Util.ParameterList? pl)
		{
			// Both arguments are interface-typed or object-typed, so each is passed as its Handle
			// or as zero for null, and both are kept alive until Java returns.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((src == null) ? IntPtr.Zero : ((global::Java.Lang.Object) src).Handle);
				__args [1] = new JniArgumentValue (pl == null ? IntPtr.Zero : ((global::Java.Lang.Object) pl).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("createEntropyDecoder.(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/entropy/decoder/CodedCBlkDataSrcDec;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/util/ParameterList;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/entropy/decoder/EntropyDecoder;", this, __args);
				// The result is wrapped as an EntropyDecoder, with ownership of its local
				// reference passed to the wrapper.
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Decoder.EntropyDecoder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (src);
				GC.KeepAlive (pl);
			}
		}

		/// <summary>
		/// Callback cache for createPalettizedColorSpaceMapper.
		/// </summary>
		static Delegate? cb_createPalettizedColorSpaceMapper_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_BlkImgDataSrc_Lcom_melnodex_onboarding_nfc_lib_jj2000_colorspace_ColorSpace_;
#pragma warning disable 0169
		static Delegate GetCreatePalettizedColorSpaceMapper_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_BlkImgDataSrc_Lcom_melnodex_onboarding_nfc_lib_jj2000_colorspace_ColorSpace_Handler ()
		{
			if (cb_createPalettizedColorSpaceMapper_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_BlkImgDataSrc_Lcom_melnodex_onboarding_nfc_lib_jj2000_colorspace_ColorSpace_ == null)
				cb_createPalettizedColorSpaceMapper_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_BlkImgDataSrc_Lcom_melnodex_onboarding_nfc_lib_jj2000_colorspace_ColorSpace_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_CreatePalettizedColorSpaceMapper_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_BlkImgDataSrc_Lcom_melnodex_onboarding_nfc_lib_jj2000_colorspace_ColorSpace_);
			return cb_createPalettizedColorSpaceMapper_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_BlkImgDataSrc_Lcom_melnodex_onboarding_nfc_lib_jj2000_colorspace_ColorSpace_;
		}

		static IntPtr n_CreatePalettizedColorSpaceMapper_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_BlkImgDataSrc_Lcom_melnodex_onboarding_nfc_lib_jj2000_colorspace_ColorSpace_ (IntPtr jnienv, IntPtr native__this, IntPtr native_src, IntPtr native_csMap)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.Reader.HeaderDecoder __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.Reader.HeaderDecoder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IBlkImgDataSrc? src = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IBlkImgDataSrc> (native_src, JniHandleOwnership.DoNotTransfer);
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Colorspace.ColorSpace? csMap = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Colorspace.ColorSpace> (native_csMap, JniHandleOwnership.DoNotTransfer);
			// Sends Java's call to the virtual CreatePalettizedColorSpaceMapper on the peer and
			// hands the result back as a local reference.
			return JNIEnv.ToLocalJniHandle( __this.CreatePalettizedColorSpaceMapper (src, csMap));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.reader']/class[@name='HeaderDecoder']/method[@name='createPalettizedColorSpaceMapper' and count(parameter)=2 and parameter[1][@type='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image.BlkImgDataSrc'] and parameter[2][@type='com.melnodex.onboarding.nfc.lib.jj2000.colorspace.ColorSpace']]"
		[Register ("createPalettizedColorSpaceMapper", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/BlkImgDataSrc;Lcom/melnodex/onboarding/nfc/lib/jj2000/colorspace/ColorSpace;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/BlkImgDataSrc;", "GetCreatePalettizedColorSpaceMapper_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_BlkImgDataSrc_Lcom_melnodex_onboarding_nfc_lib_jj2000_colorspace_ColorSpace_Handler")]
		public virtual unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IBlkImgDataSrc? CreatePalettizedColorSpaceMapper (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IBlkImgDataSrc? src, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Colorspace.ColorSpace? csMap)
		{
			// Same argument and result handling as CreateColorSpaceMapper: src goes through an
			// interface cast, csMap through its direct Handle.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((src == null) ? IntPtr.Zero : ((global::Java.Lang.Object) src).Handle);
				__args [1] = new JniArgumentValue (csMap == null ? IntPtr.Zero : csMap.Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("createPalettizedColorSpaceMapper.(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/BlkImgDataSrc;Lcom/melnodex/onboarding/nfc/lib/jj2000/colorspace/ColorSpace;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/BlkImgDataSrc;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IBlkImgDataSrc> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (src);
				GC.KeepAlive (csMap);
			}
		}

		/// <summary>
		/// Callback cache for createROIDeScaler, whose signature carries three object parameters;
		/// hence the PPLLL marshal shape.
		/// </summary>
		static Delegate? cb_createROIDeScaler_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_quantization_dequantizer_CBlkQuantDataSrcDec_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_util_ParameterList_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_decoder_DecoderSpecs_;
#pragma warning disable 0169
		static Delegate GetCreateROIDeScaler_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_quantization_dequantizer_CBlkQuantDataSrcDec_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_util_ParameterList_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_decoder_DecoderSpecs_Handler ()
		{
			if (cb_createROIDeScaler_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_quantization_dequantizer_CBlkQuantDataSrcDec_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_util_ParameterList_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_decoder_DecoderSpecs_ == null)
				cb_createROIDeScaler_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_quantization_dequantizer_CBlkQuantDataSrcDec_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_util_ParameterList_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_decoder_DecoderSpecs_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_L) n_CreateROIDeScaler_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_quantization_dequantizer_CBlkQuantDataSrcDec_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_util_ParameterList_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_decoder_DecoderSpecs_);
			return cb_createROIDeScaler_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_quantization_dequantizer_CBlkQuantDataSrcDec_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_util_ParameterList_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_decoder_DecoderSpecs_;
		}

		/// <summary>
		/// Unwraps all three Java arguments without taking ownership and dispatches to the virtual
		/// CreateROIDeScaler.
		/// </summary>
		static IntPtr n_CreateROIDeScaler_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_quantization_dequantizer_CBlkQuantDataSrcDec_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_util_ParameterList_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_decoder_DecoderSpecs_ (IntPtr jnienv, IntPtr native__this, IntPtr native_src, IntPtr native_pl, IntPtr native_decSpec2)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.Reader.HeaderDecoder __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.Reader.HeaderDecoder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Quantization.Dequantizer.ICBlkQuantDataSrcDec? src = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Quantization.Dequantizer.ICBlkQuantDataSrcDec> (native_src, JniHandleOwnership.DoNotTransfer);
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Util.ParameterList? pl = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Util.ParameterList> (native_pl, JniHandleOwnership.DoNotTransfer);
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Decoder.DecoderSpecs? decSpec2 = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Decoder.DecoderSpecs> (native_decSpec2, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle( __this.CreateROIDeScaler (src, pl, decSpec2));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.reader']/class[@name='HeaderDecoder']/method[@name='createROIDeScaler' and count(parameter)=3 and parameter[1][@type='com.melnodex.onboarding.nfc.lib.jj2000.j2k.quantization.dequantizer.CBlkQuantDataSrcDec'] and parameter[2][@type='com.melnodex.onboarding.nfc.lib.jj2000.j2k.util.ParameterList'] and parameter[3][@type='com.melnodex.onboarding.nfc.lib.jj2000.j2k.decoder.DecoderSpecs']]"
		[Register ("createROIDeScaler", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/quantization/dequantizer/CBlkQuantDataSrcDec;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/util/ParameterList;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/decoder/DecoderSpecs;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/roi/ROIDeScaler;", "GetCreateROIDeScaler_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_quantization_dequantizer_CBlkQuantDataSrcDec_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_util_ParameterList_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_decoder_DecoderSpecs_Handler")]
		public virtual unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Roi.ROIDeScaler? CreateROIDeScaler (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Quantization.Dequantizer.ICBlkQuantDataSrcDec? src, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Util.ParameterList? pl, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Decoder.DecoderSpecs? decSpec2)
		{
			// Unlike CreateDequantizer, this call is virtual and has a connector, so both Java
			// overrides and C# overrides can take part.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((src == null) ? IntPtr.Zero : ((global::Java.Lang.Object) src).Handle);
				__args [1] = new JniArgumentValue (pl == null ? IntPtr.Zero : ((global::Java.Lang.Object) pl).Handle);
				__args [2] = new JniArgumentValue (decSpec2 == null ? IntPtr.Zero : decSpec2.Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("createROIDeScaler.(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/quantization/dequantizer/CBlkQuantDataSrcDec;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/util/ParameterList;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/decoder/DecoderSpecs;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/roi/ROIDeScaler;", this, __args);
				// The returned ROIDeScaler wrapper owns the local reference that Java produced.
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Roi.ROIDeScaler> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (src);
				GC.KeepAlive (pl);
				GC.KeepAlive (decSpec2);
			}
		}

		/// <summary>
		/// Callback cache for createResampler.
		/// </summary>
		static Delegate? cb_createResampler_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_BlkImgDataSrc_Lcom_melnodex_onboarding_nfc_lib_jj2000_colorspace_ColorSpace_;
#pragma warning disable 0169
		static Delegate GetCreateResampler_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_BlkImgDataSrc_Lcom_melnodex_onboarding_nfc_lib_jj2000_colorspace_ColorSpace_Handler ()
		{
			if (cb_createResampler_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_BlkImgDataSrc_Lcom_melnodex_onboarding_nfc_lib_jj2000_colorspace_ColorSpace_ == null)
				cb_createResampler_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_BlkImgDataSrc_Lcom_melnodex_onboarding_nfc_lib_jj2000_colorspace_ColorSpace_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_CreateResampler_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_BlkImgDataSrc_Lcom_melnodex_onboarding_nfc_lib_jj2000_colorspace_ColorSpace_);
			return cb_createResampler_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_BlkImgDataSrc_Lcom_melnodex_onboarding_nfc_lib_jj2000_colorspace_ColorSpace_;
		}

		static IntPtr n_CreateResampler_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_BlkImgDataSrc_Lcom_melnodex_onboarding_nfc_lib_jj2000_colorspace_ColorSpace_ (IntPtr jnienv, IntPtr native__this, IntPtr native_src, IntPtr native_csMap)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.Reader.HeaderDecoder __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.Reader.HeaderDecoder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IBlkImgDataSrc? src = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IBlkImgDataSrc> (native_src, JniHandleOwnership.DoNotTransfer);
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Colorspace.ColorSpace? csMap = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Colorspace.ColorSpace> (native_csMap, JniHandleOwnership.DoNotTransfer);
			// Forwards to the virtual CreateResampler, so Java callers reach a C# override when
			// one exists.
			return JNIEnv.ToLocalJniHandle( __this.CreateResampler (src, csMap));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.reader']/class[@name='HeaderDecoder']/method[@name='createResampler' and count(parameter)=2 and parameter[1][@type='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image.BlkImgDataSrc'] and parameter[2][@type='com.melnodex.onboarding.nfc.lib.jj2000.colorspace.ColorSpace']]"
		[Register ("createResampler", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/BlkImgDataSrc;Lcom/melnodex/onboarding/nfc/lib/jj2000/colorspace/ColorSpace;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/BlkImgDataSrc;", "GetCreateResampler_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_BlkImgDataSrc_Lcom_melnodex_onboarding_nfc_lib_jj2000_colorspace_ColorSpace_Handler")]
		public virtual unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IBlkImgDataSrc? CreateResampler (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IBlkImgDataSrc? src, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Colorspace.ColorSpace? csMap)
		{
			// Passes the source and color space to the Java createResampler and wraps the
			// IBlkImgDataSrc it returns.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((src == null) ? IntPtr.Zero : ((global::Java.Lang.Object) src).Handle);
				__args [1] = new JniArgumentValue (csMap == null ? IntPtr.Zero : csMap.Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("createResampler.(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/BlkImgDataSrc;Lcom/melnodex/onboarding/nfc/lib/jj2000/colorspace/ColorSpace;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/BlkImgDataSrc;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IBlkImgDataSrc> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (src);
				GC.KeepAlive (csMap);
			}
		}

		/// <summary>
		/// Callback cache for extractTilePartMarkSeg. In the name, S and II stand for the short and
		/// the two int parameters of the JNI signature.
		/// </summary>
		static Delegate? cb_extractTilePartMarkSeg_SLcom_melnodex_onboarding_nfc_lib_jj2000_j2k_io_RandomAccessIO_II;
#pragma warning disable 0169
		static Delegate GetExtractTilePartMarkSeg_SLcom_melnodex_onboarding_nfc_lib_jj2000_j2k_io_RandomAccessIO_IIHandler ()
		{
			if (cb_extractTilePartMarkSeg_SLcom_melnodex_onboarding_nfc_lib_jj2000_j2k_io_RandomAccessIO_II == null)
				cb_extractTilePartMarkSeg_SLcom_melnodex_onboarding_nfc_lib_jj2000_j2k_io_RandomAccessIO_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPSLII_V) n_ExtractTilePartMarkSeg_SLcom_melnodex_onboarding_nfc_lib_jj2000_j2k_io_RandomAccessIO_II);
			return cb_extractTilePartMarkSeg_SLcom_melnodex_onboarding_nfc_lib_jj2000_j2k_io_RandomAccessIO_II;
		}

		/// <summary>
		/// The primitive arguments arrive by value; only ehs needs to be unwrapped from a JNI
		/// reference before the virtual ExtractTilePartMarkSeg is called.
		/// </summary>
		static void n_ExtractTilePartMarkSeg_SLcom_melnodex_onboarding_nfc_lib_jj2000_j2k_io_RandomAccessIO_II (IntPtr jnienv, IntPtr native__this, short marker, IntPtr native_ehs, int tileIdx, int tilePartIdx)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.Reader.HeaderDecoder __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.Reader.HeaderDecoder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.IO.IRandomAccessIO? ehs = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.IO.IRandomAccessIO> (native_ehs, JniHandleOwnership.DoNotTransfer);
			__this.ExtractTilePartMarkSeg (marker, ehs, tileIdx, tilePartIdx);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.reader']/class[@name='HeaderDecoder']/method[@name='extractTilePartMarkSeg' and count(parameter)=4 and parameter[1][@type='short'] and parameter[2][@type='com.melnodex.onboarding.nfc.lib.jj2000.j2k.io.RandomAccessIO'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register ("extractTilePartMarkSeg", "(SLcom/melnodex/onboarding/nfc/lib/jj2000/j2k/io/RandomAccessIO;II)V", "GetExtractTilePartMarkSeg_SLcom_melnodex_onboarding_nfc_lib_jj2000_j2k_io_RandomAccessIO_IIHandler")]
		public virtual unsafe void ExtractTilePartMarkSeg (short marker, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.IO.IRandomAccessIO? ehs, int tileIdx, int tilePartIdx)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				// marker travels as a Java short, so a 16-bit code such as 0xFF52 (65362) arrives
				// as 65362 - 65536 = -174, the value of InterfaceConsts.Cod.
				__args [0] = new JniArgumentValue (marker);
				__args [1] = new JniArgumentValue ((ehs == null) ? IntPtr.Zero : ((global::Java.Lang.Object) ehs).Handle);
				__args [2] = new JniArgumentValue (tileIdx);
				__args [3] = new JniArgumentValue (tilePartIdx);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("extractTilePartMarkSeg.(SLcom/melnodex/onboarding/nfc/lib/jj2000/j2k/io/RandomAccessIO;II)V", this, __args);
			} finally {
				// Only ehs is a reference type here, so it is the only argument that needs
				// KeepAlive; tileIdx and tilePartIdx were copied into __args.
				GC.KeepAlive (ehs);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.reader']/class[@name='HeaderDecoder']/method[@name='getCompSubsX' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getCompSubsX", "(I)I", "")]
		public unsafe int GetCompSubsX (int c)
		{
			// The component index c is passed unchanged to the non-virtual Java getCompSubsX. Any
			// range check happens on the Java side.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (c);
			return _members.InstanceMethods.InvokeNonvirtualInt32Method ("getCompSubsX.(I)I", this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.reader']/class[@name='HeaderDecoder']/method[@name='getCompSubsY' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getCompSubsY", "(I)I", "")]
		public unsafe int GetCompSubsY (int c)
		{
			// Mirrors GetCompSubsX for getCompSubsY, with the same single int argument and
			// non-virtual call.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (c);
			return _members.InstanceMethods.InvokeNonvirtualInt32Method ("getCompSubsY.(I)I", this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.reader']/class[@name='HeaderDecoder']/method[@name='getOriginalBitDepth' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getOriginalBitDepth", "(I)I", "")]
		public unsafe int GetOriginalBitDepth (int c)
		{
			// Non-virtual call to the Java getOriginalBitDepth for component c.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (c);
			return _members.InstanceMethods.InvokeNonvirtualInt32Method ("getOriginalBitDepth.(I)I", this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.reader']/class[@name='HeaderDecoder']/method[@name='getPPX' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register ("getPPX", "(III)I", "")]
		public unsafe int GetPPX (int t, int c, int rl)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (t);
			__args [1] = new JniArgumentValue (c);
			__args [2] = new JniArgumentValue (rl);
			return _members.InstanceMethods.InvokeNonvirtualInt32Method ("getPPX.(III)I", this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.reader']/class[@name='HeaderDecoder']/method[@name='getPPY' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register ("getPPY", "(III)I", "")]
		public unsafe int GetPPY (int t, int c, int rl)
		{
			// Same argument order (t, c, rl) as GetPPX, sent to getPPY.
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (t);
			__args [1] = new JniArgumentValue (c);
			__args [2] = new JniArgumentValue (rl);
			return _members.InstanceMethods.InvokeNonvirtualInt32Method ("getPPY.(III)I", this, __args);
		}

		/// <summary>
		/// Callback cache for getPackedPktHead, which takes the tile index as an int.
		/// </summary>
		static Delegate? cb_getPackedPktHead_I;
#pragma warning disable 0169
		static Delegate GetGetPackedPktHead_IHandler ()
		{
			if (cb_getPackedPktHead_I == null)
				cb_getPackedPktHead_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_GetPackedPktHead_I);
			return cb_getPackedPktHead_I;
		}

		static IntPtr n_GetPackedPktHead_I (IntPtr jnienv, IntPtr native__this, int tile)
		{
			// Returns the stream from the virtual GetPackedPktHead to Java as a new local
			// reference.
			return JNIEnv.ToLocalJniHandle(global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.Reader.HeaderDecoder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetPackedPktHead (tile));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.reader']/class[@name='HeaderDecoder']/method[@name='getPackedPktHead' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getPackedPktHead", "(I)Ljava/io/ByteArrayInputStream;", "GetGetPackedPktHead_IHandler")]
		public virtual unsafe global::Java.IO.ByteArrayInputStream? GetPackedPktHead (int tile)
		{
			// Virtual call with one int argument. The ByteArrayInputStream wrapper owns the
			// returned local reference, and the stream itself is shared with Java rather than
			// copied.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (tile);
			return global::Java.Lang.Object.GetObject<global::Java.IO.ByteArrayInputStream> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getPackedPktHead.(I)Ljava/io/ByteArrayInputStream;", this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.reader']/class[@name='HeaderDecoder']/method[@name='getParameterInfo' and count(parameter)=0]"
		[Register ("getParameterInfo", "()[[Ljava/lang/String;", "")]
		public static unsafe string[][] GetParameterInfo ()
		{
			// Static call through StaticMethods, so no instance is needed. JNIEnv.GetArray
			// converts the Java String[][] into a managed jagged array, and the cast to string[][]
			// holds because the element type requested is string[].
			return (string[][]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("getParameterInfo.()[[Ljava/lang/String;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (string[]));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.reader']/class[@name='HeaderDecoder']/method[@name='getTilingOrigin' and count(parameter)=1 and parameter[1][@type='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image.Coord']]"
		[Register ("getTilingOrigin", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/Coord;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/Coord;", "")]
		public unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord? GetTilingOrigin (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord? co)
		{
			// co is passed to Java, and the result is wrapped separately. Whether Java fills in co
			// or allocates a new Coord is decided by the Java method, so callers should use the
			// return value.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (co == null ? IntPtr.Zero : co.Handle);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getTilingOrigin.(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/Coord;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/Coord;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (co);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.reader']/class[@name='HeaderDecoder']/method[@name='isOriginalSigned' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("isOriginalSigned", "(I)Z", "")]
		public unsafe bool IsOriginalSigned (int c)
		{
			// Non-virtual boolean call for component c. The JNI boolean is converted to a C# bool.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (c);
			return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("isOriginalSigned.(I)Z", this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.reader']/class[@name='HeaderDecoder']/method[@name='precinctPartitionUsed' and count(parameter)=0]"
		[Register ("precinctPartitionUsed", "()Z", "")]
		public unsafe bool PrecinctPartitionUsed ()
		{
			// Takes no arguments, so null is passed instead of an argument array.
			return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("precinctPartitionUsed.()Z", this, null);
		}

		/// <summary>
		/// Callback cache for readFoundTilePartMarkSeg.
		/// </summary>
		static Delegate? cb_readFoundTilePartMarkSeg_II;
#pragma warning disable 0169
		static Delegate GetReadFoundTilePartMarkSeg_IIHandler ()
		{
			if (cb_readFoundTilePartMarkSeg_II == null)
				cb_readFoundTilePartMarkSeg_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_V) n_ReadFoundTilePartMarkSeg_II);
			return cb_readFoundTilePartMarkSeg_II;
		}

		/// <summary>
		/// Forwards both int indices to the virtual ReadFoundTilePartMarkSeg of the managed peer.
		/// </summary>
		static void n_ReadFoundTilePartMarkSeg_II (IntPtr jnienv, IntPtr native__this, int tileIdx, int tpIdx)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.Reader.HeaderDecoder __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.Reader.HeaderDecoder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ReadFoundTilePartMarkSeg (tileIdx, tpIdx);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.reader']/class[@name='HeaderDecoder']/method[@name='readFoundTilePartMarkSeg' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("readFoundTilePartMarkSeg", "(II)V", "GetReadFoundTilePartMarkSeg_IIHandler")]
		public virtual unsafe void ReadFoundTilePartMarkSeg (int tileIdx, int tpIdx)
		{
			// No reference arguments are passed, so no KeepAlive or local-reference cleanup is
			// needed around this call.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (tileIdx);
			__args [1] = new JniArgumentValue (tpIdx);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("readFoundTilePartMarkSeg.(II)V", this, __args);
		}

		/// <summary>
		/// Callback cache for resetHeaderMarkers.
		/// </summary>
		static Delegate? cb_resetHeaderMarkers;
#pragma warning disable 0169
		static Delegate GetResetHeaderMarkersHandler ()
		{
			if (cb_resetHeaderMarkers == null)
				cb_resetHeaderMarkers = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ResetHeaderMarkers);
			return cb_resetHeaderMarkers;
		}

		/// <summary>
		/// Routes Java's call to the virtual ResetHeaderMarkers, so a subclass override runs when
		/// Java code resets the markers.
		/// </summary>
		static void n_ResetHeaderMarkers (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.Reader.HeaderDecoder __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.Reader.HeaderDecoder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ResetHeaderMarkers ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.reader']/class[@name='HeaderDecoder']/method[@name='resetHeaderMarkers' and count(parameter)=0]"
		[Register ("resetHeaderMarkers", "()V", "GetResetHeaderMarkersHandler")]
		public virtual unsafe void ResetHeaderMarkers ()
		{
			// Void virtual call with no arguments; whatever state it resets lives entirely on the
			// Java side.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("resetHeaderMarkers.()V", this, null);
		}

		/// <summary>
		/// Callback cache for setTileOfTileParts.
		/// </summary>
		static Delegate? cb_setTileOfTileParts_I;
#pragma warning disable 0169
		static Delegate GetSetTileOfTileParts_IHandler ()
		{
			if (cb_setTileOfTileParts_I == null)
				cb_setTileOfTileParts_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetTileOfTileParts_I);
			return cb_setTileOfTileParts_I;
		}

		/// <summary>
		/// Passes the tile index to the virtual SetTileOfTileParts of the managed peer.
		/// </summary>
		static void n_SetTileOfTileParts_I (IntPtr jnienv, IntPtr native__this, int tile)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.Reader.HeaderDecoder __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.Reader.HeaderDecoder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetTileOfTileParts (tile);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.reader']/class[@name='HeaderDecoder']/method[@name='setTileOfTileParts' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setTileOfTileParts", "(I)V", "GetSetTileOfTileParts_IHandler")]
		public virtual unsafe void SetTileOfTileParts (int tile)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (tile);
			// Void virtual call. Its effect on the tileOfTileParts field, if any, is visible
			// afterwards through the TileOfTileParts property, because that property reads the
			// Java field directly.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setTileOfTileParts.(I)V", this, __args);
		}

		/// <summary>
		/// The single peer-member table for this Java class. Every field and method lookup above
		/// goes through it, and each JNI signature string used with it must match the Java
		/// declaration exactly, or the lookup fails when the member is first called.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/codestream/reader/HeaderDecoder", typeof (HeaderDecoder));

		/// <summary>
		/// Gathers the constants of the Java interfaces that HeaderDecoder implements, so C# code
		/// can reach them through this class. Marker codes are stored as signed 16-bit values:
		/// 0xFF4F is 65359, and 65359 - 65536 = -177, the value of Soc. The OPT_ entropy options
		/// use separate bits 1, 2, 4, 8, 16 and 32, so OptBypass | OptTermPass = 5. MaxCbArea 4096
		/// equals 64 × 64, so a 64 by 64 code-block reaches that area limit exactly.
		/// </summary>
		public static class InterfaceConsts {
			/// <summary>
			/// <para>COC marker code</para>
			/// </summary>
			[Register ("COC")]
			public const short Coc = (short) -173;

			/// <summary>
			/// <para>COD marker code</para>
			/// </summary>
			[Register ("COD")]
			public const short Cod = (short) -174;

			/// <summary>
			/// <para>Comment marker code</para>
			/// </summary>
			[Register ("COM")]
			public const short Com = (short) -156;

			/// <summary>
			/// <para>CRG marker code</para>
			/// </summary>
			[Register ("CRG")]
			public const short Crg = (short) -157;

			/// <summary>
			/// <para>End of codestream marker code</para>
			/// </summary>
			[Register ("EOC")]
			public const short Eoc = (short) -39;

			/// <summary>
			/// <para>End of packet header marker code</para>
			/// </summary>
			[Register ("EPH")]
			public const short Eph = (short) -110;

			/// <summary>
			/// <para>The length of the EPH marker.</para>
			/// </summary>
			[Register ("EPH_LENGTH")]
			public const short EphLength = (short) 2;

			/// <summary>
			/// <para>Constant used to check if the use of the error resilient segmentation
			/// symbols is signalled in the COD marker segment</para>
			/// </summary>
			[Register ("ERS_SEG_SYMBOLS")]
			public const int ErsSegSymbols = (int) 2;

			/// <summary>
			/// <para>Constant used to check if error resilience segementation symbols are
			/// used</para>
			/// </summary>
			[Register ("ERS_SOP")]
			public const int ErsSop = (int) 1;

			/// <summary>
			/// <para>Defines the maximum bit-depth of a sample before a BadBitDepthException
			/// is thrown</para>
			/// </summary>
			[Register ("MAX_COMP_BITDEPTH")]
			public const int MaxCompBitdepth = (int) 38;

			/// <summary>
			/// <para>Maximum allowed length of an LPPM parameter</para>
			/// </summary>
			[Register ("MAX_LPPM")]
			public const int MaxLppm = (int) 65535;

			/// <summary>
			/// <para>Maximum allowed length of an LPPT parameter</para>
			/// </summary>
			[Register ("MAX_LPPT")]
			public const int MaxLppt = (int) 65535;

			/// <summary>
			/// <para>PLM marker code</para>
			/// </summary>
			[Register ("PLM")]
			public const short Plm = (short) -169;

			/// <summary>
			/// <para>PLT marker code</para>
			/// </summary>
			[Register ("PLT")]
			public const short Plt = (short) -168;

			/// <summary>
			/// <para>POC marker code</para>
			/// </summary>
			[Register ("POC")]
			public const short Poc = (short) -161;

			/// <summary>
			/// <para>PPM marker code</para>
			/// </summary>
			[Register ("PPM")]
			public const short Ppm = (short) -160;

			/// <summary>
			/// <para>PPT marker code</para>
			/// </summary>
			[Register ("PPT")]
			public const short Ppt = (short) -159;

			/// <summary>
			/// <para>Value of default precinct partition. Each dimension is 2^15 + 2^15
			/// = 0xFFFF</para>
			/// </summary>
			[Register ("PRECINCT_PARTITION_DEF_SIZE")]
			public const int PrecinctPartitionDefSize = (int) 65535;

			/// <summary>
			/// <para>QCC marker code</para>
			/// </summary>
			[Register ("QCC")]
			public const short Qcc = (short) -163;

			/// <summary>
			/// <para>QCD marker code</para>
			/// </summary>
			[Register ("QCD")]
			public const short Qcd = (short) -164;

			/// <summary>
			/// <para>Non-standard Rccom general use</para>
			/// </summary>
			[Register ("RCOM_GEN_USE")]
			public const short RcomGenUse = (short) 1;

			/// <summary>
			/// <para>RGN marker code</para>
			/// </summary>
			[Register ("RGN")]
			public const short Rgn = (short) -162;

			/// <summary>
			/// <para>Value of Rsiz in the SIZ marker segment for a baseline profile codestream</para>
			/// </summary>
			[Register ("RSIZ_BASELINE")]
			public const int RsizBaseline = (int) 0;

			/// <summary>
			/// <para>The bit number of the 'Rsiz' parameter ('Capabilities' parameters) of the SIZ marker segment that determines if error resilienceness is used</para>
			/// </summary>
			[Register ("RSIZ_ER_FLAG")]
			public const int RsizErFlag = (int) 1;

			/// <summary>
			/// <para>Value of Rsiz in the SIZ marker segment for a codestream that uses ROI coding</para>
			/// </summary>
			[Register ("RSIZ_ROI")]
			public const int RsizRoi = (int) 2;

			/// <summary>
			/// <para>Constant used to detect if horizontal code-block partition boundaries are used in the COD marker segment</para>
			/// </summary>
			[Register ("SCOX_HOR_CB_PART")]
			public const int ScoxHorCbPart = (int) 8;

			/// <summary>
			/// <para>Constant to check if the use of precincts in the COD marker segment</para>
			/// </summary>
			[Register ("SCOX_PRECINCT_PARTITION")]
			public const int ScoxPrecinctPartition = (int) 1;

			/// <summary>
			/// <para>Constant to check if the use of packet delimiter tag (EPH) in the COD marker segment</para>
			/// </summary>
			[Register ("SCOX_USE_EPH")]
			public const int ScoxUseEph = (int) 4;

			/// <summary>
			/// <para>Constant to check if the use of packet delimiter tag (SOP) in the COD marker segment</para>
			/// </summary>
			[Register ("SCOX_USE_SOP")]
			public const int ScoxUseSop = (int) 2;

			/// <summary>
			/// <para>Constant used to detect if vertical code-block partition boundaries are used in the COD marker segment</para>
			/// </summary>
			[Register ("SCOX_VER_CB_PART")]
			public const int ScoxVerCbPart = (int) 16;

			/// <summary>
			/// <para>SIZ marker code</para>
			/// </summary>
			[Register ("SIZ")]
			public const short Siz = (short) -175;

			/// <summary>
			/// <para>Start of codestream marker code</para>
			/// </summary>
			[Register ("SOC")]
			public const short Soc = (short) -177;

			/// <summary>
			/// <para>Start of data marker code</para>
			/// </summary>
			[Register ("SOD")]
			public const short Sod = (short) -109;

			/// <summary>
			/// <para>Start of packet marker code</para>
			/// </summary>
			[Register ("SOP")]
			public const short Sop = (short) -111;

			/// <summary>
			/// <para>The length of the marker segment of the SOP marker.</para>
			/// </summary>
			[Register ("SOP_LENGTH")]
			public const short SopLength = (short) 6;

			/// <summary>
			/// <para>Start of tile part marker code</para>
			/// </summary>
			[Register ("SOT")]
			public const short Sot = (short) -112;

			/// <summary>
			/// <para>Value to mask out general number-bit used field (for exponent value)</para>
			/// </summary>
			[Register ("SQCX_EXP_MASK")]
			public const int SqcxExpMask = (int) 31;

			/// <summary>
			/// <para>Shift value for general number-bit used field</para>
			/// </summary>
			[Register ("SQCX_EXP_SHIFT")]
			public const int SqcxExpShift = (int) 3;

			/// <summary>
			/// <para>Value to mask out guard bits field</para>
			/// </summary>
			[Register ("SQCX_GB_MSK")]
			public const int SqcxGbMsk = (int) 7;

			/// <summary>
			/// <para>Shift value for guard bits field in the SQCX</para>
			/// </summary>
			[Register ("SQCX_GB_SHIFT")]
			public const int SqcxGbShift = (int) 5;

			/// <summary>
			/// <para>Constant indicating no quantization must take place in the subband</para>
			/// </summary>
			[Register ("SQCX_NO_QUANTIZATION")]
			public const int SqcxNoQuantization = (int) 0;

			/// <summary>
			/// <para>Constant indicating a derived scalar quantization in the QCD parameter</para>
			/// </summary>
			[Register ("SQCX_SCALAR_DERIVED")]
			public const int SqcxScalarDerived = (int) 1;

			/// <summary>
			/// <para>Constant indicating a expounded scalar quantization in the QCD parameter</para>
			/// </summary>
			[Register ("SQCX_SCALAR_EXPOUNDED")]
			public const int SqcxScalarExpounded = (int) 2;

			/// <summary>
			/// <para>Constant indicating default ROI mode 'Implicit' in the ROI marker segment</para>
			/// </summary>
			[Register ("SRGN_IMPLICIT")]
			public const int SrgnImplicit = (int) 0;

			/// <summary>
			/// <para>Shift mask value for the SIZ parameter 'Ssiz'. In bits</para>
			/// </summary>
			[Register ("SSIZ_DEPTH_BITS")]
			public const int SsizDepthBits = (int) 7;

			/// <summary>
			/// <para>TLM marker code</para>
			/// </summary>
			[Register ("TLM")]
			public const short Tlm = (short) -171;

			/// <summary>
			/// <para>Constant identifying the component positiion resolution layer
			/// progression order</para>
			/// </summary>
			[Register ("COMP_POS_RES_LY_PROG")]
			public const int CompPosResLyProg = (int) 4;

			/// <summary>
			/// <para>Constant identifying the layer resolution component position order
			/// progression</para>
			/// </summary>
			[Register ("LY_RES_COMP_POS_PROG")]
			public const int LyResCompPosProg = (int) 0;

			/// <summary>
			/// <para>Constant identifying the position component resolution layer progression
			/// order</para>
			/// </summary>
			[Register ("POS_COMP_RES_LY_PROG")]
			public const int PosCompResLyProg = (int) 3;

			/// <summary>
			/// <para>Constant identifying the resolution layer component position progression
			/// order</para>
			/// </summary>
			[Register ("RES_LY_COMP_POS_PROG")]
			public const int ResLyCompPosProg = (int) 1;

			/// <summary>
			/// <para>Constant identifying the resolution position component layer
			/// progression order</para>
			/// </summary>
			[Register ("RES_POS_COMP_LY_PROG")]
			public const int ResPosCompLyProg = (int) 2;

			/// <summary>
			/// <para>The first pass of the non-bypass pass of a bit plane coded in bypass
			/// mode (including possibly one empty pass before)</para>
			/// </summary>
			[Register ("FIRST_BYPASS_PASS_IDX")]
			public const int FirstBypassPassIdx = (int) 10;

			/// <summary>
			/// <para>Maximum code-block  area</para>
			/// </summary>
			[Register ("MAX_CB_AREA")]
			public const int MaxCbArea = (int) 4096;

			/// <summary>
			/// <para>Maximum code-block  dimension</para>
			/// </summary>
			[Register ("MAX_CB_DIM")]
			public const int MaxCbDim = (int) 1024;

			/// <summary>
			/// <para>Minimum code-block  dimension</para>
			/// </summary>
			[Register ("MIN_CB_DIM")]
			public const int MinCbDim = (int) 4;

			/// <summary>
			/// <para>Number of empty pass before the non-bypass coding passes of a bit
			/// plane in the bypass mode</para>
			/// </summary>
			[Register ("NUM_EMPTY_PASSES_IN_MS_BP")]
			public const int NumEmptyPassesInMsBp = (int) 2;

			/// <summary>
			/// <para>Number of the non-bypass coding passes of bit-plane in bypass mode</para>
			/// </summary>
			[Register ("NUM_NON_BYPASS_MS_BP")]
			public const int NumNonBypassMsBp = (int) 4;

			/// <summary>
			/// <para>The number of passes (sub-bit-plane coding steps) per bit-plane</para>
			/// </summary>
			[Register ("NUM_PASSES")]
			public const int NumPasses = (int) 3;

			/// <summary>
			/// <para>Bypass (lazy) coding mode option</para>
			/// </summary>
			[Register ("OPT_BYPASS")]
			public const int OptBypass = (int) 1;

			/// <summary>
			/// <para>Error resilience segmentation symbol option</para>
			/// </summary>
			[Register ("OPT_PRED_TERM")]
			public const int OptPredTerm = (int) 16;

			/// <summary>
			/// <para>MQ coder reset option</para>
			/// </summary>
			[Register ("OPT_RESET_MQ")]
			public const int OptResetMq = (int) 2;

			/// <summary>
			/// <para>Segmentation symbols option</para>
			/// </summary>
			[Register ("OPT_SEG_SYMBOLS")]
			public const int OptSegSymbols = (int) 32;

			/// <summary>
			/// <para>Termination of all coding passes option</para>
			/// </summary>
			[Register ("OPT_TERM_PASS")]
			public const int OptTermPass = (int) 4;

			/// <summary>
			/// <para>Vertically stripe causal context formation option</para>
			/// </summary>
			[Register ("OPT_VERT_STR_CAUSAL")]
			public const int OptVertStrCausal = (int) 8;

			/// <summary>
			/// <para>The height of a stripe.</para>
			/// </summary>
			[Register ("STRIPE_HEIGHT")]
			public const int StripeHeight = (int) 4;

		}
	}
}
