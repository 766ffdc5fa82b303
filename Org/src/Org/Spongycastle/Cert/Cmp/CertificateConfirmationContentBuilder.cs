/*
 * Wraps the Java class org/spongycastle/cert/cmp/CertificateConfirmationContentBuilder. A managed
 * caller creates the Java object with the parameterless constructor, then passes a certificate
 * holder and a BigInteger request id to AddAcceptedCertificate. That method forwards both to the
 * Java method and wraps the builder the Java method returns. A static handler lets Java route the
 * same call to a managed override, first unwrapping the Java arguments into managed peers. All
 * lookups go through the shared _members table by method name and JNI signature.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Cert.Cmp;

[Register("org/spongycastle/cert/cmp/CertificateConfirmationContentBuilder", DoNotGenerateAcw=true)]
public class CertificateConfirmationContentBuilder : global::Java.Lang.Object {
	static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/cert/cmp/CertificateConfirmationContentBuilder", typeof (CertificateConfirmationContentBuilder));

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

	/// <summary>
	/// Wraps a Java reference that already exists instead of creating a new Java object.
	/// </summary>
	protected CertificateConfirmationContentBuilder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	[Register (".ctor", "()V", "")]
	public unsafe CertificateConfirmationContentBuilder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// If a Java object was already attached while the base constructor ran, no second Java
		// instance is created.
		if (Handle != IntPtr.Zero)
			return;

		// The handle is bound to this wrapper between the start and finish steps, so the wrapper
		// is already attached when construction completes. Passing GetType() makes the Java side
		// follow a managed subclass rather than this class.
		var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
		SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
		_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
	}

	static Delegate? cb_addAcceptedCertificate_Lorg_spongycastle_cert_X509CertificateHolder_Ljava_math_BigInteger_;
#pragma warning disable 0169
	static Delegate GetAddAcceptedCertificate_Lorg_spongycastle_cert_X509CertificateHolder_Ljava_math_BigInteger_Handler ()
	{
		// Created on first use and cached, so every later request for the handler returns the same
		// delegate.
		if (cb_addAcceptedCertificate_Lorg_spongycastle_cert_X509CertificateHolder_Ljava_math_BigInteger_ is null)
			cb_addAcceptedCertificate_Lorg_spongycastle_cert_X509CertificateHolder_Ljava_math_BigInteger_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_AddAcceptedCertificate_Lorg_spongycastle_cert_X509CertificateHolder_Ljava_math_BigInteger_);
		return cb_addAcceptedCertificate_Lorg_spongycastle_cert_X509CertificateHolder_Ljava_math_BigInteger_;
	}

	static IntPtr n_AddAcceptedCertificate_Lorg_spongycastle_cert_X509CertificateHolder_Ljava_math_BigInteger_ (IntPtr jnienv, IntPtr native__this, IntPtr native_certHolder, IntPtr native_certReqID)
	{
		// Java passes borrowed references here (DoNotTransfer), so the wrappers made for this,
		// certHolder and certReqID do not release them.
		var __this = global::Java.Lang.Object.GetObject<CertificateConfirmationContentBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		var certHolder = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.X509CertificateHolder> (native_certHolder, JniHandleOwnership.DoNotTransfer)!;
		var certReqID = global::Java.Lang.Object.GetObject<global::Java.Math.BigInteger> (native_certReqID, JniHandleOwnership.DoNotTransfer)!;
		// The managed result is returned to Java as a new local reference.
		return JNIEnv.ToLocalJniHandle (__this.AddAcceptedCertificate (certHolder, certReqID));
	}
#pragma warning restore 0169

	[Register ("addAcceptedCertificate", "(Lorg/spongycastle/cert/X509CertificateHolder;Ljava/math/BigInteger;)Lorg/spongycastle/cert/cmp/CertificateConfirmationContentBuilder;", "GetAddAcceptedCertificate_Lorg_spongycastle_cert_X509CertificateHolder_Ljava_math_BigInteger_Handler")]
	public virtual unsafe global::Org.Spongycastle.Cert.Cmp.CertificateConfirmationContentBuilder? AddAcceptedCertificate (global::Org.Spongycastle.Cert.X509CertificateHolder? certHolder, global::Java.Math.BigInteger? certReqID)
	{
		try {
			var __args = stackalloc JniArgumentValue [2];
			// A null argument is passed to Java as a null reference (IntPtr.Zero) rather than
			// rejected here.
			__args [0] = new JniArgumentValue (certHolder == null ? IntPtr.Zero : ((global::Java.Lang.Object) certHolder).Handle);
			__args [1] = new JniArgumentValue (certReqID == null ? IntPtr.Zero : ((global::Java.Lang.Object) certReqID).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("addAcceptedCertificate.(Lorg/spongycastle/cert/X509CertificateHolder;Ljava/math/BigInteger;)Lorg/spongycastle/cert/cmp/CertificateConfirmationContentBuilder;", this, __args);
			// The Java result's local reference is handed to the wrapper; a null Java result comes
			// back as null.
			return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Cmp.CertificateConfirmationContentBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			// KeepAlive holds both managed wrappers until the Java call has returned. Otherwise a
			// collection during the call could release the Java objects whose handles were passed
			// in.
			GC.KeepAlive (certHolder);
			GC.KeepAlive (certReqID);
		}
	}

}
