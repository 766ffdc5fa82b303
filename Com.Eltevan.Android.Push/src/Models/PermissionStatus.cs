/*
 * Wraps the Java enum com/eltevan/android/push/models/PermissionStatus and its two constants,
 * denied and granted. Each property read fetches the Java static field through _members and wraps
 * the returned reference. ValueOf and Values forward to the enum's own static methods. Because the
 * constructor is internal, instances come only from these Java lookups.
 */
using System;
using System.ComponentModel;
using Android.Runtime;
using Java.Interop;

namespace Com.Eltevan.Android.Push.Models;
[global::Android.Runtime.Register ("com/eltevan/android/push/models/PermissionStatus", DoNotGenerateAcw=true)]
public sealed class PermissionStatus : global::Java.Lang.Enum {

	// Metadata.xml XPath field reference: path="/api/package[@name='com.eltevan.android.push.models']/class[@name='PermissionStatus']/field[@name='denied']"
	[global::Android.Runtime.Register ("denied")]
	public static global::Com.Eltevan.Android.Push.Models.PermissionStatus? Denied {
		get {
			// The key pairs the Java field name with its type signature. The value is read from
			// Java on every access, not cached in managed code.
			const string __id = "denied.Lcom/eltevan/android/push/models/PermissionStatus;";
			var __v = _members.StaticFields.GetObjectValue (__id);
			// TransferLocalRef hands the field value's local reference to the wrapper, which then
			// releases it.
			return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Push.Models.PermissionStatus> (__v.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}
	// Metadata.xml XPath field reference: path="/api/package[@name='com.eltevan.android.push.models']/class[@name='PermissionStatus']/field[@name='granted']"
	[global::Android.Runtime.Register ("granted")]
	public static global::Com.Eltevan.Android.Push.Models.PermissionStatus? Granted {
		get {
			const string __id = "granted.Lcom/eltevan/android/push/models/PermissionStatus;";
			var __v = _members.StaticFields.GetObjectValue (__id);
			return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Push.Models.PermissionStatus> (__v.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}
	/// <summary>
	/// Handle of the PermissionStatus Java class, read from _members.
	/// </summary>
	internal static IntPtr class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	[EditorBrowsable (EditorBrowsableState.Never)]
	[System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
	public override Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}

	[EditorBrowsable (EditorBrowsableState.Never)]
	[System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
	protected override IntPtr ThresholdClass {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	[EditorBrowsable (EditorBrowsableState.Never)]
	[System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	/// <summary>
	/// Internal, so wrappers are only made inside this assembly, around handles that Java returns.
	/// </summary>
	internal PermissionStatus (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.push.models']/class[@name='PermissionStatus']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
	[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/eltevan/android/push/models/PermissionStatus;", "")]
	public static unsafe global::Com.Eltevan.Android.Push.Models.PermissionStatus? ValueOf (string? name)
	{
		const string __id = "valueOf.(Ljava/lang/String;)Lcom/eltevan/android/push/models/PermissionStatus;";
		// The name becomes a local Java string, and finally deletes it even if valueOf throws.
		// Java enum valueOf needs the exact constant name: "granted" finds Granted, while
		// "GRANTED" matches nothing and Java throws.
		IntPtr native_name = JNIEnv.NewString (name);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_name);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			// The returned constant's local reference is taken over by the wrapper.
			return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Push.Models.PermissionStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			JNIEnv.DeleteLocalRef (native_name);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.push.models']/class[@name='PermissionStatus']/method[@name='values' and count(parameter)=0]"
	[global::Android.Runtime.Register ("values", "()[Lcom/eltevan/android/push/models/PermissionStatus;", "")]
	public static unsafe global::Com.Eltevan.Android.Push.Models.PermissionStatus?[]? Values ()
	{
		const string __id = "values.()[Lcom/eltevan/android/push/models/PermissionStatus;";
		// values takes no arguments, so null replaces the argument array. Java returns a new array
		// of the constants in declaration order, which GetArray converts to managed wrappers.
		var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
		return (global::Com.Eltevan.Android.Push.Models.PermissionStatus?[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Eltevan.Android.Push.Models.PermissionStatus));
	}

	/// <summary>
	/// Lookup table for the PermissionStatus Java class, shared by the fields, methods and
	/// class_ref.
	/// </summary>
	static readonly Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/eltevan/android/push/models/PermissionStatus", typeof (PermissionStatus));
}
