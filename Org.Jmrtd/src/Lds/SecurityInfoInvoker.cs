/*
 * Supplies a concrete managed type for the abstract SecurityInfo binding. It wraps an existing
 * Java object handle and answers ObjectIdentifier by calling the Java getObjectIdentifier method
 * through JNI. Its own _members table names the same Java class but is keyed to this invoker type.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Jmrtd.Lds;

// Metadata.xml XPath class reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='SecurityInfo']"
[global::Android.Runtime.Register ("org/jmrtd/lds/SecurityInfo", DoNotGenerateAcw=true)]
internal class SecurityInfoInvoker : SecurityInfo {

	/// <summary>
	/// A separate table so calls and ThresholdType refer to the invoker type rather than the
	/// abstract base.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("org/jmrtd/lds/SecurityInfo", typeof (SecurityInfoInvoker));

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	/// <summary>
	/// Only wraps an existing Java reference; there is no constructor here that creates a new Java
	/// object.
	/// </summary>
	public SecurityInfoInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

	public override unsafe string ObjectIdentifier {
		// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='SecurityInfo']/method[@name='getObjectIdentifier' and count(parameter)=0]"
		[Register ("getObjectIdentifier", "()Ljava/lang/String;", "GetGetObjectIdentifierHandler")]
		get {
			const string __id = "getObjectIdentifier.()Ljava/lang/String;";
			// Calls the Java object's own implementation through an abstract-method invocation.
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
			// Converts the Java result to .NET and releases the local reference; the ! marks it as
			// not null.
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}
	}

}
