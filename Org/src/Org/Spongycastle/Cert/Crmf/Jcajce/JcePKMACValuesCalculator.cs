/*
 * Wraps the Java class org/spongycastle/cert/crmf/jcajce/JcePKMACValuesCalculator, whose methods
 * take and return byte arrays. CalculateDigest takes one data array, CalculateMac takes a password
 * array and a data array, and the two SetProvider overloads pass a provider by name or as an
 * object and return a calculator wrapper. For each call, managed byte arrays are copied into new
 * Java arrays and copied back afterwards, so any change Java makes to an argument array appears in
 * the caller's array. Static handlers do the reverse conversion when Java calls a managed
 * override.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Cert.Crmf.Jcajce;

[Register("org/spongycastle/cert/crmf/jcajce/JcePKMACValuesCalculator", DoNotGenerateAcw=true)]
public class JcePKMACValuesCalculator : global::Java.Lang.Object {
	static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/cert/crmf/jcajce/JcePKMACValuesCalculator", typeof (JcePKMACValuesCalculator));

	internal static new IntPtr class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get {
			return _members;
		}
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override IntPtr ThresholdClass {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override global::System.Type ThresholdType {
		get {
			return _members.ManagedPeerType;
		}
	}

	protected JcePKMACValuesCalculator (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	[Register (".ctor", "()V", "")]
	public unsafe JcePKMACValuesCalculator () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// Skips creating a Java instance when a handle was already attached during base
		// construction.
		if (Handle != IntPtr.Zero)
			return;

		// The handle is bound between the start and finish steps, so this wrapper is attached to
		// the Java object before its ()V constructor completes.
		var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
		SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
		_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
	}

	static Delegate? cb_calculateDigest_arrayB;
#pragma warning disable 0169
	static Delegate GetCalculateDigest_arrayBHandler ()
	{
		if (cb_calculateDigest_arrayB is null)
			cb_calculateDigest_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_CalculateDigest_arrayB);
		return cb_calculateDigest_arrayB;
	}

	static IntPtr n_CalculateDigest_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_data)
	{
		var __this = global::Java.Lang.Object.GetObject<JcePKMACValuesCalculator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// Copies the borrowed Java array into a managed array; a null Java array stays null.
		var data = (byte[]?) JNIEnv.GetArray (native_data, JniHandleOwnership.DoNotTransfer, typeof (byte));
		var __ret = JNIEnv.NewArray (__this.CalculateDigest (data!));
		// After the override runs, any edits it made to data are copied back into the Java
		// caller's array. Without this step, in-place changes would be lost on the Java side.
		if (data is not null)
			JNIEnv.CopyArray (data, native_data);
		return __ret;
	}
#pragma warning restore 0169

	[Register ("calculateDigest", "([B)[B", "GetCalculateDigest_arrayBHandler")]
	public virtual unsafe byte[]? CalculateDigest (byte[]? data)
	{
		// Copies data into a new Java byte array of the same length, so a 3-byte input gives a
		// 3-element Java array. A null input becomes a null reference.
		IntPtr native_data = JNIEnv.NewArray (data);
		try {
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_data);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("calculateDigest.([B)[B", this, __args);
			// The returned Java array is copied into a new managed byte array, and its local
			// reference is released.
			return (byte[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		} finally {
			// Runs in finally, so the copy-back and release happen even if the Java call throws.
			// Both steps are skipped for a null input, because no Java array was created for it.
			if (data is not null) {
				JNIEnv.CopyArray (native_data, data);
				JNIEnv.DeleteLocalRef (native_data);
			}
			GC.KeepAlive (data);
		}
	}

	static Delegate? cb_calculateMac_arrayBarrayB;
#pragma warning disable 0169
	static Delegate GetCalculateMac_arrayBarrayBHandler ()
	{
		if (cb_calculateMac_arrayBarrayB is null)
			cb_calculateMac_arrayBarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_CalculateMac_arrayBarrayB);
		return cb_calculateMac_arrayBarrayB;
	}

	static IntPtr n_CalculateMac_arrayBarrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_pwd, IntPtr native_data)
	{
		var __this = global::Java.Lang.Object.GetObject<JcePKMACValuesCalculator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// Each argument is converted on its own, so a null password and non-null data, or the
		// reverse, arrive independently.
		var pwd = (byte[]?) JNIEnv.GetArray (native_pwd, JniHandleOwnership.DoNotTransfer, typeof (byte));
		var data = (byte[]?) JNIEnv.GetArray (native_data, JniHandleOwnership.DoNotTransfer, typeof (byte));
		var __ret = JNIEnv.NewArray (__this.CalculateMac (pwd!, data!));
		// The arrays are copied back separately, so a null pwd does not stop the copy-back of
		// data.
		if (pwd is not null)
			JNIEnv.CopyArray (pwd, native_pwd);
		if (data is not null)
			JNIEnv.CopyArray (data, native_data);
		return __ret;
	}
#pragma warning restore 0169

	[Register ("calculateMac", "([B[B)[B", "GetCalculateMac_arrayBarrayBHandler")]
	public virtual unsafe byte[]? CalculateMac (byte[]? pwd, byte[]? data)
	{
		// One Java array is created for each argument before the call. In finally, each is copied
		// back and deleted only if its managed source was non-null.
		IntPtr native_pwd = JNIEnv.NewArray (pwd);
		IntPtr native_data = JNIEnv.NewArray (data);
		try {
			var __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (native_pwd);
			__args [1] = new JniArgumentValue (native_data);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("calculateMac.([B[B)[B", this, __args);
			// Copies the resulting Java byte array into managed memory and gives up its local
			// reference.
			return (byte[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		} finally {
			if (pwd is not null) {
				JNIEnv.CopyArray (native_pwd, pwd);
				JNIEnv.DeleteLocalRef (native_pwd);
			}
			if (data is not null) {
				JNIEnv.CopyArray (native_data, data);
				JNIEnv.DeleteLocalRef (native_data);
			}
			GC.KeepAlive (pwd);
			GC.KeepAlive (data);
		}
	}

	static Delegate? cb_setProvider_Ljava_lang_String_;
#pragma warning disable 0169
	static Delegate GetSetProvider_Ljava_lang_String_Handler ()
	{
		if (cb_setProvider_Ljava_lang_String_ is null)
			cb_setProvider_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetProvider_Ljava_lang_String_);
		return cb_setProvider_Ljava_lang_String_;
	}

	static IntPtr n_SetProvider_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_providerName)
	{
		var __this = global::Java.Lang.Object.GetObject<JcePKMACValuesCalculator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// Copies the borrowed Java string into a managed string without taking ownership of the
		// reference.
		var providerName = JNIEnv.GetString (native_providerName, JniHandleOwnership.DoNotTransfer);
		return JNIEnv.ToLocalJniHandle (__this.SetProvider (providerName!));
	}
#pragma warning restore 0169

	[Register ("setProvider", "(Ljava/lang/String;)Lorg/spongycastle/cert/crmf/jcajce/JcePKMACValuesCalculator;", "GetSetProvider_Ljava_lang_String_Handler")]
	public virtual unsafe global::Org.Spongycastle.Cert.Crmf.Jcajce.JcePKMACValuesCalculator? SetProvider (string? providerName)
	{
		// The name becomes a new Java string local reference, which finally deletes whether the
		// call succeeds or throws.
		IntPtr native_providerName = JNIEnv.NewString (providerName);
		try {
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_providerName);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setProvider.(Ljava/lang/String;)Lorg/spongycastle/cert/crmf/jcajce/JcePKMACValuesCalculator;", this, __args);
			// Wraps the calculator that Java returned; a null result comes back as null.
			return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Crmf.Jcajce.JcePKMACValuesCalculator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			JNIEnv.DeleteLocalRef (native_providerName);
		}
	}

	static Delegate? cb_setProvider_Ljava_security_Provider_;
#pragma warning disable 0169
	static Delegate GetSetProvider_Ljava_security_Provider_Handler ()
	{
		if (cb_setProvider_Ljava_security_Provider_ is null)
			cb_setProvider_Ljava_security_Provider_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetProvider_Ljava_security_Provider_);
		return cb_setProvider_Ljava_security_Provider_;
	}

	static IntPtr n_SetProvider_Ljava_security_Provider_ (IntPtr jnienv, IntPtr native__this, IntPtr native_provider)
	{
		var __this = global::Java.Lang.Object.GetObject<JcePKMACValuesCalculator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// The provider arrives as a borrowed reference, so this wrapper does not release it.
		var provider = global::Java.Lang.Object.GetObject<global::Java.Security.Provider> (native_provider, JniHandleOwnership.DoNotTransfer)!;
		return JNIEnv.ToLocalJniHandle (__this.SetProvider (provider));
	}
#pragma warning restore 0169

	[Register ("setProvider", "(Ljava/security/Provider;)Lorg/spongycastle/cert/crmf/jcajce/JcePKMACValuesCalculator;", "GetSetProvider_Ljava_security_Provider_Handler")]
	public virtual unsafe global::Org.Spongycastle.Cert.Crmf.Jcajce.JcePKMACValuesCalculator? SetProvider (global::Java.Security.Provider? provider)
	{
		try {
			var __args = stackalloc JniArgumentValue [1];
			// A null provider is sent to Java as a null reference.
			__args [0] = new JniArgumentValue (provider == null ? IntPtr.Zero : ((global::Java.Lang.Object) provider).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setProvider.(Ljava/security/Provider;)Lorg/spongycastle/cert/crmf/jcajce/JcePKMACValuesCalculator;", this, __args);
			return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Crmf.Jcajce.JcePKMACValuesCalculator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			// Keeps the provider wrapper reachable until the Java call ends, so its handle stays
			// valid while Java uses it.
			GC.KeepAlive (provider);
		}
	}

}
