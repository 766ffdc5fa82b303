/*
 * Wraps the Java class org/spongycastle/cert/cmp/CertificateConfirmationContent so managed code
 * can call its one method, getStatusMessages, and so Java can call a managed override of it. Each
 * managed call goes through the shared _members table, keyed by the method's name and JNI
 * signature. The Java array that comes back is converted to a managed CertificateStatus array.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Cert.Cmp;

[Register("org/spongycastle/cert/cmp/CertificateConfirmationContent", DoNotGenerateAcw=true)]
public class CertificateConfirmationContent : global::Java.Lang.Object {
	/// <summary>
	/// Binds this managed type to the Java class name. Every property and call below looks up the
	/// class and its methods through this table, so the string must match the Java class exactly.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/cert/cmp/CertificateConfirmationContent", typeof (CertificateConfirmationContent));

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
	/// Used when a Java reference already exists; transfer tells the base whether this wrapper
	/// takes over that reference or only borrows it.
	/// </summary>
	protected CertificateConfirmationContent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	static Delegate? cb_getStatusMessages;
#pragma warning disable 0169
	static Delegate GetGetStatusMessagesHandler ()
	{
		// The delegate is created once and cached in the static field, so later requests for the
		// handler reuse the same callback.
		if (cb_getStatusMessages is null)
			cb_getStatusMessages = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetStatusMessages);
		return cb_getStatusMessages;
	}

	static IntPtr n_GetStatusMessages (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<CertificateConfirmationContent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// Runs when Java calls getStatusMessages on an object with a managed override. The managed
		// array is copied into a new Java array, which is returned to Java.
		return JNIEnv.NewArray (__this.GetStatusMessages ());
	}
#pragma warning restore 0169

	[Register ("getStatusMessages", "()[Lorg/spongycastle/cert/cmp/CertificateStatus;", "GetGetStatusMessagesHandler")]
	public virtual unsafe global::Org.Spongycastle.Cert.Cmp.CertificateStatus[] GetStatusMessages ()
	{
		const string __id = "getStatusMessages.()[Lorg/spongycastle/cert/cmp/CertificateStatus;";
		try {
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// TransferLocalRef hands the returned local reference to the conversion, which
			// releases it after copying the elements into the managed array.
			return (global::Org.Spongycastle.Cert.Cmp.CertificateStatus[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Org.Spongycastle.Cert.Cmp.CertificateStatus));
		} finally {
		}
	}

}
