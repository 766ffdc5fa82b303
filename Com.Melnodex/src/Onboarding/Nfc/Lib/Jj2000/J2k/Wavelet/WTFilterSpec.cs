/*
 * Binds an abstract Java filter-specification class to managed code. WTFilterSpec exposes the
 * abstract WTDataType, the Java byte array field specValType, and GetKerSpecType, and each of them
 * crosses into Java through the _members table. WTFilterSpecInvoker is the concrete type used to
 * wrap a Java instance, and it implements WTDataType by calling the abstract Java method.
 * Java-to-managed calls come in through the static n_ callbacks, which their handlers create once
 * and cache.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet;

/// <summary>This class stores specifications for wavelet filters for a wavelet tiling structure that is based on the proposed decomposition structure (WTDecompSpec).</summary>
/// <version>1.0</version>
[global::Android.Runtime.Register("com/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/WTFilterSpec", DoNotGenerateAcw = true)]
public abstract class WTFilterSpec : global::Java.Lang.Object
{
	/// <summary>Specification value type for the component default specification.</summary>
	[global::Android.Runtime.Register("FILTER_SPEC_COMP_DEF")]
	public const sbyte FilterSpecCompDef = (sbyte)1;

	/// <summary>Specification value type for the main header default specification.</summary>
	[global::Android.Runtime.Register("FILTER_SPEC_MAIN_DEF")]
	public const sbyte FilterSpecMainDef = (sbyte)0;

	/// <summary>Specification value type for the tile-component specifications.</summary>
	[global::Android.Runtime.Register("FILTER_SPEC_TILE_COMP")]
	public const sbyte FilterSpecTileComp = (sbyte)3;

	/// <summary>Specification value type for the tile header default specification.</summary>
	[global::Android.Runtime.Register("FILTER_SPEC_TILE_DEF")]
	public const sbyte FilterSpecTileDef = (sbyte)2;

	// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet']/class[@name='WTFilterSpec']/method[@name='getWTDataType' and count(parameter)=0]"
	public abstract int WTDataType {
		[global::Android.Runtime.Register("getWTDataType", "()I", "GetGetWTDataTypeHandler")]
		get;
	}

	// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet']/class[@name='WTFilterSpec']/field[@name='specValType']"
	[global::Android.Runtime.Register("specValType")]
	protected global::System.Collections.Generic.IList<byte> SpecValType {
		// Each read fetches the Java field specValType, whose JNI type is byte[], and wraps it as
		// IList<byte>; the wrapper takes over the local reference.
		get {
			return global::Android.Runtime.JavaArray<byte>.FromJniHandle (_members.InstanceFields.GetObjectValue ("specValType.[B", this).Handle, JniHandleOwnership.TransferLocalRef)!;
		}
		set {
			// Turns the managed list into a new local Java array reference, which SetValue then
			// stores into the field.
			IntPtr native_value = global::Android.Runtime.JavaArray<byte>.ToLocalJniHandle (value);
			try {
				_members.InstanceFields.SetValue ("specValType.[B", this, new JniObjectReference (native_value));
			} finally {
				// The local reference is deleted in finally, so it is released even if SetValue
				// throws.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
			}
		}
	}

	/// <summary>
	/// JNI class reference for the Java WTFilterSpec class, taken from _members.
	/// </summary>
	internal static IntPtr class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	/// <summary>
	/// Gives the base class this type's member table for field and method lookups.
	/// </summary>
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}

	protected override IntPtr ThresholdClass {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	/// <summary>
	/// ThresholdClass and ThresholdType tell the binding base which Java class and managed type
	/// this wrapper was generated for.
	/// </summary>
	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	/// <summary>
	/// Wraps an existing Java object; WTFilterSpecInvoker uses this constructor when Java hands
	/// back an instance.
	/// </summary>
	protected WTFilterSpec (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
	{
	}

	/// <summary>
	/// Cached delegate for the Java-to-managed call of getWTDataType.
	/// </summary>
	static Delegate cb_getWTDataType;
	// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet']/class[@name='WTFilterSpec']/constructor[@name='WTFilterSpec' and count(parameter)=1 and parameter[1][@type='int']]"
	[global::Android.Runtime.Register(".ctor", "(I)V", "")]
	protected unsafe WTFilterSpec (int nc)
		: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// If a Java object is already bound, the constructor returns instead of creating another
		// one.
		if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
			return;

		const string __id = "(I)V";

		JniArgumentValue* __args = stackalloc JniArgumentValue [1];
		__args [0] = new JniArgumentValue (nc);
		// Create the Java object, bind its handle to this wrapper, then finish construction; the
		// finish step needs the handle to be set first.
		var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
		SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
		_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
	}

#pragma warning disable 0169
	/// <summary>
	/// Named in the Register attribute of WTDataType; it creates the delegate once and reuses it.
	/// </summary>
	static Delegate GetGetWTDataTypeHandler ()
	{
		if (cb_getWTDataType == null)
			cb_getWTDataType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetWTDataType);
		return cb_getWTDataType;
	}

	/// <summary>
	/// Called from Java. It finds the managed peer and reads its WTDataType, so the subclass
	/// implementation supplies the value.
	/// </summary>
	static int n_GetWTDataType (IntPtr jnienv, IntPtr native__this)
	{
		global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.WTFilterSpec __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.WTFilterSpec> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return __this.WTDataType;
	}
#pragma warning restore 0169

	/// <summary>
	/// Cached delegate for Java calls to getKerSpecType(int).
	/// </summary>
	static Delegate cb_getKerSpecType_I;
#pragma warning disable 0169
	static Delegate GetGetKerSpecType_IHandler ()
	{
		if (cb_getKerSpecType_I == null)
			cb_getKerSpecType_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_B) n_GetKerSpecType_I);
		return cb_getKerSpecType_I;
	}

	/// <summary>
	/// Called from Java. It forwards n to the peer's virtual GetKerSpecType.
	/// </summary>
	static sbyte n_GetKerSpecType_I (IntPtr jnienv, IntPtr native__this, int n)
	{
		global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.WTFilterSpec __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.WTFilterSpec> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return __this.GetKerSpecType (n);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet']/class[@name='WTFilterSpec']/method[@name='getKerSpecType' and count(parameter)=1 and parameter[1][@type='int']]"
	[global::Android.Runtime.Register("getKerSpecType", "(I)B", "GetGetKerSpecType_IHandler")]
	public virtual unsafe sbyte GetKerSpecType(int n)
	{
		// Signature (I)B: one int argument, and a Java byte returned as sbyte.
		const string __id = "getKerSpecType.(I)B";

		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (n);
			var __rm = _members.InstanceMethods.InvokeVirtualSByteMethod (__id, this, __args);
			return __rm;
		} finally {
		}
	}

	/// <summary>
	/// Lookup table for the abstract class; each member id above is resolved against this Java
	/// class name.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/WTFilterSpec", typeof (WTFilterSpec));
}


/// <summary>This class stores specifications for wavelet filters for a wavelet tiling structure that is based on the proposed decomposition structure (WTDecompSpec).</summary>
/// <version>1.0</version>
[global::Android.Runtime.Register("com/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/WTFilterSpec", DoNotGenerateAcw = true)]
internal class WTFilterSpecInvoker : WTFilterSpec
{

	/// <summary>
	/// Called when a Java instance must be given a managed wrapper that WTFilterSpec cannot supply
	/// itself, since it is abstract.
	/// </summary>
	public WTFilterSpecInvoker(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
	{
	}

	/// <summary>
	/// The invoker has its own member table, keyed to its own type, so its calls resolve separately
	/// from the base class.
	/// </summary>
	public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

	protected override global::System.Type ThresholdType => _members.ManagedPeerType;

	public override unsafe int WTDataType
	{
		[global::Android.Runtime.Register("getWTDataType", "()I", "GetGetWTDataTypeHandler")]
		get
		{
			// Calls the Java method as abstract, so the running Java object's own implementation
			// supplies the int.
			return _members.InstanceMethods.InvokeAbstractInt32Method("getWTDataType.()I", this, null);
		}
	}

	/// <summary>
	/// Same Java class path as the base table, but the managed peer type registered here is
	/// WTFilterSpecInvoker.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers("com/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/WTFilterSpec", typeof(WTFilterSpecInvoker));
}
