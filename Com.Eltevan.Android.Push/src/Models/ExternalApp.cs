/*
 * Wraps the Java class com/eltevan/android/push/models/ExternalApp, built from an int id, a name
 * and an androidCode string. Managed code can create one through either Java constructor, from
 * those three values or from a JSONObject. It can also get arrays of them from Java static methods
 * that take a Context and either a JSONArray or nothing else. Id, Name and AndroidCode are read
 * through _members as virtual Java calls, while the static n_ callbacks let Java reach the same
 * getters on a managed subclass. Each call converts managed arguments to JNI values first and
 * releases the temporary references afterwards.
 */
using System;
using System.ComponentModel;
using Android.Runtime;
using Java.Interop;

namespace Com.Eltevan.Android.Push.Models;
/// <summary>
/// DoNotGenerateAcw: the Java class already exists, so no Java callable wrapper is created for this
/// type.
/// </summary>
[global::Android.Runtime.Register("com/eltevan/android/push/models/ExternalApp", DoNotGenerateAcw=true)]
public class ExternalApp : global::Java.Lang.Object {
	/// <summary>
	/// Created on the first request and reused. The Register attribute on the AndroidCode getter
	/// names GetGetAndroidCodeHandler, which is how Java obtains this delegate when a managed
	/// subclass overrides the getter.
	/// </summary>
	static Delegate? cb_getAndroidCode;
#pragma warning disable 0169
	static Delegate GetGetAndroidCodeHandler ()
	{
		if (cb_getAndroidCode == null)
			cb_getAndroidCode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAndroidCode);
		return cb_getAndroidCode;
	}

	/// <summary>
	/// Runs when Java calls getAndroidCode on an object with a managed peer. The borrowed this
	/// handle locates the peer, and the string goes back as a fresh local reference from NewString.
	/// </summary>
	static IntPtr n_GetAndroidCode (IntPtr jnienv, IntPtr native__this)
	{
		global::Com.Eltevan.Android.Push.Models.ExternalApp? __this = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Push.Models.ExternalApp> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		return JNIEnv.NewString (__this.AndroidCode);
	}
#pragma warning restore 0169

	public unsafe virtual string? AndroidCode {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.push.models']/class[@name='ExternalApp']/method[@name='getAndroidCode' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getAndroidCode", "()Ljava/lang/String;", "GetGetAndroidCodeHandler")]
		get {
			// The key joins the Java method name and its JNI signature, and _members looks the
			// method up by it.
			const string __id = "getAndroidCode.()Ljava/lang/String;";
			// Virtual dispatch, so an override in a Java subclass is the one called. GetString on
			// the next line converts the result and frees its local reference.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	static Delegate? cb_getId;
#pragma warning disable 0169
	static Delegate GetGetIdHandler ()
	{
		if (cb_getId == null)
			cb_getId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetId);
		return cb_getId;
	}

	/// <summary>
	/// Same callback pattern with an int result, which needs no reference conversion on the way
	/// back.
	/// </summary>
	static int n_GetId (IntPtr jnienv, IntPtr native__this)
	{
		global::Com.Eltevan.Android.Push.Models.ExternalApp? __this = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Push.Models.ExternalApp> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		return __this.Id;
	}
#pragma warning restore 0169

	public unsafe virtual int Id {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.push.models']/class[@name='ExternalApp']/method[@name='getId' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getId", "()I", "GetGetIdHandler")]
		get {
			const string __id = "getId.()I";
			// InvokeVirtualInt32Method returns the int directly, with no reference to release.
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			return __rm;
		}
	}

	static Delegate? cb_getName;
#pragma warning disable 0169
	static Delegate GetGetNameHandler ()
	{
		if (cb_getName == null)
			cb_getName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetName);
		return cb_getName;
	}

	/// <summary>
	/// Same callback pattern as n_GetAndroidCode, for getName.
	/// </summary>
	static IntPtr n_GetName (IntPtr jnienv, IntPtr native__this)
	{
		global::Com.Eltevan.Android.Push.Models.ExternalApp? __this = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Push.Models.ExternalApp> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		return JNIEnv.NewString (__this.Name);
	}
