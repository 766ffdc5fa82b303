/*
 * Wraps the Java class com/eltevan/android/push/models/Permission. Its one public entry point asks
 * Java, through a Context, for an array of Permission objects. Managed code cannot construct one
 * directly, because the only constructor is protected and wraps an existing Java handle.
 */
using System;
using System.ComponentModel;
using Android.Runtime;
using Java.Interop;

namespace Com.Eltevan.Android.Push.Models;
[global::Android.Runtime.Register ("com/eltevan/android/push/models/Permission", DoNotGenerateAcw=true)]
public class Permission : global::Java.Lang.Object {
	// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.push.models']/class[@name='Permission']/method[@name='getPermissions' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
	[global::Android.Runtime.Register ("getPermissions", "(Landroid/content/Context;)[Lcom/eltevan/android/push/models/Permission;", "")]
	public static unsafe global::Com.Eltevan.Android.Push.Models.Permission?[]? GetPermissions (global::Android.Content.Context? context)
	{
		const string __id = "getPermissions.(Landroid/content/Context;)[Lcom/eltevan/android/push/models/Permission;";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null context is sent as a null Java reference.
			__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			// GetArray turns the returned Java array into managed Permission wrappers and frees
			// the array's local reference.
			return (global::Com.Eltevan.Android.Push.Models.Permission?[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Eltevan.Android.Push.Models.Permission));
		} finally {
			// Keeps context's handle valid for the whole Java call.
			GC.KeepAlive (context);
		}
	}

	internal static nint class_ref
	{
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
	/// transfer decides whether the new wrapper takes over javaReference or leaves it with the
	/// caller.
	/// </summary>
	protected Permission (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	/// <summary>
	/// Lookup table bound to the Permission Java class, used by GetPermissions and the class and
	/// peer properties.
	/// </summary>
	static readonly Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/eltevan/android/push/models/Permission", typeof (Permission));
}
