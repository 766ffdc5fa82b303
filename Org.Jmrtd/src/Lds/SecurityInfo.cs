/*
 * Exposes a Java class from the org.jmrtd.lds package to .NET through JNI as an abstract managed
 * peer. Its members either hold dotted OID strings as compile-time constants or forward reads and
 * calls to the Java side. Calls from .NET resolve Java fields and methods by name and JNI
 * signature through the shared _members table. Calls from Java into a managed subclass arrive
 * through the n_ static callbacks, whose delegates the Get...Handler methods named in the Register
 * attributes create lazily. Subclasses must supply ObjectIdentifier; SecurityInfoInvoker is a
 * concrete type that forwards it to Java.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Jmrtd.Lds;

// Metadata.xml XPath class reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='SecurityInfo']"
[global::Android.Runtime.Register("org/jmrtd/lds/SecurityInfo", DoNotGenerateAcw = true)]
public abstract class SecurityInfo : global::Java.Lang.Object
{

	// Metadata.xml XPath field reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='SecurityInfo']/field[@name='ID_AA_OID']"
	[Register ("ID_AA_OID")]
	public const string IdAaOid = (string) "2.23.136.1.1.5";

	// Metadata.xml XPath field reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='SecurityInfo']/field[@name='ID_CA_DH_3DES_CBC_CBC_OID']"
	[Register ("ID_CA_DH_3DES_CBC_CBC_OID")]
	public static string IdCaDh3desCbcCbcOid {
		// Unlike the const fields, this value is not compiled into callers; each read fetches the
		// Java static field again, so nothing is cached on the managed side.
		get {
			// The lookup key joins the Java field name with its JNI type descriptor, and
			// TransferLocalRef lets GetString release the returned local reference once the text
			// is copied into a .NET string.
			return JNIEnv.GetString (_members.StaticFields.GetObjectValue ("ID_CA_DH_3DES_CBC_CBC_OID.Ljava/lang/String;").Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	// Metadata.xml XPath field reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='SecurityInfo']/field[@name='ID_CA_DH_AES_CBC_CMAC_128_OID']"
	[Register ("ID_CA_DH_AES_CBC_CMAC_128_OID")]
	public const string IdCaDhAesCbcCmac128Oid = (string) "0.4.0.127.0.7.2.2.3.1.2";

	// Metadata.xml XPath field reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='SecurityInfo']/field[@name='ID_CA_DH_AES_CBC_CMAC_192_OID']"
	[Register ("ID_CA_DH_AES_CBC_CMAC_192_OID")]
	public const string IdCaDhAesCbcCmac192Oid = (string) "0.4.0.127.0.7.2.2.3.1.3";

	// Metadata.xml XPath field reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='SecurityInfo']/field[@name='ID_CA_DH_AES_CBC_CMAC_256_OID']"
	[Register ("ID_CA_DH_AES_CBC_CMAC_256_OID")]
	public const string IdCaDhAesCbcCmac256Oid = (string) "0.4.0.127.0.7.2.2.3.1.4";

	// Metadata.xml XPath field reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='SecurityInfo']/field[@name='ID_CA_ECDH_3DES_CBC_CBC_OID']"
	[Register ("ID_CA_ECDH_3DES_CBC_CBC_OID")]
	public static string IdCaEcdh3desCbcCbcOid {
		// Read through JNI on every access, the same way as IdCaDh3desCbcCbcOid.
		get {
			return JNIEnv.GetString (_members.StaticFields.GetObjectValue ("ID_CA_ECDH_3DES_CBC_CBC_OID.Ljava/lang/String;").Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	// Metadata.xml XPath field reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='SecurityInfo']/field[@name='ID_CA_ECDH_AES_CBC_CMAC_128_OID']"
	[Register ("ID_CA_ECDH_AES_CBC_CMAC_128_OID")]
	public const string IdCaEcdhAesCbcCmac128Oid = (string) "0.4.0.127.0.7.2.2.3.2.2";

	// Metadata.xml XPath field reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='SecurityInfo']/field[@name='ID_CA_ECDH_AES_CBC_CMAC_192_OID']"
	[Register ("ID_CA_ECDH_AES_CBC_CMAC_192_OID")]
	public const string IdCaEcdhAesCbcCmac192Oid = (string) "0.4.0.127.0.7.2.2.3.2.3";

	// Metadata.xml XPath field reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='SecurityInfo']/field[@name='ID_CA_ECDH_AES_CBC_CMAC_256_OID']"
	[Register ("ID_CA_ECDH_AES_CBC_CMAC_256_OID")]
	public const string IdCaEcdhAesCbcCmac256Oid = (string) "0.4.0.127.0.7.2.2.3.2.4";

	// Metadata.xml XPath field reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='SecurityInfo']/field[@name='ID_EC_PUBLIC_KEY']"
	[Register ("ID_EC_PUBLIC_KEY")]
	public static string IdEcPublicKey {
		// Fetched from the Java static field on each get, not stored as a constant.
		get {
			return JNIEnv.GetString (_members.StaticFields.GetObjectValue ("ID_EC_PUBLIC_KEY.Ljava/lang/String;").Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	// Metadata.xml XPath field reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='SecurityInfo']/field[@name='ID_EC_PUBLIC_KEY_TYPE']"
	[Register ("ID_EC_PUBLIC_KEY_TYPE")]
	public static string IdEcPublicKeyType {
		// Another JNI static field read; the key pairs the field name with the java.lang.String
		// descriptor.
		get {
			return JNIEnv.GetString (_members.StaticFields.GetObjectValue ("ID_EC_PUBLIC_KEY_TYPE.Ljava/lang/String;").Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	// Metadata.xml XPath field reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='SecurityInfo']/field[@name='ID_PACE']"
	[Register ("ID_PACE")]
	public const string IdPace = (string) "0.4.0.127.0.7.2.2.4";

	// Metadata.xml XPath field reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='SecurityInfo']/field[@name='ID_PACE_DH_GM']"
	[Register ("ID_PACE_DH_GM")]
	public const string IdPaceDhGm = (string) "0.4.0.127.0.7.2.2.4.1";

	// Metadata.xml XPath field reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='SecurityInfo']/field[@name='ID_PACE_DH_GM_3DES_CBC_CBC']"
	[Register ("ID_PACE_DH_GM_3DES_CBC_CBC")]
	public const string IdPaceDhGm3desCbcCbc = (string) "0.4.0.127.0.7.2.2.4.1.1";

	// Metadata.xml XPath field reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='SecurityInfo']/field[@name='ID_PACE_DH_GM_AES_CBC_CMAC_128']"
	[Register ("ID_PACE_DH_GM_AES_CBC_CMAC_128")]
	public const string IdPaceDhGmAesCbcCmac128 = (string) "0.4.0.127.0.7.2.2.4.1.2";

	// Metadata.xml XPath field reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='SecurityInfo']/field[@name='ID_PACE_DH_GM_AES_CBC_CMAC_192']"
	[Register ("ID_PACE_DH_GM_AES_CBC_CMAC_192")]
	public const string IdPaceDhGmAesCbcCmac192 = (string) "0.4.0.127.0.7.2.2.4.1.3";

	// Metadata.xml XPath field reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='SecurityInfo']/field[@name='ID_PACE_DH_GM_AES_CBC_CMAC_256']"
	[Register ("ID_PACE_DH_GM_AES_CBC_CMAC_256")]
	public const string IdPaceDhGmAesCbcCmac256 = (string) "0.4.0.127.0.7.2.2.4.1.4";

	// Metadata.xml XPath field reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='SecurityInfo']/field[@name='ID_PACE_DH_IM']"
	[Register ("ID_PACE_DH_IM")]
	public const string IdPaceDhIm = (string) "0.4.0.127.0.7.2.2.4.3";

	// Metadata.xml XPath field reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='SecurityInfo']/field[@name='ID_PACE_DH_IM_3DES_CBC_CBC']"
	[Register ("ID_PACE_DH_IM_3DES_CBC_CBC")]
	public const string IdPaceDhIm3desCbcCbc = (string) "0.4.0.127.0.7.2.2.4.3.1";

	// Metadata.xml XPath field reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='SecurityInfo']/field[@name='ID_PACE_DH_IM_AES_CBC_CMAC_128']"
	[Register ("ID_PACE_DH_IM_AES_CBC_CMAC_128")]
	public const string IdPaceDhImAesCbcCmac128 = (string) "0.4.0.127.0.7.2.2.4.3.2";

	// Metadata.xml XPath field reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='SecurityInfo']/field[@name='ID_PACE_DH_IM_AES_CBC_CMAC_192']"
	[Register ("ID_PACE_DH_IM_AES_CBC_CMAC_192")]
	public const string IdPaceDhImAesCbcCmac192 = (string) "0.4.0.127.0.7.2.2.4.3.3";

	// Metadata.xml XPath field reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='SecurityInfo']/field[@name='ID_PACE_DH_IM_AES_CBC_CMAC_256']"
	[Register ("ID_PACE_DH_IM_AES_CBC_CMAC_256")]
	public const string IdPaceDhImAesCbcCmac256 = (string) "0.4.0.127.0.7.2.2.4.3.4";

	// Metadata.xml XPath field reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='SecurityInfo']/field[@name='ID_PACE_ECDH_GM']"
	[Register ("ID_PACE_ECDH_GM")]
	public const string IdPaceEcdhGm = (string) "0.4.0.127.0.7.2.2.4.2";

	// Metadata.xml XPath field reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='SecurityInfo']/field[@name='ID_PACE_ECDH_GM_3DES_CBC_CBC']"
	[Register ("ID_PACE_ECDH_GM_3DES_CBC_CBC")]
	public const string IdPaceEcdhGm3desCbcCbc = (string) "0.4.0.127.0.7.2.2.4.2.1";

	// Metadata.xml XPath field reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='SecurityInfo']/field[@name='ID_PACE_ECDH_GM_AES_CBC_CMAC_128']"
	[Register ("ID_PACE_ECDH_GM_AES_CBC_CMAC_128")]
	public const string IdPaceEcdhGmAesCbcCmac128 = (string) "0.4.0.127.0.7.2.2.4.2.2";

	// Metadata.xml XPath field reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='SecurityInfo']/field[@name='ID_PACE_ECDH_GM_AES_CBC_CMAC_192']"
	[Register ("ID_PACE_ECDH_GM_AES_CBC_CMAC_192")]
	public const string IdPaceEcdhGmAesCbcCmac192 = (string) "0.4.0.127.0.7.2.2.4.2.3";

	// Metadata.xml XPath field reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='SecurityInfo']/field[@name='ID_PACE_ECDH_GM_AES_CBC_CMAC_256']"
	[Register ("ID_PACE_ECDH_GM_AES_CBC_CMAC_256")]
	public const string IdPaceEcdhGmAesCbcCmac256 = (string) "0.4.0.127.0.7.2.2.4.2.4";

	// Metadata.xml XPath field reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='SecurityInfo']/field[@name='ID_PACE_ECDH_IM']"
	[Register ("ID_PACE_ECDH_IM")]
	public const string IdPaceEcdhIm = (string) "0.4.0.127.0.7.2.2.4.4";

	// Metadata.xml XPath field reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='SecurityInfo']/field[@name='ID_PACE_ECDH_IM_3DES_CBC_CBC']"
	[Register ("ID_PACE_ECDH_IM_3DES_CBC_CBC")]
	public const string IdPaceEcdhIm3desCbcCbc = (string) "0.4.0.127.0.7.2.2.4.4.1";

	// Metadata.xml XPath field reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='SecurityInfo']/field[@name='ID_PACE_ECDH_IM_AES_CBC_CMAC_128']"
	[Register ("ID_PACE_ECDH_IM_AES_CBC_CMAC_128")]
	public const string IdPaceEcdhImAesCbcCmac128 = (string) "0.4.0.127.0.7.2.2.4.4.2";

	// Metadata.xml XPath field reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='SecurityInfo']/field[@name='ID_PACE_ECDH_IM_AES_CBC_CMAC_192']"
	[Register ("ID_PACE_ECDH_IM_AES_CBC_CMAC_192")]
	public const string IdPaceEcdhImAesCbcCmac192 = (string) "0.4.0.127.0.7.2.2.4.4.3";

	// Metadata.xml XPath field reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='SecurityInfo']/field[@name='ID_PACE_ECDH_IM_AES_CBC_CMAC_256']"
	[Register ("ID_PACE_ECDH_IM_AES_CBC_CMAC_256")]
	public const string IdPaceEcdhImAesCbcCmac256 = (string) "0.4.0.127.0.7.2.2.4.4.4";

	// Metadata.xml XPath field reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='SecurityInfo']/field[@name='ID_PK_DH_OID']"
	[Register ("ID_PK_DH_OID")]
	public static string IdPkDhOid {
		// Read through JNI on each access, like the other non-const OID properties.
		get {
			return JNIEnv.GetString (_members.StaticFields.GetObjectValue ("ID_PK_DH_OID.Ljava/lang/String;").Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	// Metadata.xml XPath field reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='SecurityInfo']/field[@name='ID_PK_ECDH_OID']"
	[Register ("ID_PK_ECDH_OID")]
	public static string IdPkEcdhOid {
		// Same JNI static field pattern; renaming the Java field would break the string key.
		get {
			return JNIEnv.GetString (_members.StaticFields.GetObjectValue ("ID_PK_ECDH_OID.Ljava/lang/String;").Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	// Metadata.xml XPath field reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='SecurityInfo']/field[@name='ID_TA_OID']"
	[Register ("ID_TA_OID")]
	public static string IdTaOid {
		// Read per access through _members.StaticFields, keyed by the Java field name plus its
		// descriptor.
		get {
			return JNIEnv.GetString (_members.StaticFields.GetObjectValue ("ID_TA_OID.Ljava/lang/String;").Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	/// <summary>
	/// Binds this managed type to the Java class by its JNI name; every static field read, method
	/// call and constructor in this class resolves through this one table.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("org/jmrtd/lds/SecurityInfo", typeof (SecurityInfo));

	/// <summary>
	/// Internal access to the Java class handle, taken from the same peer type as _members.
	/// </summary>
	internal static IntPtr class_ref {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	/// <summary>
	/// Cached delegate for the Java getObjectIdentifier callback; it stays null until the handler
	/// method first runs.
	/// </summary>
	private static Delegate? cb_getObjectIdentifier;
#pragma warning disable 0169
	/// <summary>
	/// Named in the Register attribute on ObjectIdentifier, so the binding runtime finds it by that
	/// name; renaming it breaks the link.
	/// </summary>
	static Delegate GetGetObjectIdentifierHandler ()
	{
		// The _JniMarshal_PP_L cast gives a delegate shape that takes the JNI environment and the
		// Java this pointer and returns a reference.
		if (cb_getObjectIdentifier == null)
			cb_getObjectIdentifier = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetObjectIdentifier);
		return cb_getObjectIdentifier;
	}

	/// <summary>
	/// Entry point when Java calls getObjectIdentifier on an object whose managed peer overrides
	/// ObjectIdentifier: it finds the managed instance, then returns its string to Java.
	/// </summary>
	static IntPtr n_GetObjectIdentifier (IntPtr jnienv, IntPtr native__this)
	{
		// DoNotTransfer because native__this belongs to the calling JNI frame and must not be
		// released here.
		global::Org.Jmrtd.Lds.SecurityInfo __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.SecurityInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// NewString makes a new Java string local reference that is handed back to the Java
		// caller.
		return JNIEnv.NewString (__this.ObjectIdentifier);
	}
#pragma warning restore 0169

	/// <summary>
	/// Each concrete subclass decides the OID string; the Register attribute ties this getter to
	/// Java's getObjectIdentifier so Java callers reach the managed override.
	/// </summary>
	public abstract string ObjectIdentifier {
		// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='SecurityInfo']/method[@name='getObjectIdentifier' and count(parameter)=0]"
		[Register ("getObjectIdentifier", "()Ljava/lang/String;", "GetGetObjectIdentifierHandler")]
		get;
	}

	/// <summary>
	/// Returns this class's member table so base-class machinery resolves calls against
	/// org/jmrtd/lds/SecurityInfo; hidden from the debugger and editor completion.
	/// </summary>
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}

	/// <summary>
	/// Together with ThresholdType, reports the Java class handle and managed type that this
	/// binding level stands for to the Java.Lang.Object base.
	/// </summary>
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
	/// Wraps an existing Java object; transfer states whether the new peer takes over the given
	/// reference or only borrows it.
	/// </summary>
	protected SecurityInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
	{
	}

	// Metadata.xml XPath constructor reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='SecurityInfo']/constructor[@name='SecurityInfo' and count(parameter)=0]"
	[Register (".ctor", "()V", "")]
	public unsafe SecurityInfo () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// If a handle was already set during construction, no second Java object is created.
		if (Handle != IntPtr.Zero)
			return;

		// Passing GetType() rather than the base type lets a managed subclass get its own Java
		// counterpart; "()V" selects the no-argument Java constructor.
		var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
		// The new local reference is handed to this peer, which keeps its own reference from then
		// on.
		SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
		// Completes construction on the Java side after the handle is stored; these three steps
		// must stay in this order.
		_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
	}

	/// <summary>
	/// Cached delegate for the Java getEncoded callback, built on first use.
	/// </summary>
	private static Delegate? cb_getEncoded;
#pragma warning disable 0169
	/// <summary>
	/// Named by the Register attribute on GetEncoded; returns the same delegate on every later
	/// call.
	/// </summary>
	static Delegate GetGetEncodedHandler ()
	{
		if (cb_getEncoded == null)
			cb_getEncoded = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetEncoded);
		return cb_getEncoded;
	}

	/// <summary>
	/// Called from Java when getEncoded runs on an object whose managed peer overrides GetEncoded.
	/// </summary>
	static IntPtr n_GetEncoded (IntPtr jnienv, IntPtr native__this)
	{
		global::Org.Jmrtd.Lds.SecurityInfo __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.SecurityInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// NewArray copies the managed bytes into a new Java byte[] that is returned to the caller.
		return JNIEnv.NewArray (__this.GetEncoded ());
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='SecurityInfo']/method[@name='getEncoded' and count(parameter)=0]"
	[Register ("getEncoded", "()[B", "GetGetEncodedHandler")]
	public virtual unsafe byte[] GetEncoded ()
	{
		// The key pairs the Java method name with its JNI signature: no arguments, returning a
		// byte array.
		const string __id = "getEncoded.()[B";
		// Dispatched as a virtual call on this object's Java peer.
		var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
		// GetArray copies the Java array into a managed byte[] and releases the local reference.
		return (byte[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='SecurityInfo']/method[@name='lookupMnemonicByOID' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
	[Register ("lookupMnemonicByOID", "(Ljava/lang/String;)Ljava/lang/String;", "")]
	protected static unsafe string LookupMnemonicByOID (string? p0)
	{
		// A static Java method, so it is looked up on the class rather than invoked on an
		// instance.
		const string __id = "lookupMnemonicByOID.(Ljava/lang/String;)Ljava/lang/String;";
		// The managed string becomes a Java string local reference, which must be freed after the
		// call.
		IntPtr native_p0 = JNIEnv.NewString (p0);
		try {
			// A one-slot argument buffer on the stack avoids a heap allocation for the single
			// parameter.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_p0);
			// Invoked through StaticMethods because no instance is involved.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			// Converts the returned Java string to .NET and releases its local reference.
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			// Runs even when the Java call throws, so the argument's local reference is always
			// released.
			JNIEnv.DeleteLocalRef (native_p0);
		}
	}

	/// <summary>
	/// Cached delegate for the Java writeObject callback; null until first requested.
	/// </summary>
	private static Delegate? cb_writeObject_Ljava_io_OutputStream_;
#pragma warning disable 0169
	/// <summary>
	/// Named by the Register attribute on WriteObject; the delegate is created once and reused.
	/// </summary>
	static Delegate GetWriteObject_Ljava_io_OutputStream_Handler ()
	{
		if (cb_writeObject_Ljava_io_OutputStream_ == null)
			cb_writeObject_Ljava_io_OutputStream_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_WriteObject_Ljava_io_OutputStream_);
		return cb_writeObject_Ljava_io_OutputStream_;
	}

	/// <summary>
	/// Called from Java when writeObject runs on an object whose managed peer overrides
	/// WriteObject.
	/// </summary>
	static void n_WriteObject_Ljava_io_OutputStream_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		global::Org.Jmrtd.Lds.SecurityInfo __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.SecurityInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// Wraps the Java OutputStream as a .NET Stream without taking over its reference.
		global::System.IO.Stream? p0 = global::Android.Runtime.OutputStreamInvoker.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer)!;
		__this.WriteObject (p0);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='SecurityInfo']/method[@name='writeObject' and count(parameter)=1 and parameter[1][@type='java.io.OutputStream']]"
	[Register ("writeObject", "(Ljava/io/OutputStream;)V", "GetWriteObject_Ljava_io_OutputStream_Handler")]
	public virtual unsafe void WriteObject (global::System.IO.Stream? p0)
	{
		// Signature: one java.io.OutputStream argument and a void return.
		const string __id = "writeObject.(Ljava/io/OutputStream;)V";
		// Adapts the .NET Stream into a Java OutputStream local reference so Java code can write
		// to it.
		IntPtr native_p0 = global::Android.Runtime.OutputStreamAdapter.ToLocalJniHandle (p0);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_p0);
			// Void virtual call; the Java method writes its output into the adapted stream.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		} finally {
			// Frees the adapter's local reference whether or not the call succeeded.
			JNIEnv.DeleteLocalRef (native_p0);
			// Keeps the managed stream reachable until the Java call has returned, because Java
			// only holds the adapter.
			GC.KeepAlive (p0);
		}
	}

}