#pragma warning restore 0169

	public unsafe virtual string? Name {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.push.models']/class[@name='ExternalApp']/method[@name='getName' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getName", "()Ljava/lang/String;", "GetGetNameHandler")]
		get {
			const string __id = "getName.()Ljava/lang/String;";
			// Same call and conversion as AndroidCode, keyed by getName.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	/// <summary>
	/// Wraps an existing Java object. transfer decides whether this wrapper takes over
	/// javaReference or leaves it with the caller.
	/// </summary>
	protected ExternalApp (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	// Metadata.xml XPath constructor reference: path="/api/package[@name='com.eltevan.android.push.models']/class[@name='ExternalApp']/constructor[@name='ExternalApp' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
	[global::Android.Runtime.Register (".ctor", "(ILjava/lang/String;Ljava/lang/String;)V", "")]
	public unsafe ExternalApp (int id, string? name, string? androidCode)
		: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// The base call leaves Handle zero, so a non-zero Handle here means a Java object already
		// exists for this instance. In that case the Java constructor is not run again.
		if (Handle != IntPtr.Zero)
			return;

		// Both strings become JNI local references before the call. The finally block deletes
		// them, even when construction throws.
		IntPtr native_name = JNIEnv.NewString (name);
		IntPtr native_androidCode = JNIEnv.NewString (androidCode);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (id);
			__args [1] = new JniArgumentValue (native_name);
			__args [2] = new JniArgumentValue (native_androidCode);
			// StartCreateInstance allocates the Java object for GetType(), which may be a managed
			// subclass. SetHandle stores it before FinishCreateInstance completes the construction
			// with the same signature and arguments.
			var __r = _members.InstanceMethods.StartCreateInstance ("(ILjava/lang/String;Ljava/lang/String;)V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(ILjava/lang/String;Ljava/lang/String;)V", this, __args);
		} finally {
			JNIEnv.DeleteLocalRef (native_name);
			JNIEnv.DeleteLocalRef (native_androidCode);
		}
	}
	// Metadata.xml XPath constructor reference: path="/api/package[@name='com.eltevan.android.push.models']/class[@name='ExternalApp']/constructor[@name='ExternalApp' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
	[global::Android.Runtime.Register (".ctor", "(Lorg/json/JSONObject;)V", "")]
	public unsafe ExternalApp (global::Org.Json.JSONObject? json)
		: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// Same early return as in the other constructor when a Java object already exists.
		if (Handle != IntPtr.Zero)
			return;

		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null json is sent as IntPtr.Zero, which the Java constructor receives as null.
			__args [0] = new JniArgumentValue ((json == null) ? IntPtr.Zero : ((global::Java.Lang.Object) json).Handle);
			var __r = _members.InstanceMethods.StartCreateInstance ("(Lorg/json/JSONObject;)V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Lorg/json/JSONObject;)V", this, __args);
		} finally {
			// Keeps the json wrapper, and with it its handle, alive until the Java call has
			// returned.
			GC.KeepAlive (json);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.push.models']/class[@name='ExternalApp']/method[@name='createArray' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='org.json.JSONArray']]"
	[global::Android.Runtime.Register ("createArray", "(Landroid/content/Context;Lorg/json/JSONArray;)[Lcom/eltevan/android/push/models/ExternalApp;", "")]
	public static unsafe global::Com.Eltevan.Android.Push.Models.ExternalApp?[]? CreateArray (global::Android.Content.Context? context, global::Org.Json.JSONArray? apps)
	{
		// Static call keyed by name and signature. A null context or apps is sent as a null Java
		// reference.
		const string __id = "createArray.(Landroid/content/Context;Lorg/json/JSONArray;)[Lcom/eltevan/android/push/models/ExternalApp;";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JniArgumentValue ((apps == null) ? IntPtr.Zero : ((global::Java.Lang.Object) apps).Handle);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			// GetArray turns the returned Java array into a managed ExternalApp array, wrapping
			// each element, and frees the array's local reference.
			return (global::Com.Eltevan.Android.Push.Models.ExternalApp?[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Eltevan.Android.Push.Models.ExternalApp));
		} finally {
			// Holds both wrappers until after the Java call, so their handles stay valid while
			// Java uses them.
			GC.KeepAlive (context);
			GC.KeepAlive (apps);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.push.models']/class[@name='ExternalApp']/method[@name='createArrayToPutMethod' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='org.json.JSONArray']]"
	[global::Android.Runtime.Register ("createArrayToPutMethod", "(Landroid/content/Context;Lorg/json/JSONArray;)[Lcom/eltevan/android/push/models/ExternalApp;", "")]
	public static unsafe global::Com.Eltevan.Android.Push.Models.ExternalApp?[]? CreateArrayToPutMethod (global::Android.Content.Context? context, global::Org.Json.JSONArray? apps)
	{
		// Same marshaling as CreateArray; only the Java static method called is different.
		const string __id = "createArrayToPutMethod.(Landroid/content/Context;Lorg/json/JSONArray;)[Lcom/eltevan/android/push/models/ExternalApp;";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JniArgumentValue ((apps == null) ? IntPtr.Zero : ((global::Java.Lang.Object) apps).Handle);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			return (global::Com.Eltevan.Android.Push.Models.ExternalApp?[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Eltevan.Android.Push.Models.ExternalApp));
		} finally {
			GC.KeepAlive (context);
			GC.KeepAlive (apps);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.push.models']/class[@name='ExternalApp']/method[@name='getExternalAppsArrayFromStorage' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
	[global::Android.Runtime.Register ("getExternalAppsArrayFromStorage", "(Landroid/content/Context;)[Lcom/eltevan/android/push/models/ExternalApp;", "")]
	public static unsafe global::Com.Eltevan.Android.Push.Models.ExternalApp?[]? GetExternalAppsArrayFromStorage (global::Android.Content.Context? context)
	{
		// Takes only a Context; the array comes back through the same GetArray conversion as the
		// two methods above.
		const string __id = "getExternalAppsArrayFromStorage.(Landroid/content/Context;)[Lcom/eltevan/android/push/models/ExternalApp;";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			return (global::Com.Eltevan.Android.Push.Models.ExternalApp?[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Eltevan.Android.Push.Models.ExternalApp));
		} finally {
			GC.KeepAlive (context);
		}
	}

	/// <summary>
	/// Handle of the ExternalApp Java class, looked up through _members.
	/// </summary>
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
		// Reports the declared ExternalApp class rather than the runtime class of the object.
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	[EditorBrowsable (EditorBrowsableState.Never)]
	[System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}
	/// <summary>
	/// Member lookup table bound to the ExternalApp Java class. Every getter, constructor and
	/// static method above resolves its JNI ID through it by the name-plus-signature keys.
	/// </summary>
	static readonly Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/eltevan/android/push/models/ExternalApp", typeof (ExternalApp));
}
