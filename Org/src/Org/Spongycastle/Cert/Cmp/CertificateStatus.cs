/*
 * Wraps the Java class org/spongycastle/cert/cmp/CertificateStatus and exposes its
 * getCertRequestID method as the read-only CertRequestID property. Managed reads call the Java
 * getter through _members. The static handler covers the other direction, letting Java read the
 * value from a managed override.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Cert.Cmp;

[Register("org/spongycastle/cert/cmp/CertificateStatus", DoNotGenerateAcw=true)]
public class CertificateStatus : global::Java.Lang.Object {
	static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/cert/cmp/CertificateStatus", typeof (CertificateStatus));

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
	/// The only constructor wraps an existing Java reference, so instances come from Java, for
	/// example from the array returned by CertificateConfirmationContent.GetStatusMessages.
	/// </summary>
	protected CertificateStatus (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	static Delegate? cb_getCertRequestID;
#pragma warning disable 0169
	static Delegate GetGetCertRequestIDHandler ()
	{
		// The delegate is built once and then reused from the static field.
		if (cb_getCertRequestID is null)
			cb_getCertRequestID = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCertRequestID);
		return cb_getCertRequestID;
	}

	static IntPtr n_GetCertRequestID (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<CertificateStatus> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// The managed BigInteger is turned into a new local JNI reference, or into a null
		// reference when the property returns null.
		return JNIEnv.ToLocalJniHandle (__this.CertRequestID);
	}
#pragma warning restore 0169

	public virtual unsafe global::Java.Math.BigInteger? CertRequestID {
		[Register ("getCertRequestID", "()Ljava/math/BigInteger;", "GetGetCertRequestIDHandler")]
		get {
			const string __id = "getCertRequestID.()Ljava/math/BigInteger;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The local reference to the Java result is handed over to the returned wrapper; a
				// null Java value comes back as null.
				return global::Java.Lang.Object.GetObject<global::Java.Math.BigInteger> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
	}

}
