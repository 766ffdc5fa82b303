/*
 * Wraps the Java enum com/eltevan/android/push/models/PermissionType and its two constants,
 * location and push. Static properties read the Java static fields on each access, and ValueOf and
 * Values call the enum's static methods. All lookups go through one _members table bound to the
 * Java class, and the internal constructor keeps creation inside this assembly.
 */
using System;
using System.ComponentModel;
using Android.Runtime;
using Java.Interop;

namespace Com.Eltevan.Android.Push.Models;
[global::Android.Runtime.Register ("com/eltevan/android/push/models/PermissionType", DoNotGenerateAcw=true)]
public sealed class PermissionType : global::Java.Lang.Enum {

	/// <java-name>
	/// location
	/// </java-name>
	[global::Android.Runtime.Register ("location")]
	public static global::Com.Eltevan.Android.Push.Models.PermissionType? Location {
		get {
			// The key pairs the field name with its type signature. There is no managed caching,
			// so every read crosses into Java.
			const string __id = "location.Lcom/eltevan/android/push/models/PermissionType;";
			var __v = _members.StaticFields.GetObjectValue (__id);
			// The wrapper takes over the field value's local reference through TransferLocalRef.
			return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Push.Models.PermissionType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	/// <java-name>
	/// push
	/// </java-name>
	[global::Android.Runtime.Register ("push")]
	public static global::Com.Eltevan.Android.Push.Models.PermissionType? Push {
		get {
			// Same per-access Java field read as Location, for push.
			const string __id = "push.Lcom/eltevan/android/push/models/PermissionType;";
			var __v = _members.StaticFields.GetObjectValue (__id);
			return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Push.Models.PermissionType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}
	/// <summary>
	/// Handle of the PermissionType Java class, read from _members.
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
	/// Internal, so wrappers only come from handles that Java returns to this assembly.
	/// </summary>
	internal PermissionType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.push.models']/class[@name='PermissionType']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
	[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/eltevan/android/push/models/PermissionType;", "")]
	public static unsafe global::Com.Eltevan.Android.Push.Models.PermissionType? ValueOf (string? name)
	{
		const string __id = "valueOf.(Ljava/lang/String;)Lcom/eltevan/android/push/models/PermissionType;";
		// Exact-name lookup: "push" yields Push, while a name matching no constant makes Java's
		// valueOf throw. The finally block deletes the local string reference in either case.
		IntPtr native_name = JNIEnv.NewString (name);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_name);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Push.Models.PermissionType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			JNIEnv.DeleteLocalRef (native_name);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.push.models']/class[@name='PermissionType']/method[@name='values' and count(parameter)=0]"
	[global::Android.Runtime.Register ("values", "()[Lcom/eltevan/android/push/models/PermissionType;", "")]
	public static unsafe global::Com.Eltevan.Android.Push.Models.PermissionType?[]? Values ()
	{
		const string __id = "values.()[Lcom/eltevan/android/push/models/PermissionType;";
		// No arguments, so null replaces the argument array. The Java array of constants is
		// converted to PermissionType wrappers and its local reference is freed.
		var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
		return (global::Com.Eltevan.Android.Push.Models.PermissionType?[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Eltevan.Android.Push.Models.PermissionType));
	}

	/// <summary>
	/// Lookup table bound to the PermissionType Java class, shared by both fields, both static
	/// methods and class_ref.
	/// </summary>
	static readonly Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/eltevan/android/push/models/PermissionType", typeof (PermissionType));
}
