/*
 * Binds the managed WTDecompSpec type to its Java class through JNI, in both directions. Managed
 * callers use the constructor, properties and methods, and each one packs its int arguments into a
 * JniArgumentValue array and calls the Java method registered under the same name and signature
 * through the shared _members table, returning the Java result unchanged. Java callers come in
 * through the static n_ callbacks, which the Get...Handler methods hand out as cached delegates.
 * Each callback finds the managed peer of the Java object and calls its virtual member, so a
 * managed override is the code that runs.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet;

/// <summary>This class stores specifications for the proposed decomposition structure. It stores a decomposition type (<tt>WT_DECOMP_DYADIC</tt>, <tt>WT_DECOMP_PACKET</tt> or <tt>WT_DECOMP_SPACL</tt>) and the number of levels for each possible specification level: main, component, tile and tile-component.</summary>
/// <version>1.0</version>
[global::Android.Runtime.Register("com/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/WTDecompSpec", DoNotGenerateAcw = true)]
public class WTDecompSpec : global::Java.Lang.Object
{
	/// <summary>Specification value type for the component default specification.</summary>
	[global::Android.Runtime.Register("DEC_SPEC_COMP_DEF")]
	public const sbyte DecSpecCompDef = (sbyte)1;

	/// <summary>Specification value type for the main header default specification.</summary>
	[global::Android.Runtime.Register("DEC_SPEC_MAIN_DEF")]
	public const sbyte DecSpecMainDef = (sbyte)0;

	/// <summary>Specification value type for the tile-component specifications.</summary>
	[global::Android.Runtime.Register("DEC_SPEC_TILE_COMP")]
	public const sbyte DecSpecTileComp = (sbyte)3;

	/// <summary>Specification value type for the tile header default specification.</summary>
	[global::Android.Runtime.Register("DEC_SPEC_TILE_DEF")]
	public const sbyte DecSpecTileDef = (sbyte)2;

	/// <summary>Code for a dyadic decomposition</summary>
	/// <remarks> This value is <tt>0</tt></remarks>
	[global::Android.Runtime.Register("WT_DECOMP_DYADIC")]
	public const int WtDecompDyadic = (int)0;

	/// <summary>Code for a packet decomposition</summary>
	/// <remarks> This value is <tt>1</tt></remarks>
	[global::Android.Runtime.Register("WT_DECOMP_PACKET")]
	public const int WtDecompPacket = (int)1;

	/// <summary>Code for a spacl decomposition</summary>
	/// <remarks> This value is <tt>2</tt></remarks>
	[global::Android.Runtime.Register("WT_DECOMP_SPACL")]
	public const int WtDecompSpacl = (int)2;

	/// <summary>
	/// JNI class reference for the Java WTDecompSpec class, taken from the class that _members
	/// resolved.
	/// </summary>
	internal static IntPtr class_ref
	{
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	/// <summary>
	/// Hands the binding base class this type's member table, so the base class looks up fields and
	/// methods on the right Java class.
	/// </summary>
	public override global::Java.Interop.JniPeerMembers JniPeerMembers
	{
		get { return _members; }
	}

	/// <summary>
	/// The binding base class uses ThresholdClass and ThresholdType to know which Java class and
	/// managed type this wrapper was generated for.
	/// </summary>
	protected override IntPtr ThresholdClass
	{
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	protected override global::System.Type ThresholdType
	{
		get { return _members.ManagedPeerType; }
	}

	/// <summary>
	/// Wraps a Java object that already exists instead of creating one. The transfer argument says
	/// whether the wrapper takes over the given reference or leaves it with the caller.
	/// </summary>
	protected WTDecompSpec(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
	{
	}

	// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet']/class[@name='WTDecompSpec']/constructor[@name='WTDecompSpec' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
	[global::Android.Runtime.Register(".ctor", "(III)V", "")]
	public unsafe WTDecompSpec(int nc, int dec, int lev) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// A handle that is already set means a Java object is bound to this wrapper, so going on
		// would create a second Java object.
		if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
			return;

		// JNI signature of the Java constructor: three int arguments and a void return.
		const string __id = "(III)V";

		// The slots must follow the order of the signature: nc, then dec, then lev.
		JniArgumentValue* __args = stackalloc JniArgumentValue [3];
		__args [0] = new JniArgumentValue (nc);
		__args [1] = new JniArgumentValue (dec);
		__args [2] = new JniArgumentValue (lev);
		// The Java object is created first, then SetHandle binds it to this wrapper and takes over
		// its local reference, and only then does FinishCreateInstance complete construction.
		// FinishCreateInstance needs the handle to be set already, so these three steps must stay
		// in this order.
		var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
		SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
		_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
	}

	/// <summary>
	/// Cached marshaling delegate for the Java-to-managed call of getMainDefDecompType. It stays
	/// null until the handler is first asked for it.
	/// </summary>
	static Delegate cb_getMainDefDecompType;
#pragma warning disable 0169
	/// <summary>
	/// The Register attribute on MainDefDecompType names this handler. It builds the delegate on
	/// the first request and returns the same delegate after that.
	/// </summary>
	static Delegate GetGetMainDefDecompTypeHandler ()
	{
		if (cb_getMainDefDecompType == null)
			cb_getMainDefDecompType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetMainDefDecompType);
		return cb_getMainDefDecompType;
	}

	/// <summary>
	/// Called from Java. It resolves the managed wrapper for native__this without taking over the
	/// reference, then reads the virtual property, so an override in a managed subclass supplies
	/// the value.
	/// </summary>
	static int n_GetMainDefDecompType (IntPtr jnienv, IntPtr native__this)
	{
		global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.WTDecompSpec __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.WTDecompSpec> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return __this.MainDefDecompType;
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet']/class[@name='WTDecompSpec']/method[@name='getMainDefDecompType' and count(parameter)=0]"
	public virtual unsafe int MainDefDecompType
	{
		[global::Android.Runtime.Register("getMainDefDecompType", "()I", "GetGetMainDefDecompTypeHandler")]
		get {
			// A member id is the Java method name, a dot, and the JNI signature; here there are no
			// arguments and an int return.
			const string __id = "getMainDefDecompType.()I";

			try {

				// No arguments are passed, so null is given in place of an argument array.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			} finally {
			}
		}
	}

	/// <summary>
	/// Cached delegate for the Java-to-managed call of getMainDefLevels, created on first use by
	/// the handler below.
	/// </summary>
	static Delegate cb_getMainDefLevels;
#pragma warning disable 0169
	static Delegate GetGetMainDefLevelsHandler ()
	{
		if (cb_getMainDefLevels == null)
			cb_getMainDefLevels = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetMainDefLevels);
		return cb_getMainDefLevels;
	}

	/// <summary>
	/// Called from Java: it finds the managed peer and returns its MainDefLevels value, so an
	/// override applies.
	/// </summary>
	static int n_GetMainDefLevels (IntPtr jnienv, IntPtr native__this)
	{
		global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.WTDecompSpec __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.WTDecompSpec> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return __this.MainDefLevels;
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet']/class[@name='WTDecompSpec']/method[@name='getMainDefLevels' and count(parameter)=0]"
	public virtual unsafe int MainDefLevels
	{
		[global::Android.Runtime.Register("getMainDefLevels", "()I", "GetGetMainDefLevelsHandler")]
		get {
			// Signature ()I: no arguments, int result.
			const string __id = "getMainDefLevels.()I";

			try {

				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			} finally {
			}
		}
	}

	/// <summary>
	/// Cached delegate for Java calls to getDecSpecType, which take one int and return a byte.
	/// </summary>
	static Delegate cb_getDecSpecType_I;
#pragma warning disable 0169
	static Delegate GetGetDecSpecType_IHandler ()
	{
		if (cb_getDecSpecType_I == null)
			cb_getDecSpecType_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_B) n_GetDecSpecType_I);
		return cb_getDecSpecType_I;
	}

	/// <summary>
	/// The result is sbyte because a Java byte is signed.
	/// </summary>
	static sbyte n_GetDecSpecType_I (IntPtr jnienv, IntPtr native__this, int n)
	{
		global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.WTDecompSpec __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.WTDecompSpec> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return __this.GetDecSpecType (n);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet']/class[@name='WTDecompSpec']/method[@name='getDecSpecType' and count(parameter)=1 and parameter[1][@type='int']]"
	[global::Android.Runtime.Register("getDecSpecType", "(I)B", "GetGetDecSpecType_IHandler")]
	public virtual unsafe sbyte GetDecSpecType(int n)
	{
		// The B in (I)B is the JNI code for a Java byte, which maps to sbyte in C#.
		const string __id = "getDecSpecType.(I)B";

		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (n);
			// The byte from Java is returned as is, without any range check against the DecSpec
			// constants.
			var __rm = _members.InstanceMethods.InvokeVirtualSByteMethod (__id, this, __args);
			return __rm;
		} finally {
		}
	}

	/// <summary>
	/// Cached delegate for Java calls to getDecompType(int).
	/// </summary>
	static Delegate cb_getDecompType_I;
#pragma warning disable 0169
	static Delegate GetGetDecompType_IHandler ()
	{
		if (cb_getDecompType_I == null)
			cb_getDecompType_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_GetDecompType_I);
		return cb_getDecompType_I;
	}

	/// <summary>
	/// Called from Java. It forwards n to the virtual GetDecompType of the managed peer.
	/// </summary>
	static int n_GetDecompType_I (IntPtr jnienv, IntPtr native__this, int n)
	{
		global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.WTDecompSpec __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.WTDecompSpec> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return __this.GetDecompType (n);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet']/class[@name='WTDecompSpec']/method[@name='getDecompType' and count(parameter)=1 and parameter[1][@type='int']]"
	[global::Android.Runtime.Register("getDecompType", "(I)I", "GetGetDecompType_IHandler")]
	public virtual unsafe int GetDecompType(int n)
	{
		// Signature (I)I: one int argument, int result.
		const string __id = "getDecompType.(I)I";

		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (n);
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			return __rm;
		} finally {
		}
	}

	/// <summary>
	/// Cached delegate for Java calls to getLevels(int).
	/// </summary>
	static Delegate cb_getLevels_I;
#pragma warning disable 0169
	static Delegate GetGetLevels_IHandler ()
	{
		if (cb_getLevels_I == null)
			cb_getLevels_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_GetLevels_I);
		return cb_getLevels_I;
	}

	/// <summary>
	/// Called from Java. It passes n on unchanged to the virtual GetLevels of the managed peer.
	/// </summary>
	static int n_GetLevels_I (IntPtr jnienv, IntPtr native__this, int n)
	{
		global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.WTDecompSpec __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.WTDecompSpec> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return __this.GetLevels (n);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet']/class[@name='WTDecompSpec']/method[@name='getLevels' and count(parameter)=1 and parameter[1][@type='int']]"
	[global::Android.Runtime.Register("getLevels", "(I)I", "GetGetLevels_IHandler")]
	public virtual unsafe int GetLevels(int n)
	{
		// Signature (I)I: n goes in as the only argument, and the Java int comes back unchanged.
		const string __id = "getLevels.(I)I";

		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (n);
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			return __rm;
		} finally {
		}
	}

	/// <summary>
	/// Cached delegate for Java calls to setMainCompDefDecompType, which take three ints and return
	/// nothing.
	/// </summary>
	static Delegate cb_setMainCompDefDecompType_III;
#pragma warning disable 0169
	static Delegate GetSetMainCompDefDecompType_IIIHandler ()
	{
		if (cb_setMainCompDefDecompType_III == null)
			cb_setMainCompDefDecompType_III = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIII_V) n_SetMainCompDefDecompType_III);
		return cb_setMainCompDefDecompType_III;
	}

	/// <summary>
	/// Called from Java. It forwards all three ints in the same order to the managed peer's virtual
	/// setter.
	/// </summary>
	static void n_SetMainCompDefDecompType_III (IntPtr jnienv, IntPtr native__this, int n, int dec, int lev)
	{
		global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.WTDecompSpec __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.WTDecompSpec> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		__this.SetMainCompDefDecompType (n, dec, lev);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet']/class[@name='WTDecompSpec']/method[@name='setMainCompDefDecompType' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
	[global::Android.Runtime.Register("setMainCompDefDecompType", "(III)V", "GetSetMainCompDefDecompType_IIIHandler")]
	public virtual unsafe void SetMainCompDefDecompType(int n, int dec, int lev)
	{
		const string __id = "setMainCompDefDecompType.(III)V";

		try {
			// The argument order must match the Java parameters: n, then dec, then lev.
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (n);
			__args [1] = new JniArgumentValue (dec);
			__args [2] = new JniArgumentValue (lev);
			// A void call, so there is no result to return.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		} finally {
		}
	}

	/// <summary>
	/// Shared lookup table for this type. Every id string above is resolved against the Java class
	/// named here, so a wrong class path would make each call fail at run time.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/WTDecompSpec", typeof (WTDecompSpec));
}
