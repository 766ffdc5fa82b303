/*
 * Gives managed code a wrapper around one Java helper object, which it reaches through the static
 * Instance property because the constructor is internal. Each method makes a nonvirtual instance
 * call on that Java object through the shared _members table and marshals the arguments and the
 * result. String arguments are turned into local Java strings that are deleted in a finally block.
 * Context and JSONArray arguments are passed through their existing peer handles and only kept
 * alive for the call. Results come back as a primitive, a string, or a wrapped Java or Kotlin
 * class object, and each returned local reference is released as it is converted.
 */
using System;
using System.Text;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Com.Eltevan.Android.Commons.Models;
using Java.Interop;
using Java.Lang;
using JSONArray = Org.Json.JSONArray;

namespace Com.Eltevan.Android.Commons.Utils;

[Register ("com/eltevan/android/commons/utils/Utils", DoNotGenerateAcw=true)]
public sealed partial class Utils : global::Java.Lang.Object {

	/// <summary>
	/// Maps this managed type to the Java helper class. Every method below looks up its name and
	/// signature here.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("com/eltevan/android/commons/utils/Utils", typeof (Utils));

	[global::Android.Runtime.Register ("INSTANCE")]
	public static global::Com.Eltevan.Android.Commons.Utils.Utils Instance {
		get {
			// Reads the static INSTANCE field on each access and wraps the object it holds; the
			// wrapper takes over the local reference.
			return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Commons.Utils.Utils> (_members.StaticFields.GetObjectValue ("INSTANCE.Lcom/eltevan/android/commons/utils/Utils;").Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	/// <summary>
	/// Hides the base class_ref so this type reports the handle of the helper class rather than
	/// that of java.lang.Object.
	/// </summary>
	internal new static nint class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Members annotated with \'RequiresUnreferencedCodeAttribute\' require dynamic access otherwise can break functionality when trimming application code", Justification = "It is expected of users to have a fallback when using Dynamic JniPeerMembers.")]
	public override unsafe global::Java.Interop.JniPeerMembers JniPeerMembers {
		// Returning this table makes inherited Java.Lang.Object members resolve against the helper
		// class.
		get { return _members; }
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override nint ThresholdClass {
		// Together with ThresholdType, tells the binding runtime which Java class and managed type
		// this wrapper stands for; both values come from _members.
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2072:Target parameter argument does not satisfy \'DynamicallyAccessedMembersAttribute\' in call to target method. The return value of the source method does not have matching annotations.", Justification = "The ThresholdType is always the declaring type.")]
	protected override Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	/// <summary>
	/// The runtime uses this to wrap the existing Java object; the transfer value tells it whether
	/// to adopt the given reference.
	/// </summary>
	internal Utils (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
	{
	}

	public unsafe long PutRequestTimeStamp {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.commons.utils']/class[@name='Utils']/method[@name='getPutRequestTimeStamp' and count(parameter)=0]"
		[Register ("getPutRequestTimeStamp", "()J", "")]
		get {
			// Returns the Java long as is. Primitive results need no reference cleanup, unlike the
			// object-returning methods.
			return _members.InstanceMethods.InvokeNonvirtualInt64Method ("getPutRequestTimeStamp.()J", this, null);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.commons.utils']/class[@name='Utils']/method[@name='isImplementedClass' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
	[Register ("isImplementedClass", "(Ljava/lang/String;)Ljava/lang/Class;", "")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2062:Value passed to parameter \'type\' of method \'ReturnValue\' can not be statically determined and may not meet \'DynamicallyAccessedMembersAttribute\' requirements.", Justification = "Onus is on caller to provide correct value for Class type")]
	public unsafe global::Java.Lang.Class? IsImplementedClass (string className)
	{
		// Creates a local Java string for the class name; the finally block deletes it even when
		// the call throws.
		var native_className = JNIEnv.NewString (className);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_className);
			// Runs the Java isImplementedClass on this object with the name as its only argument.
			// The result is a java.lang.Class reference, or null.
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("isImplementedClass.(Ljava/lang/String;)Ljava/lang/Class;", this, __args);
			// GetObject gives null when the Java method returns null, which is why the return type
			// is nullable.
			return global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			// Keeps className reachable until the call ends, then frees the local string so
			// repeated lookups do not pile up local references.
			global::System.GC.KeepAlive (className);
			JNIEnv.DeleteLocalRef (native_className);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.commons.utils']/class[@name='Utils']/method[@name='isImplementedKotlinClass' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
	[Register ("isImplementedKotlinClass", "(Ljava/lang/String;)Lkotlin/reflect/KClass;", "")]
	public unsafe global::Kotlin.Reflect.IKClass? IsImplementedKotlinClass (string className)
	{
		// Same marshalling as IsImplementedClass, but the Java method returns a Kotlin KClass
		// instead of a java.lang.Class.
		var native_className = JNIEnv.NewString (className);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_className);
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("isImplementedKotlinClass.(Ljava/lang/String;)Lkotlin/reflect/KClass;", this, __args);
			// The result is wrapped as the IKClass interface; a null reference from Java becomes
			// null here.
			return global::Java.Lang.Object.GetObject<global::Kotlin.Reflect.IKClass> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			// Frees the local Java string for the name on every path out of the method.
			global::System.GC.KeepAlive (className);
			JNIEnv.DeleteLocalRef (native_className);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.commons.utils']/class[@name='Utils']/method[@name='isServiceTimestampExceed' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
	[Register ("isServiceTimestampExceed", "(Landroid/content/Context;)Z", "")]
	public unsafe bool IsServiceTimestampExceed (global::Android.Content.Context? context)
	{
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A Context is already a Java peer, so its handle is passed directly. No local
			// reference is created and none needs deleting; a null context is passed as a null
			// reference.
			__args [0] = new JniArgumentValue (context);
			// Returns the Java boolean directly, with no conversion or reference cleanup.
			return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("isServiceTimestampExceed.(Landroid/content/Context;)Z", this, __args);
		} finally {
			// KeepAlive stops the Context wrapper, and so its Java handle, from being collected
			// while the call is still running.
			global::System.GC.KeepAlive (context);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.commons.utils']/class[@name='Utils']/method[@name='isTablet' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
	[Register ("isTablet", "(Landroid/content/Context;)Z", "")]
	public unsafe bool IsTablet (global::Android.Content.Context? context)
	{
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Passes the Context handle the same way as IsServiceTimestampExceed; the boolean
			// result comes from the Java isTablet.
			__args [0] = new JniArgumentValue (context);
			return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("isTablet.(Landroid/content/Context;)Z", this, __args);
		} finally {
			global::System.GC.KeepAlive (context);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.commons.utils']/class[@name='Utils']/method[@name='jsonArrayToEncodeString' and count(parameter)=1 and parameter[1][@type='org.json.JSONArray']]"
	[Register ("jsonArrayToEncodeString", "(Lorg/json/JSONArray;)Ljava/lang/String;", "")]
	public unsafe string? JsonArrayToEncodeString (global::Org.Json.JSONArray? jsonArray)
	{
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The JSONArray wrapper's handle goes in as the only argument; unlike the string
			// methods, no new reference is made.
			__args [0] = new JniArgumentValue (jsonArray);
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("jsonArrayToEncodeString.(Lorg/json/JSONArray;)Ljava/lang/String;", this, __args);
			// Converts the returned Java string and frees its local reference. Unlike Type on the
			// enums, a null result passes through as null.
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			global::System.GC.KeepAlive (jsonArray);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.commons.utils']/class[@name='Utils']/method[@name='setServiceTimeStamp' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
	[Register ("setServiceTimeStamp", "(Landroid/content/Context;)V", "")]
	public unsafe void SetServiceTimeStamp (global::Android.Content.Context? context)
	{
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (context);
			// A void call, so there is no result to marshal; anything this changes lives on the
			// Java side.
			_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setServiceTimeStamp.(Landroid/content/Context;)V", this, __args);
		} finally {
			// Holds the Context wrapper until the Java call has returned.
			global::System.GC.KeepAlive (context);
		}
	}

}
