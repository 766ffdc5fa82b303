/*
 * Exposes a Java abstract class to .NET through JNI, so managed code can call its members and
 * managed subclasses can override them. Each non-abstract property and method passes its arguments
 * to the Java object behind Handle, finding the Java member by name and JNI descriptor in the
 * shared _members table. Calls also run the other way: Java reaches managed overrides through the
 * static n_* entry points, whose delegates the Get*Handler methods build once and cache in the
 * cb_* fields. The four protected properties read and write Java instance fields directly, so C#
 * and Java code see the same values. A concrete subclass must implement GetImplementationType,
 * IsReversible and GetNomRangeBits, which this class does not pass on to Java.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis;

// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet.synthesis']/class[@name='InvWTAdapter']"
[global::Android.Runtime.Register("com/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/synthesis/InvWTAdapter", DoNotGenerateAcw=true)]
public abstract class InvWTAdapter : global::Java.Lang.Object, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IInvWT {
	// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet.synthesis']/class[@name='InvWTAdapter']/field[@name='decSpec']"
	[Register ("decSpec")]
	protected unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Decoder.DecoderSpecs DecSpec {
		// Reads the Java field on every access and caches nothing on the managed side, so a value
		// that Java code has just changed is seen at once.
		get {
			// The id is the Java field name, a dot, then its JNI type descriptor. The descriptor
			// must match the Java declaration exactly, or the field lookup fails.
			const string __id = "decSpec.Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/decoder/DecoderSpecs;";
			// GetObjectValue returns a JNI local reference to the object currently stored in the
			// field.
			var __v = _members.InstanceFields.GetObjectValue (__id, this);
			// TransferLocalRef gives that local reference to GetObject, which wraps it in the
			// matching managed peer and becomes responsible for releasing it, so no DeleteLocalRef
			// is needed here.
			return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Decoder.DecoderSpecs> (__v.Handle, JniHandleOwnership.TransferLocalRef);
		} set {
			// Uses the same name-and-descriptor id as the getter, so both accessors touch one Java
			// field.
			const string __id = "decSpec.Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/decoder/DecoderSpecs;";
			// Creates a new local reference to the Java side of value, in the form SetValue needs
			// for its JniObjectReference argument.
			IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
			try {
				// JniObjectReference only wraps the raw handle and does not take ownership of it,
				// so the finally block below must still free it.
				_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
			} finally {
				// Runs in finally so the local reference is released even when SetValue throws.
				// After the store, the Java field holds its own reference to the object.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
			}
		}
	}

	// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet.synthesis']/class[@name='InvWTAdapter']/field[@name='maxImgRes']"
	[Register ("maxImgRes")]
	protected unsafe int MaxImgRes {
		get {
			const string __id = "maxImgRes.I";
			// Returns the int held by the Java object at the moment of the call.
			return _members.InstanceFields.GetInt32Value (__id, this);
		} set {
			const string __id = "maxImgRes.I";
			// Stores the 32-bit value straight into the Java field. A later Java read sees it
			// without any other step.
			_members.InstanceFields.SetValue (__id, this, value);
		}
	}

	// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet.synthesis']/class[@name='InvWTAdapter']/field[@name='mressrc']"
	[Register ("mressrc")]
	protected unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IMultiResImgData Mressrc {
		get {
			// The descriptor names the Java class MultiResImgData, while the property is typed as
			// the managed interface IMultiResImgData. The field lookup must use the Java declared
			// type.
			const string __id = "mressrc.Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/synthesis/MultiResImgData;";
			var __v = _members.InstanceFields.GetObjectValue (__id, this);
			// Wraps the result in a peer typed as the interface and takes ownership of the local
			// reference, as the decSpec getter does.
			return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IMultiResImgData> (__v.Handle, JniHandleOwnership.TransferLocalRef);
		} set {
			const string __id = "mressrc.Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/synthesis/MultiResImgData;";
			// value is only an interface reference, so ToLocalJniHandle has to find the Java
			// object behind the managed peer that implements it.
			IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
			try {
				_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
			}
		}
	}

	// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet.synthesis']/class[@name='InvWTAdapter']/field[@name='reslvl']"
	[Register ("reslvl")]
	protected unsafe int Reslvl {
		get {
			// The same int-field pattern as maxImgRes, applied to the Java field reslvl.
			const string __id = "reslvl.I";
			return _members.InstanceFields.GetInt32Value (__id, this);
		} set {
			const string __id = "reslvl.I";
			// Writes into the Java object immediately. Java code that reads reslvl afterwards sees
			// the new value.
			_members.InstanceFields.SetValue (__id, this, value);
		}
	}
	/// <summary>
	/// A single lookup table for the whole class, keyed by the Java class path and the managed type
	/// InvWTAdapter. It caches the resolved field and method ids, so every __id string below is
	/// resolved against this Java class only once.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/synthesis/InvWTAdapter", typeof (InvWTAdapter));

	/// <summary>
	/// Exposes the JNI handle of the Java class that _members resolved. The new modifier hides the
	/// base class member of the same name.
	/// </summary>
	internal static new IntPtr class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	/// <summary>
	/// Returning this class's _members makes the base Java.Lang.Object resolve members against
	/// InvWTAdapter rather than against some ancestor Java class.
	/// </summary>
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}

	/// <summary>
	/// Reports the Java class that _members was built for, so the base class pairs this wrapper
	/// with the same Java class that the lookups above use.
	/// </summary>
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override IntPtr ThresholdClass {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	/// <summary>
	/// This is typeof(InvWTAdapter) as passed to _members, not what GetType returns for a subclass.
	/// InvokeVirtual* compares the runtime type against it to decide between virtual and
	/// non-virtual dispatch.
	/// </summary>
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	/// <summary>
	/// Wraps a Java object that already exists. transfer says whether this wrapper takes over the
	/// given reference or only borrows it.
	/// </summary>
	protected InvWTAdapter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}


	// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet.synthesis']/class[@name='InvWTAdapter']/constructor[@name='InvWTAdapter' and count(parameter)=2 and parameter[1][@type='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet.synthesis.MultiResImgData'] and parameter[2][@type='com.melnodex.onboarding.nfc.lib.jj2000.j2k.decoder.DecoderSpecs']]"
	[Register (".ctor", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/synthesis/MultiResImgData;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/decoder/DecoderSpecs;)V", "")]
	protected unsafe InvWTAdapter (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IMultiResImgData src, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Decoder.DecoderSpecs decSpec) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// A nonzero Handle means the Java object was created first and this managed peer is being
		// attached to it, so creating a second Java object must be skipped.
		if (Handle != IntPtr.Zero)
			return;

		try {
			// Two argument slots on the stack, in the order of the Java constructor's parameters.
			// This memory needs no release because it is freed when the constructor returns.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// A null src is sent to Java as a null reference. Otherwise the cast to
			// Java.Lang.Object reaches the handle of the managed peer that implements the
			// interface.
			__args [0] = new JniArgumentValue ((src == null) ? IntPtr.Zero : ((global::Java.Lang.Object) src).Handle);
			__args [1] = new JniArgumentValue ((decSpec == null) ? IntPtr.Zero : ((global::Java.Lang.Object) decSpec).Handle);
			// StartCreateInstance receives GetType(), so a managed subclass gets an object of its
			// own registered Java class, whose methods can call back into the overrides.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/synthesis/MultiResImgData;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/decoder/DecoderSpecs;)V", GetType (), __args);
			// SetHandle must run before FinishCreateInstance, so that any call the Java
			// constructor makes back into managed code already finds this peer.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the Java constructor with the same descriptor and arguments that started the
			// creation. A mismatch would select a different constructor or none at all.
			_members.InstanceMethods.FinishCreateInstance ("(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/synthesis/MultiResImgData;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/decoder/DecoderSpecs;)V", this, __args);
		} finally {
			// KeepAlive keeps src and decSpec reachable until the JNI calls finish, so a
			// collection cannot release the handles stored in __args during the call.
			global::System.GC.KeepAlive (src);
			global::System.GC.KeepAlive (decSpec);
		}
	}

	/// <summary>
	/// Cached delegate for Java's getImgHeight callback. It stays null until the handler below
	/// first runs.
	/// </summary>
	static Delegate? cb_getImgHeight;
#pragma warning disable 0169
	/// <summary>
	/// The Register attribute on ImgHeight names this method. When a managed subclass is registered
	/// with Java, the runtime calls it to obtain the native implementation of getImgHeight.
	/// </summary>
	static Delegate GetGetImgHeightHandler ()
	{
		// Only the first call builds the delegate; later calls return the same instance from
		// cb_getImgHeight.
		if (cb_getImgHeight == null)
			cb_getImgHeight = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetImgHeight);
		return cb_getImgHeight;
	}

	/// <summary>
	/// Entry point that Java calls for getImgHeight on an object with a managed subclass. It is
	/// reached only through the handler, never called directly from C#.
	/// </summary>
	static int n_GetImgHeight (IntPtr jnienv, IntPtr native__this)
	{
		// DoNotTransfer applies because the reference to this belongs to the JNI caller: the
		// lookup borrows it to find the existing managed peer and must not free it.
		global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.InvWTAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.InvWTAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// Calls through the virtual property, so a subclass override supplies the value returned
		// to Java.
		return __this.ImgHeight;
	}
#pragma warning restore 0169

	/// <summary>
	/// Abstract, so no managed-to-Java call exists for getImplementationType and every concrete
	/// subclass must supply one. The named handler lets calls made on the Java side reach that
	/// implementation.
	/// </summary>
	[Register ("getImplementationType", "(I)I", "GetGetImplementationType_IHandler")]
	public abstract int GetImplementationType (int c);

	/// <summary>
	/// Mirrors the Java constants WT_IMPL_FULL and WT_IMPL_LINE as compile-time values, so C# code
	/// can compare against them without a JNI call. Here WtImplFull is 2 and WtImplLine is 0.
	/// </summary>
	public static class InterfaceConsts {
		[Register ("WT_IMPL_FULL")]
		public const int WtImplFull = (int) 2;
		[Register ("WT_IMPL_LINE")]
		public const int WtImplLine = (int) 0;
	}

	/// <summary>
	/// Cached delegate for getImplementationType, which takes one int and returns one.
	/// </summary>
	static Delegate? cb_getImplementationType_I;
#pragma warning disable 0169
	static Delegate GetGetImplementationType_IHandler ()
	{
		// In _JniMarshal_PPI_I, the two leading P parameters are the JNI environment and this,
		// followed by one int in and an int out. This shape must match the Java descriptor (I)I.
		if (cb_getImplementationType_I == null)
			cb_getImplementationType_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_GetImplementationType_I);
		return cb_getImplementationType_I;
	}

	/// <summary>
	/// c arrives as a plain Java int and is passed unchanged to the subclass implementation.
	/// </summary>
	static int n_GetImplementationType_I (IntPtr jnienv, IntPtr native__this, int c)
	{
		global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.InvWTAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.InvWTAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// The subclass's return value goes straight back to the Java caller.
		return __this.GetImplementationType (c);
	}
#pragma warning restore 0169

	/// <summary>
	/// Each read calls the Java getImgHeight method and caches nothing, so two reads can differ if
	/// the Java object's state changed between them.
	/// </summary>
	public virtual unsafe int ImgHeight {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet.synthesis']/class[@name='InvWTAdapter']/method[@name='getImgHeight' and count(parameter)=0]"
		[Register ("getImgHeight", "()I", "GetGetImgHeightHandler")]
		get {
			const string __id = "getImgHeight.()I";
			// The null argument pointer means no arguments. When the runtime type is a managed
			// subclass, the call is made non-virtually on this Java class, so a base call from an
			// override reaches Java instead of recursing back into the override.
			return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
		}
	}

	/// <summary>
	/// Cached delegate for getImgULX, filled on first use by the handler below.
	/// </summary>
	static Delegate? cb_getImgULX;
#pragma warning disable 0169
	/// <summary>
	/// Named by the Register attribute on ImgULX, so a managed override of that property can be
	/// bound as the Java method.
	/// </summary>
	static Delegate GetGetImgULXHandler ()
	{
		if (cb_getImgULX == null)
			cb_getImgULX = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetImgULX);
		return cb_getImgULX;
	}

	/// <summary>
	/// Java-to-managed entry point for getImgULX. It borrows the caller's reference to this.
	/// </summary>
	static int n_GetImgULX (IntPtr jnienv, IntPtr native__this)
	{
		global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.InvWTAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.InvWTAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// Reads the virtual property, so an override's value is what Java receives.
		return __this.ImgULX;
	}
#pragma warning restore 0169

	/// <summary>
	/// Takes no parameters. Each read is one JNI call.
	/// </summary>
	public virtual unsafe int ImgULX {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet.synthesis']/class[@name='InvWTAdapter']/method[@name='getImgULX' and count(parameter)=0]"
		[Register ("getImgULX", "()I", "GetGetImgULXHandler")]
		get {
			const string __id = "getImgULX.()I";
			return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
		}
	}

	/// <summary>
	/// Cached delegate for getImgULY.
	/// </summary>
	static Delegate? cb_getImgULY;
#pragma warning disable 0169
	static Delegate GetGetImgULYHandler ()
	{
		// Built once, and the same delegate is handed out for every later registration request.
		if (cb_getImgULY == null)
			cb_getImgULY = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetImgULY);
		return cb_getImgULY;
	}

	/// <summary>
	/// Called by Java for getImgULY and dispatched to the managed property.
	/// </summary>
	static int n_GetImgULY (IntPtr jnienv, IntPtr native__this)
	{
		global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.InvWTAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.InvWTAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return __this.ImgULY;
	}
#pragma warning restore 0169

	/// <summary>
	/// Follows the same forwarding pattern as ImgULX, with the Java method getImgULY.
	/// </summary>
	public virtual unsafe int ImgULY {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet.synthesis']/class[@name='InvWTAdapter']/method[@name='getImgULY' and count(parameter)=0]"
		[Register ("getImgULY", "()I", "GetGetImgULYHandler")]
		get {
			// The id must spell the Java name exactly, including case, for the method lookup to
			// succeed.
			const string __id = "getImgULY.()I";
			return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
		}
	}

	/// <summary>
	/// Cached delegate for getImgWidth.
	/// </summary>
	static Delegate? cb_getImgWidth;
#pragma warning disable 0169
	static Delegate GetGetImgWidthHandler ()
	{
		// The delegate is created from n_GetImgWidth, whose signature must stay (IntPtr, IntPtr)
		// returning int to match _JniMarshal_PP_I.
		if (cb_getImgWidth == null)
			cb_getImgWidth = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetImgWidth);
		return cb_getImgWidth;
	}

	/// <summary>
	/// Java-side calls to getImgWidth land here and are sent on to the managed ImgWidth.
	/// </summary>
	static int n_GetImgWidth (IntPtr jnienv, IntPtr native__this)
	{
		global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.InvWTAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.InvWTAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return __this.ImgWidth;
	}
#pragma warning restore 0169

	/// <summary>
	/// Forwards to the Java getImgWidth on every read and keeps no cached copy.
	/// </summary>
	public virtual unsafe int ImgWidth {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet.synthesis']/class[@name='InvWTAdapter']/method[@name='getImgWidth' and count(parameter)=0]"
		[Register ("getImgWidth", "()I", "GetGetImgWidthHandler")]
		get {
			// ()I: no parameters and an int result.
			const string __id = "getImgWidth.()I";
			return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
		}
	}

	/// <summary>
	/// Cached delegate for getNomTileHeight.
	/// </summary>
	static Delegate? cb_getNomTileHeight;
#pragma warning disable 0169
	static Delegate GetGetNomTileHeightHandler ()
	{
		// Built lazily on the first registration request for this member.
		if (cb_getNomTileHeight == null)
			cb_getNomTileHeight = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetNomTileHeight);
		return cb_getNomTileHeight;
	}

	/// <summary>
	/// Entry point for Java calls to getNomTileHeight.
	/// </summary>
	static int n_GetNomTileHeight (IntPtr jnienv, IntPtr native__this)
	{
		global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.InvWTAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.InvWTAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return __this.NomTileHeight;
	}
#pragma warning restore 0169

	/// <summary>
	/// Each read asks Java for getNomTileHeight. A subclass may override it to answer on the
	/// managed side instead.
	/// </summary>
	public virtual unsafe int NomTileHeight {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet.synthesis']/class[@name='InvWTAdapter']/method[@name='getNomTileHeight' and count(parameter)=0]"
		[Register ("getNomTileHeight", "()I", "GetGetNomTileHeightHandler")]
		get {
			// The method id for getNomTileHeight, which takes no parameters.
			const string __id = "getNomTileHeight.()I";
			return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
		}
	}

	/// <summary>
	/// Cached delegate for getNomTileWidth.
	/// </summary>
	static Delegate? cb_getNomTileWidth;
#pragma warning disable 0169
	static Delegate GetGetNomTileWidthHandler ()
	{
		// Only the first call creates the delegate.
		if (cb_getNomTileWidth == null)
			cb_getNomTileWidth = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetNomTileWidth);
		return cb_getNomTileWidth;
	}

	/// <summary>
	/// Entry point for Java calls to getNomTileWidth. It resolves the existing managed peer without
	/// taking ownership of the reference.
	/// </summary>
	static int n_GetNomTileWidth (IntPtr jnienv, IntPtr native__this)
	{
		global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.InvWTAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.InvWTAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return __this.NomTileWidth;
	}
#pragma warning restore 0169

	/// <summary>
	/// Forwards to the Java getNomTileWidth.
	/// </summary>
	public virtual unsafe int NomTileWidth {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet.synthesis']/class[@name='InvWTAdapter']/method[@name='getNomTileWidth' and count(parameter)=0]"
		[Register ("getNomTileWidth", "()I", "GetGetNomTileWidthHandler")]
		get {
			const string __id = "getNomTileWidth.()I";
			return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
		}
	}

	/// <summary>
	/// Cached delegate for getNumComps.
	/// </summary>
	static Delegate? cb_getNumComps;
#pragma warning disable 0169
	/// <summary>
	/// Hands the runtime the delegate for getNumComps when a managed subclass is registered.
	/// </summary>
	static Delegate GetGetNumCompsHandler ()
	{
		if (cb_getNumComps == null)
			cb_getNumComps = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetNumComps);
		return cb_getNumComps;
	}

	/// <summary>
	/// Called by Java and returns the managed NumComps value.
	/// </summary>
	static int n_GetNumComps (IntPtr jnienv, IntPtr native__this)
	{
		global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.InvWTAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.InvWTAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return __this.NumComps;
	}
#pragma warning restore 0169

	/// <summary>
	/// Each read calls the Java getNumComps.
	/// </summary>
	public virtual unsafe int NumComps {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet.synthesis']/class[@name='InvWTAdapter']/method[@name='getNumComps' and count(parameter)=0]"
		[Register ("getNumComps", "()I", "GetGetNumCompsHandler")]
		get {
			// No arguments are passed, so the argument pointer below is null.
			const string __id = "getNumComps.()I";
			return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
		}
	}

	/// <summary>
	/// Cached delegate for the parameterless getNumTiles. The Coord overload further down has its
	/// own field.
	/// </summary>
	static Delegate? cb_getNumTiles;
#pragma warning disable 0169
	static Delegate GetGetNumTilesHandler ()
	{
		// The delegate wraps n_GetNumTiles with the no-argument, int-returning shape.
		if (cb_getNumTiles == null)
			cb_getNumTiles = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetNumTiles);
		return cb_getNumTiles;
	}

	/// <summary>
	/// Entry point for the parameterless Java getNumTiles.
	/// </summary>
	static int n_GetNumTiles (IntPtr jnienv, IntPtr native__this)
	{
		global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.InvWTAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.InvWTAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return __this.NumTiles;
	}
#pragma warning restore 0169

	/// <summary>
	/// Reads the Java getNumTiles that takes no argument. The overload with a Coord is a separate
	/// method.
	/// </summary>
	public virtual unsafe int NumTiles {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet.synthesis']/class[@name='InvWTAdapter']/method[@name='getNumTiles' and count(parameter)=0]"
		[Register ("getNumTiles", "()I", "GetGetNumTilesHandler")]
		get {
			const string __id = "getNumTiles.()I";
			return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
		}
	}

	/// <summary>
	/// Cached delegate for getTileHeight.
	/// </summary>
	static Delegate? cb_getTileHeight;
#pragma warning disable 0169
	static Delegate GetGetTileHeightHandler ()
	{
		// Built on the first request and reused afterwards.
		if (cb_getTileHeight == null)
			cb_getTileHeight = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetTileHeight);
		return cb_getTileHeight;
	}

	/// <summary>
	/// Entry point for Java calls to getTileHeight.
	/// </summary>
	static int n_GetTileHeight (IntPtr jnienv, IntPtr native__this)
	{
		global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.InvWTAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.InvWTAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return __this.TileHeight;
	}
#pragma warning restore 0169

	/// <summary>
	/// Forwards to the Java getTileHeight on every read.
	/// </summary>
	public virtual unsafe int TileHeight {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet.synthesis']/class[@name='InvWTAdapter']/method[@name='getTileHeight' and count(parameter)=0]"
		[Register ("getTileHeight", "()I", "GetGetTileHeightHandler")]
		get {
			// The id for getTileHeight, which takes no parameters and returns an int.
			const string __id = "getTileHeight.()I";
			return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
		}
	}

	/// <summary>
	/// Cached delegate for getTileIdx.
	/// </summary>
	static Delegate? cb_getTileIdx;
#pragma warning disable 0169
	/// <summary>
	/// Named by the Register attribute on TileIdx.
	/// </summary>
	static Delegate GetGetTileIdxHandler ()
	{
		if (cb_getTileIdx == null)
			cb_getTileIdx = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetTileIdx);
		return cb_getTileIdx;
	}

	/// <summary>
	/// Java-to-managed entry point for getTileIdx.
	/// </summary>
	static int n_GetTileIdx (IntPtr jnienv, IntPtr native__this)
	{
		global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.InvWTAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.InvWTAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return __this.TileIdx;
	}
#pragma warning restore 0169

	/// <summary>
	/// Asks the Java object for getTileIdx each time. Calls that change the Java object's state can
	/// make two reads return different values.
	/// </summary>
	public virtual unsafe int TileIdx {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet.synthesis']/class[@name='InvWTAdapter']/method[@name='getTileIdx' and count(parameter)=0]"
		[Register ("getTileIdx", "()I", "GetGetTileIdxHandler")]
		get {
			// The method id for getTileIdx.
			const string __id = "getTileIdx.()I";
			return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
		}
	}

	/// <summary>
	/// Cached delegate for getTilePartULX.
	/// </summary>
	static Delegate? cb_getTilePartULX;
#pragma warning disable 0169
	static Delegate GetGetTilePartULXHandler ()
	{
		// Only the first call creates the delegate.
		if (cb_getTilePartULX == null)
			cb_getTilePartULX = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetTilePartULX);
		return cb_getTilePartULX;
	}

	/// <summary>
	/// Entry point for Java calls to getTilePartULX.
	/// </summary>
	static int n_GetTilePartULX (IntPtr jnienv, IntPtr native__this)
	{
		global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.InvWTAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.InvWTAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return __this.TilePartULX;
	}
#pragma warning restore 0169

	/// <summary>
	/// Forwards to the Java getTilePartULX.
	/// </summary>
	public virtual unsafe int TilePartULX {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet.synthesis']/class[@name='InvWTAdapter']/method[@name='getTilePartULX' and count(parameter)=0]"
		[Register ("getTilePartULX", "()I", "GetGetTilePartULXHandler")]
		get {
			const string __id = "getTilePartULX.()I";
			return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
		}
	}

	/// <summary>
	/// Cached delegate for getTilePartULY.
	/// </summary>
	static Delegate? cb_getTilePartULY;
#pragma warning disable 0169
	static Delegate GetGetTilePartULYHandler ()
	{
		// Built lazily from n_GetTilePartULY.
		if (cb_getTilePartULY == null)
			cb_getTilePartULY = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetTilePartULY);
		return cb_getTilePartULY;
	}

	/// <summary>
	/// Entry point for Java calls to getTilePartULY.
	/// </summary>
	static int n_GetTilePartULY (IntPtr jnienv, IntPtr native__this)
	{
		global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.InvWTAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.InvWTAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return __this.TilePartULY;
	}
#pragma warning restore 0169

	/// <summary>
	/// Forwards to the Java getTilePartULY.
	/// </summary>
	public virtual unsafe int TilePartULY {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet.synthesis']/class[@name='InvWTAdapter']/method[@name='getTilePartULY' and count(parameter)=0]"
		[Register ("getTilePartULY", "()I", "GetGetTilePartULYHandler")]
		get {
			// The method id for getTilePartULY.
			const string __id = "getTilePartULY.()I";
			return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
		}
	}

	/// <summary>
	/// Cached delegate for getTileWidth.
	/// </summary>
	static Delegate? cb_getTileWidth;
#pragma warning disable 0169
	static Delegate GetGetTileWidthHandler ()
	{
		// Only the first call creates the delegate.
		if (cb_getTileWidth == null)
			cb_getTileWidth = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetTileWidth);
		return cb_getTileWidth;
	}

	/// <summary>
	/// Entry point for Java calls to getTileWidth.
	/// </summary>
	static int n_GetTileWidth (IntPtr jnienv, IntPtr native__this)
	{
		global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.InvWTAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.InvWTAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return __this.TileWidth;
	}
#pragma warning restore 0169

	/// <summary>
	/// Forwards to the Java getTileWidth on every read.
	/// </summary>
	public virtual unsafe int TileWidth {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet.synthesis']/class[@name='InvWTAdapter']/method[@name='getTileWidth' and count(parameter)=0]"
		[Register ("getTileWidth", "()I", "GetGetTileWidthHandler")]
		get {
			// The method id for getTileWidth.
			const string __id = "getTileWidth.()I";
			return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
		}
	}

	/// <summary>
	/// Cached delegate for getCompImgHeight, which takes one int.
	/// </summary>
	static Delegate? cb_getCompImgHeight_I;
#pragma warning disable 0169
	/// <summary>
	/// Uses the one-int-in, int-out marshal shape, as getImplementationType does.
	/// </summary>
	static Delegate GetGetCompImgHeight_IHandler ()
	{
		if (cb_getCompImgHeight_I == null)
			cb_getCompImgHeight_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_GetCompImgHeight_I);
		return cb_getCompImgHeight_I;
	}

	/// <summary>
	/// Passes c from Java to the managed override unchanged.
	/// </summary>
	static int n_GetCompImgHeight_I (IntPtr jnienv, IntPtr native__this, int c)
	{
		global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.InvWTAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.InvWTAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return __this.GetCompImgHeight (c);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet.synthesis']/class[@name='InvWTAdapter']/method[@name='getCompImgHeight' and count(parameter)=1 and parameter[1][@type='int']]"
	[Register ("getCompImgHeight", "(I)I", "GetGetCompImgHeight_IHandler")]
	public virtual unsafe int GetCompImgHeight (int c)
	{
		// (I)I: one int parameter, here c, and an int result.
		const string __id = "getCompImgHeight.(I)I";
		// One stack slot is enough for the single argument, and it needs no explicit release.
		JniArgumentValue* __args = stackalloc JniArgumentValue [1];
		__args [0] = new JniArgumentValue (c);
		// Dispatch follows the same virtual and non-virtual rule as the parameterless getters.
		var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
		return __rm;
	}

	/// <summary>
	/// Cached delegate for getCompImgWidth.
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
	/// Entry point for Java calls to getCompImgWidth. It forwards c unchanged.
	/// </summary>
	static int n_GetCompImgWidth_I (IntPtr jnienv, IntPtr native__this, int c)
	{
		global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.InvWTAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.InvWTAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return __this.GetCompImgWidth (c);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet.synthesis']/class[@name='InvWTAdapter']/method[@name='getCompImgWidth' and count(parameter)=1 and parameter[1][@type='int']]"
	[Register ("getCompImgWidth", "(I)I", "GetGetCompImgWidth_IHandler")]
	public virtual unsafe int GetCompImgWidth (int c)
	{
		// The descriptor matches getCompImgHeight except for the method name.
		const string __id = "getCompImgWidth.(I)I";
		JniArgumentValue* __args = stackalloc JniArgumentValue [1];
		__args [0] = new JniArgumentValue (c);
		// Returns whatever int the Java method produces. No range check is made on c or on the
		// result here.
		var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
		return __rm;
	}

	/// <summary>
	/// Cached delegate for getCompSubsX.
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
	/// Entry point for Java calls to getCompSubsX.
	/// </summary>
	static int n_GetCompSubsX_I (IntPtr jnienv, IntPtr native__this, int c)
	{
		global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.InvWTAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.InvWTAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return __this.GetCompSubsX (c);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet.synthesis']/class[@name='InvWTAdapter']/method[@name='getCompSubsX' and count(parameter)=1 and parameter[1][@type='int']]"
	[Register ("getCompSubsX", "(I)I", "GetGetCompSubsX_IHandler")]
	public virtual unsafe int GetCompSubsX (int c)
	{
		// (I)I: the single int argument c and an int result.
		const string __id = "getCompSubsX.(I)I";
		JniArgumentValue* __args = stackalloc JniArgumentValue [1];
		__args [0] = new JniArgumentValue (c);
		var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
		return __rm;
	}

	/// <summary>
	/// Cached delegate for getCompSubsY.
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
	/// Entry point for Java calls to getCompSubsY.
	/// </summary>
	static int n_GetCompSubsY_I (IntPtr jnienv, IntPtr native__this, int c)
	{
		global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.InvWTAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.InvWTAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return __this.GetCompSubsY (c);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet.synthesis']/class[@name='InvWTAdapter']/method[@name='getCompSubsY' and count(parameter)=1 and parameter[1][@type='int']]"
	[Register ("getCompSubsY", "(I)I", "GetGetCompSubsY_IHandler")]
	public virtual unsafe int GetCompSubsY (int c)
	{
		// The method id for getCompSubsY. It has the same shape as getCompSubsX.
		const string __id = "getCompSubsY.(I)I";
		JniArgumentValue* __args = stackalloc JniArgumentValue [1];
		__args [0] = new JniArgumentValue (c);
		var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
		return __rm;
	}

	/// <summary>
	/// Cached delegate for getCompULX.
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
	/// Entry point for Java calls to getCompULX.
	/// </summary>
	static int n_GetCompULX_I (IntPtr jnienv, IntPtr native__this, int c)
	{
		global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.InvWTAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.InvWTAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return __this.GetCompULX (c);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet.synthesis']/class[@name='InvWTAdapter']/method[@name='getCompULX' and count(parameter)=1 and parameter[1][@type='int']]"
	[Register ("getCompULX", "(I)I", "GetGetCompULX_IHandler")]
	public virtual unsafe int GetCompULX (int c)
	{
		// The method id for getCompULX, with one int parameter.
		const string __id = "getCompULX.(I)I";
		JniArgumentValue* __args = stackalloc JniArgumentValue [1];
		__args [0] = new JniArgumentValue (c);
		var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
		return __rm;
	}

	/// <summary>
	/// Cached delegate for getCompULY.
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
	/// Entry point for Java calls to getCompULY.
	/// </summary>
	static int n_GetCompULY_I (IntPtr jnienv, IntPtr native__this, int c)
	{
		global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.InvWTAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.InvWTAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return __this.GetCompULY (c);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet.synthesis']/class[@name='InvWTAdapter']/method[@name='getCompULY' and count(parameter)=1 and parameter[1][@type='int']]"
	[Register ("getCompULY", "(I)I", "GetGetCompULY_IHandler")]
	public virtual unsafe int GetCompULY (int c)
	{
		// The method id for getCompULY, with one int parameter.
		const string __id = "getCompULY.(I)I";
		JniArgumentValue* __args = stackalloc JniArgumentValue [1];
		__args [0] = new JniArgumentValue (c);
		var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
		return __rm;
	}

	/// <summary>
	/// Cached delegate for the getNumTiles overload that takes and returns a Coord.
	/// </summary>
	static Delegate? cb_getNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_;
#pragma warning disable 0169
	static Delegate GetGetNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_Handler ()
	{
		// _JniMarshal_PPL_L: one object reference in and one object reference out, matching the
		// Coord-to-Coord descriptor.
		if (cb_getNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_ == null)
			cb_getNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_);
		return cb_getNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_;
	}

	/// <summary>
	/// Returns a new local reference to the Coord that the managed method produced. Java receives
	/// it as the call's result.
	/// </summary>
	static IntPtr n_GetNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_ (IntPtr jnienv, IntPtr native__this, IntPtr native_co)
	{
		global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.InvWTAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.InvWTAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// Looks up co without taking ownership, because the reference belongs to the Java caller.
		// The nullable type lets a null Java argument through.
		global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord? co = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord> (native_co, JniHandleOwnership.DoNotTransfer);
		// ToLocalJniHandle converts the managed result back into a JNI reference for the return.
		return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.GetNumTiles (co));
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet.synthesis']/class[@name='InvWTAdapter']/method[@name='getNumTiles' and count(parameter)=1 and parameter[1][@type='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image.Coord']]"
	[Register ("getNumTiles", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/Coord;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/Coord;", "GetGetNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_Handler")]
	public virtual unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord? GetNumTiles (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord? co)
	{
		// Same Java name as the NumTiles getter but a different descriptor, so JNI resolves it as
		// a separate overload that takes one Coord and returns one.
		const string __id = "getNumTiles.(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/Coord;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/Coord;";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null co is sent as a null Java reference.
			__args [0] = new JniArgumentValue ((co == null) ? IntPtr.Zero : ((global::Java.Lang.Object) co).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// Wraps the returned reference and takes ownership of it. The declared type is a
			// nullable Coord.
			return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			// Keeps co reachable until the JNI call has returned, so its handle stays valid
			// throughout.
			global::System.GC.KeepAlive (co);
		}
	}

	/// <summary>
	/// Cached delegate for getSynSubbandTree, which takes two ints and returns an object.
	/// </summary>
	static Delegate? cb_getSynSubbandTree_II;
#pragma warning disable 0169
	static Delegate GetGetSynSubbandTree_IIHandler ()
	{
		if (cb_getSynSubbandTree_II == null)
			cb_getSynSubbandTree_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_L) n_GetSynSubbandTree_II);
		return cb_getSynSubbandTree_II;
	}

	/// <summary>
	/// t and c arrive in Java parameter order and are passed on in that order.
	/// </summary>
	static IntPtr n_GetSynSubbandTree_II (IntPtr jnienv, IntPtr native__this, int t, int c)
	{
		global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.InvWTAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.InvWTAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// Converts the returned SubbandSyn into a local reference for the Java caller.
		return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.GetSynSubbandTree (t, c));
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet.synthesis']/class[@name='InvWTAdapter']/method[@name='getSynSubbandTree' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
	[Register ("getSynSubbandTree", "(II)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/synthesis/SubbandSyn;", "GetGetSynSubbandTree_IIHandler")]
	public virtual unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.SubbandSyn GetSynSubbandTree (int t, int c)
	{
		// (II) followed by the SubbandSyn class: two int parameters and an object result.
		const string __id = "getSynSubbandTree.(II)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/synthesis/SubbandSyn;";
		JniArgumentValue* __args = stackalloc JniArgumentValue [2];
		// t goes into slot 0 and c into slot 1. Both are int, so a swap here would compile and
		// quietly send the wrong values to Java.
		__args [0] = new JniArgumentValue (t);
		__args [1] = new JniArgumentValue (c);
		var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
		// The ! only tells the compiler to treat the result as non-null; no runtime null check is
		// made.
		return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.SubbandSyn> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
	}

	/// <summary>
	/// Cached delegate for getTile, which takes and returns a Coord.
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
	/// Java-to-managed entry point for getTile.
	/// </summary>
	static IntPtr n_GetTile_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_ (IntPtr jnienv, IntPtr native__this, IntPtr native_co)
	{
		global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.InvWTAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.InvWTAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// Borrows the caller's Coord reference without taking ownership.
		global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord? co = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord> (native_co, JniHandleOwnership.DoNotTransfer);
		// Returns a local reference to the managed result.
		return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.GetTile (co));
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet.synthesis']/class[@name='InvWTAdapter']/method[@name='getTile' and count(parameter)=1 and parameter[1][@type='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image.Coord']]"
	[Register ("getTile", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/Coord;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/Coord;", "GetGetTile_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_Handler")]
	public virtual unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord GetTile (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord co)
	{
		// Takes one Coord and returns one Coord.
		const string __id = "getTile.(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/Coord;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/Coord;";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The parameter is declared non-null, but a null co is still sent to Java as a null
			// reference rather than rejected here.
			__args [0] = new JniArgumentValue ((co == null) ? IntPtr.Zero : ((global::Java.Lang.Object) co).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// Takes ownership of the returned reference. The ! marks the result as non-null for
			// the compiler only.
			return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		} finally {
			// Keeps co alive until Java has finished reading the argument.
			global::System.GC.KeepAlive (co);
		}
	}

	/// <summary>
	/// Cached delegate for getTileCompHeight, which takes two ints and returns an int.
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
	/// Entry point for Java calls to getTileCompHeight. It forwards t and c in order.
	/// </summary>
	static int n_GetTileCompHeight_II (IntPtr jnienv, IntPtr native__this, int t, int c)
	{
		global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.InvWTAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.InvWTAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return __this.GetTileCompHeight (t, c);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet.synthesis']/class[@name='InvWTAdapter']/method[@name='getTileCompHeight' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
	[Register ("getTileCompHeight", "(II)I", "GetGetTileCompHeight_IIHandler")]
	public virtual unsafe int GetTileCompHeight (int t, int c)
	{
		// (II)I: two int parameters and an int result.
		const string __id = "getTileCompHeight.(II)I";
		JniArgumentValue* __args = stackalloc JniArgumentValue [2];
		__args [0] = new JniArgumentValue (t);
		// c fills the second slot, matching the Java parameter order.
		__args [1] = new JniArgumentValue (c);
		var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
		return __rm;
	}

	/// <summary>
	/// Cached delegate for getTileCompWidth.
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
	/// Entry point for Java calls to getTileCompWidth.
	/// </summary>
	static int n_GetTileCompWidth_II (IntPtr jnienv, IntPtr native__this, int t, int c)
	{
		global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.InvWTAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.InvWTAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return __this.GetTileCompWidth (t, c);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet.synthesis']/class[@name='InvWTAdapter']/method[@name='getTileCompWidth' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
	[Register ("getTileCompWidth", "(II)I", "GetGetTileCompWidth_IIHandler")]
	public virtual unsafe int GetTileCompWidth (int t, int c)
	{
		// The descriptor matches getTileCompHeight except for the method name.
		const string __id = "getTileCompWidth.(II)I";
		JniArgumentValue* __args = stackalloc JniArgumentValue [2];
		__args [0] = new JniArgumentValue (t);
		__args [1] = new JniArgumentValue (c);
		var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
		return __rm;
	}

	/// <summary>
	/// Cached delegate for nextTile, which takes nothing and returns nothing.
	/// </summary>
	static Delegate? cb_nextTile;
#pragma warning disable 0169
	/// <summary>
	/// The delegate shape is _JniMarshal_PP_V: only the environment and this, with a void result.
	/// </summary>
	static Delegate GetNextTileHandler ()
	{
		if (cb_nextTile == null)
			cb_nextTile = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_NextTile);
		return cb_nextTile;
	}

	/// <summary>
	/// Java calls this for nextTile on a managed subclass.
	/// </summary>
	static void n_NextTile (IntPtr jnienv, IntPtr native__this)
	{
		global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.InvWTAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.InvWTAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// Calls the virtual NextTile so an override takes effect.
		__this.NextTile ();
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet.synthesis']/class[@name='InvWTAdapter']/method[@name='nextTile' and count(parameter)=0]"
	[Register ("nextTile", "()V", "GetNextTileHandler")]
	public virtual unsafe void NextTile ()
	{
		// ()V: no arguments and no result. Its only effect is on the Java object's state.
		const string __id = "nextTile.()V";
		// The null argument pointer matches the empty parameter list.
		_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
	}

	/// <summary>
	/// Cached delegate for setImgResLevel.
	/// </summary>
	static Delegate? cb_setImgResLevel_I;
#pragma warning disable 0169
	static Delegate GetSetImgResLevel_IHandler ()
	{
		if (cb_setImgResLevel_I == null)
			cb_setImgResLevel_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetImgResLevel_I);
		return cb_setImgResLevel_I;
	}

	/// <summary>
	/// Forwards rl from Java to the managed SetImgResLevel.
	/// </summary>
	static void n_SetImgResLevel_I (IntPtr jnienv, IntPtr native__this, int rl)
	{
		global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.InvWTAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.InvWTAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		__this.SetImgResLevel (rl);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet.synthesis']/class[@name='InvWTAdapter']/method[@name='setImgResLevel' and count(parameter)=1 and parameter[1][@type='int']]"
	[Register ("setImgResLevel", "(I)V", "GetSetImgResLevel_IHandler")]
	public virtual unsafe void SetImgResLevel (int rl)
	{
		// (I)V: one int argument and no result.
		const string __id = "setImgResLevel.(I)V";
		JniArgumentValue* __args = stackalloc JniArgumentValue [1];
		// rl is passed as given, with no range check on the managed side.
		__args [0] = new JniArgumentValue (rl);
		_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
	}

	/// <summary>
	/// Cached delegate for setTile, which takes two ints.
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
	/// Forwards x and y from Java in the order received.
	/// </summary>
	static void n_SetTile_II (IntPtr jnienv, IntPtr native__this, int x, int y)
	{
		global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.InvWTAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.InvWTAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		__this.SetTile (x, y);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet.synthesis']/class[@name='InvWTAdapter']/method[@name='setTile' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
	[Register ("setTile", "(II)V", "GetSetTile_IIHandler")]
	public virtual unsafe void SetTile (int x, int y)
	{
		// (II)V: two int arguments and no result.
		const string __id = "setTile.(II)V";
		JniArgumentValue* __args = stackalloc JniArgumentValue [2];
		__args [0] = new JniArgumentValue (x);
		// y fills slot 1, after x in slot 0, matching the Java parameter order.
		__args [1] = new JniArgumentValue (y);
		_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
	}

	/// <summary>
	/// Cached delegate for isReversible.
	/// </summary>
	static Delegate? cb_isReversible_II;
#pragma warning disable 0169
	static Delegate GetIsReversible_IIHandler ()
	{
		// Z is the JNI code for boolean, so the delegate returns a managed bool that the
		// marshaller hands back to Java.
		if (cb_isReversible_II == null)
			cb_isReversible_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_Z) n_IsReversible_II);
		return cb_isReversible_II;
	}

	/// <summary>
	/// Entry point for Java calls to isReversible. It can only reach a subclass implementation,
	/// because the member is abstract here.
	/// </summary>
	static bool n_IsReversible_II (IntPtr jnienv, IntPtr native__this, int t, int c)
	{
		global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.InvWTAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.InvWTAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// Returns the subclass's answer for the given t and c.
		return __this.IsReversible (t, c);
	}
#pragma warning restore 0169

	/// <summary>
	/// Abstract, so a concrete subclass must supply isReversible. The named handler connects Java
	/// calls to that implementation.
	/// </summary>
	[Register ("isReversible", "(II)Z", "GetIsReversible_IIHandler")]
	public abstract bool IsReversible (int t, int c);

	/// <summary>
	/// Cached delegate for getNomRangeBits.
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
	/// Entry point for Java calls to getNomRangeBits. It forwards c unchanged.
	/// </summary>
	static int n_GetNomRangeBits_I (IntPtr jnienv, IntPtr native__this, int c)
	{
		global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.InvWTAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.InvWTAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return __this.GetNomRangeBits (c);
	}
#pragma warning restore 0169

	/// <summary>
	/// Abstract, like GetImplementationType, so the result comes only from a subclass
	/// implementation reached through the handler.
	/// </summary>
	[Register ("getNomRangeBits", "(I)I", "GetGetNomRangeBits_IHandler")]
	public abstract int GetNomRangeBits (int c);

}
