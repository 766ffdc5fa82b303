/*
 * Exposes a Java enum class to managed code, with one managed wrapper type standing for its
 * constants. Each static property reads one constant from the Java class through JNI and wraps the
 * returned reference as an ErrorMessage object. Every field and method access goes through the
 * shared _members table, which finds members by a "name.signature" key on the class
 * com/eltevan/android/commons/models/ErrorMessage. GetErrorMessage calls a Java method on one
 * constant to get a string, ValueOf maps a constant's name back to its wrapper, and Values lists
 * the constants. There is no public constructor: wrappers come from the internal handle
 * constructor when an existing Java reference is wrapped.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Eltevan.Android.Commons.Models;

/// <summary>
/// Register ties this managed type to its Java class name, so the runtime can choose this wrapper
/// when a Java ErrorMessage reference reaches managed code. DoNotGenerateAcw means no Java callable
/// wrapper is emitted for this type, so the existing Java class is used as it is.
/// </summary>
[global::Android.Runtime.Register ("com/eltevan/android/commons/models/ErrorMessage", DoNotGenerateAcw=true)]
public sealed class ErrorMessage : global::Java.Lang.Enum {
	// Metadata.xml XPath field reference: path="/api/package[@name='com.eltevan.android.commons.models']/class[@name='ErrorMessage']/field[@name='API_APPKEY_NOT_VALID']"
	[Register ("API_APPKEY_NOT_VALID")]
	public static global::Com.Eltevan.Android.Commons.Models.ErrorMessage ApiAppkeyNotValid {
		get {
			// GetObjectValue returns a new JNI local reference to the static field.
			// TransferLocalRef hands that reference to GetObject, which takes it over and releases
			// it, so each read costs one JNI field access and leaves no reference behind. Reading
			// ApiAppkeyNotValid twice gives wrappers for the same Java constant object, because a
			// Java enum has one object per constant.
			return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Commons.Models.ErrorMessage> (_members.StaticFields.GetObjectValue ("API_APPKEY_NOT_VALID.Lcom/eltevan/android/commons/models/ErrorMessage;").Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	// Metadata.xml XPath field reference: path="/api/package[@name='com.eltevan.android.commons.models']/class[@name='ErrorMessage']/field[@name='API_FORBIDDEN_REQUEST']"
	[Register ("API_FORBIDDEN_REQUEST")]
	public static global::Com.Eltevan.Android.Commons.Models.ErrorMessage ApiForbiddenRequest {
		get {
			// Same pattern as ApiAppkeyNotValid. The key joins the Java field name to its type
			// descriptor, and a typo in either part makes the JNI field lookup fail at run time,
			// not at compile time.
			return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Commons.Models.ErrorMessage> (_members.StaticFields.GetObjectValue ("API_FORBIDDEN_REQUEST.Lcom/eltevan/android/commons/models/ErrorMessage;").Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	// Metadata.xml XPath field reference: path="/api/package[@name='com.eltevan.android.commons.models']/class[@name='ErrorMessage']/field[@name='API_NOT_FOUND']"
	[Register ("API_NOT_FOUND")]
	public static global::Com.Eltevan.Android.Commons.Models.ErrorMessage ApiNotFound {
		get {
			return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Commons.Models.ErrorMessage> (_members.StaticFields.GetObjectValue ("API_NOT_FOUND.Lcom/eltevan/android/commons/models/ErrorMessage;").Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	// Metadata.xml XPath field reference: path="/api/package[@name='com.eltevan.android.commons.models']/class[@name='ErrorMessage']/field[@name='API_PARAMETER_MISSING']"
	[Register ("API_PARAMETER_MISSING")]
	public static global::Com.Eltevan.Android.Commons.Models.ErrorMessage ApiParameterMissing {
		get {
			return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Commons.Models.ErrorMessage> (_members.StaticFields.GetObjectValue ("API_PARAMETER_MISSING.Lcom/eltevan/android/commons/models/ErrorMessage;").Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	// Metadata.xml XPath field reference: path="/api/package[@name='com.eltevan.android.commons.models']/class[@name='ErrorMessage']/field[@name='API_SERVER_ERROR']"
	[Register ("API_SERVER_ERROR")]
	public static global::Com.Eltevan.Android.Commons.Models.ErrorMessage ApiServerError {
		get {
			return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Commons.Models.ErrorMessage> (_members.StaticFields.GetObjectValue ("API_SERVER_ERROR.Lcom/eltevan/android/commons/models/ErrorMessage;").Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	// Metadata.xml XPath field reference: path="/api/package[@name='com.eltevan.android.commons.models']/class[@name='ErrorMessage']/field[@name='API_TOPICS_ARE_INSERTED']"
	[Register ("API_TOPICS_ARE_INSERTED")]
	public static global::Com.Eltevan.Android.Commons.Models.ErrorMessage ApiTopicsAreInserted {
		get {
			// The descriptor after the dot must name this enum class, because the Java field's
			// type is ErrorMessage itself.
			return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Commons.Models.ErrorMessage> (_members.StaticFields.GetObjectValue ("API_TOPICS_ARE_INSERTED.Lcom/eltevan/android/commons/models/ErrorMessage;").Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	// Metadata.xml XPath field reference: path="/api/package[@name='com.eltevan.android.commons.models']/class[@name='ErrorMessage']/field[@name='APPKEY_BAD_REQUEST']"
	[Register ("APPKEY_BAD_REQUEST")]
	public static global::Com.Eltevan.Android.Commons.Models.ErrorMessage AppkeyBadRequest {
		get {
			return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Commons.Models.ErrorMessage> (_members.StaticFields.GetObjectValue ("APPKEY_BAD_REQUEST.Lcom/eltevan/android/commons/models/ErrorMessage;").Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	// Metadata.xml XPath field reference: path="/api/package[@name='com.eltevan.android.commons.models']/class[@name='ErrorMessage']/field[@name='BAD_REQUEST_SERVER_ERROR']"
	[Register ("BAD_REQUEST_SERVER_ERROR")]
	public static global::Com.Eltevan.Android.Commons.Models.ErrorMessage BadRequestServerError {
		get {
			return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Commons.Models.ErrorMessage> (_members.StaticFields.GetObjectValue ("BAD_REQUEST_SERVER_ERROR.Lcom/eltevan/android/commons/models/ErrorMessage;").Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	// Metadata.xml XPath field reference: path="/api/package[@name='com.eltevan.android.commons.models']/class[@name='ErrorMessage']/field[@name='CALL_TIME_OUT']"
	[Register ("CALL_TIME_OUT")]
	public static global::Com.Eltevan.Android.Commons.Models.ErrorMessage CallTimeOut {
		get {
			return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Commons.Models.ErrorMessage> (_members.StaticFields.GetObjectValue ("CALL_TIME_OUT.Lcom/eltevan/android/commons/models/ErrorMessage;").Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	// Metadata.xml XPath field reference: path="/api/package[@name='com.eltevan.android.commons.models']/class[@name='ErrorMessage']/field[@name='GENERAL_ERROR']"
	[Register ("GENERAL_ERROR")]
	public static global::Com.Eltevan.Android.Commons.Models.ErrorMessage GeneralError {
		get {
			return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Commons.Models.ErrorMessage> (_members.StaticFields.GetObjectValue ("GENERAL_ERROR.Lcom/eltevan/android/commons/models/ErrorMessage;").Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	// Metadata.xml XPath field reference: path="/api/package[@name='com.eltevan.android.commons.models']/class[@name='ErrorMessage']/field[@name='IN_APP_NOT_ENABLED']"
	[Register ("IN_APP_NOT_ENABLED")]
	public static global::Com.Eltevan.Android.Commons.Models.ErrorMessage InAppNotEnabled {
		get {
			return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Commons.Models.ErrorMessage> (_members.StaticFields.GetObjectValue ("IN_APP_NOT_ENABLED.Lcom/eltevan/android/commons/models/ErrorMessage;").Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	// Metadata.xml XPath field reference: path="/api/package[@name='com.eltevan.android.commons.models']/class[@name='ErrorMessage']/field[@name='TOPICS_NOT_SUBSCRIBE']"
	[Register ("TOPICS_NOT_SUBSCRIBE")]
	public static global::Com.Eltevan.Android.Commons.Models.ErrorMessage TopicsNotSubscribe {
		get {
			// This is the last constant accessor. A constant added on the Java side needs a
			// matching property here to be reachable by name, while Values returns it without any
			// change.
			return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Commons.Models.ErrorMessage> (_members.StaticFields.GetObjectValue ("TOPICS_NOT_SUBSCRIBE.Lcom/eltevan/android/commons/models/ErrorMessage;").Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	/// <summary>
	/// Returns the raw JNI handle of the Java class, taken from the peer-type data held by
	/// _members. `new` hides the inherited member of the same name, so code in this assembly gets
	/// this class's handle and not the base class's.
	/// </summary>
	internal static new IntPtr class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "_members.JniPeerType.PeerReference.Handle always constant.")]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		// Gives the base class this type's member table, so inherited Java.Lang.Object operations
		// look up members on the ErrorMessage class.
		get { return _members; }
	}

	[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "_members.JniPeerType.PeerReference.Handle always constant.")]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	protected override IntPtr ThresholdClass {
		// Reports the Java class this wrapper binds, read from the same _members table as
		// class_ref.
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2099:UnrecognizedReflectionPattern", Justification = "_members.ManagedPeerType is the same as this.GetType()")]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	protected override global::System.Type ThresholdType {
		// Reports the managed type paired with the Java class in _members. This is ErrorMessage
		// itself, because the class is sealed.
		get { return _members.ManagedPeerType; }
	}

	/// <summary>
	/// Used when an existing Java reference is wrapped, for example by GetObject in the accessors
	/// above. transfer tells the base class whether to take over and release the passed reference
	/// or to leave it with the caller.
	/// </summary>
	internal ErrorMessage (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
	{
	}

	/// <summary>
	/// The static member table shared by every accessor and method in this class. It is set up in
	/// the type initializer, before any static property can read it, even though it is declared
	/// after them.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("com/eltevan/android/commons/models/ErrorMessage", typeof (ErrorMessage));

	// Metadata.xml XPath field reference: path="/api/package[@name='com.eltevan.android.commons.models']/class[@name='ErrorMessage']/method[@name='getErrorMessage' and count(parameter)=0]"
	[Register ("getErrorMessage", "()Ljava/lang/String;", "")]
	public unsafe string? GetErrorMessage ()
	{
		// The id must match the Java method name and descriptor exactly. "()Ljava/lang/String;"
		// means no arguments and a String result.
		const string __id = "getErrorMessage.()Ljava/lang/String;";
		// This is a nonvirtual call, so the method body declared on ErrorMessage runs even if a
		// constant's own class overrides it. Passing null as the argument block fits the empty
		// parameter list.
		var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
		// GetString turns the returned local reference into a managed string and releases it. A
		// null Java result becomes null.
		return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.commons.models']/class[@name='ErrorMessage']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
	[Register ("valueOf", "(Ljava/lang/String;)Lcom/eltevan/android/commons/models/ErrorMessage;", "")]
	public static unsafe global::Com.Eltevan.Android.Commons.Models.ErrorMessage? ValueOf (string? value)
	{
		// NewString creates a Java string local reference for the name. A null name gives a zero
		// handle, which Java receives as null; Java's Enum.valueOf throws for a null name.
		IntPtr native_value = JNIEnv.NewString (value);
		const string __id = "valueOf.(Ljava/lang/String;)Lcom/eltevan/android/commons/models/ErrorMessage;";
		try {
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_value);
			// Java's valueOf matches the exact, case-sensitive constant name.
			// ValueOf("GENERAL_ERROR") gives the same constant as GeneralError, while
			// "general_error" or an unknown name makes Java throw. That exception leaves this
			// method after the finally block runs.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Commons.Models.ErrorMessage> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			// Releases the name's local reference on every path, including when valueOf throws, so
			// repeated failed lookups do not fill the JNI local reference table.
			JNIEnv.DeleteLocalRef (native_value);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.commons.models']/class[@name='ErrorMessage']/method[@name='values' and count(parameter)=0]"
	[Register ("values", "()[Lcom/eltevan/android/commons/models/ErrorMessage;", "")]
	public static unsafe global::Com.Eltevan.Android.Commons.Models.ErrorMessage[]? Values ()
	{
		const string __id = "values.()[Lcom/eltevan/android/commons/models/ErrorMessage;";
		var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
		// GetArray builds a managed array with one wrapper per Java constant, in the order the
		// constants are declared, and it releases the Java array's local reference. The cast is
		// needed because GetArray returns a general Array.
		return (global::Com.Eltevan.Android.Commons.Models.ErrorMessage[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Eltevan.Android.Commons.Models.ErrorMessage));
	}
}
