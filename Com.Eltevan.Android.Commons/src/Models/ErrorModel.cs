/*
 * Wraps a Java object that holds an ErrorCode, an ErrorMessage constant and an optional
 * description string. The public constructor creates the Java object through JNI from those three
 * values. The properties and the Component1 to Component3 methods read the values back, and Copy
 * asks Java for an ErrorModel built from three given values. Every call goes through the static
 * _members table, keyed by Java method name and descriptor. Each returned local reference is
 * passed to GetObject or GetString with TransferLocalRef, so it is released once it has been
 * converted. Object arguments travel as their JNI handles, and a null argument becomes a zero
 * handle.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Eltevan.Android.Commons.Models;

// Metadata.xml XPath class reference: path="/api/package[@name='com.eltevan.android.commons.models']/class[@name='ErrorModel']"
[Register ("com/eltevan/android/commons/models/ErrorModel", DoNotGenerateAcw=true)]
public sealed class ErrorModel : global::Java.Lang.Object {

	/// <summary>
	/// Raw JNI class handle for com/eltevan/android/commons/models/ErrorModel. It hides the base
	/// member of the same name, so code in this assembly gets this class's handle.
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
		// Lets inherited Java.Lang.Object code look up members on the ErrorModel class through
		// this type's table.
		get { return _members; }
	}

	[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "_members.JniPeerType.PeerReference.Handle always constant.")]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	protected override IntPtr ThresholdClass {
		// Reports the Java class this wrapper binds to the base class.
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2099:UnrecognizedReflectionPattern", Justification = "_members.ManagedPeerType is the same as this.GetType()")]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	protected override global::System.Type ThresholdType {
		// Reports ErrorModel as the managed peer type. Since the class is sealed, this equals
		// GetType().
		get { return _members.ManagedPeerType; }
	}

	/// <summary>
	/// Wraps a Java ErrorModel reference that already exists, for example one returned by Copy.
	/// transfer decides whether the wrapper takes over that reference.
	/// </summary>
	internal ErrorModel (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
	{
	}

	/// <summary>
	/// Shared, static member table. It is initialized before the first instance or member call uses
	/// it.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("com/eltevan/android/commons/models/ErrorModel", typeof (ErrorModel));

	// Metadata.xml XPath constructor reference: path="/api/package[@name='com.eltevan.android.commons.models']/class[@name='ErrorModel']/constructor[@name='ErrorModel' and count(parameter)=3 and parameter[1][@type='com.eltevan.android.commons.models.ErrorCode'] and parameter[2][@type='com.eltevan.android.commons.models.ErrorMessage'] and parameter[3][@type='java.lang.String']]"
	[Register (".ctor", "(Lcom/eltevan/android/commons/models/ErrorCode;Lcom/eltevan/android/commons/models/ErrorMessage;Ljava/lang/String;)V", "")]
	public unsafe ErrorModel (global::Com.Eltevan.Android.Commons.Models.ErrorCode errorCode, global::Com.Eltevan.Android.Commons.Models.ErrorMessage errorMessage, string? descriptionMessage)
		: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// A non-zero handle here means a Java peer is already attached to this object. In that
		// case no second Java object is created, and the three arguments are ignored.
		if (Handle != IntPtr.Zero)
			return;

		// Converts the description to a Java string. null becomes a zero handle, which the Java
		// constructor receives as null.
		IntPtr native_descriptionMessage = JNIEnv.NewString (descriptionMessage);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			// Each enum wrapper is cast to Java.Lang.Object only to reach Handle. A null argument
			// goes to Java as a null reference, and it is up to the Java constructor whether to
			// accept it.
			__args [0] = new JniArgumentValue ((errorCode == null) ? IntPtr.Zero : ((global::Java.Lang.Object) errorCode).Handle);
			__args [1] = new JniArgumentValue ((errorMessage == null) ? IntPtr.Zero : ((global::Java.Lang.Object) errorMessage).Handle);
			__args [2] = new JniArgumentValue (native_descriptionMessage);
			// Allocates the Java object for GetType(), using the same descriptor as the Register
			// attribute above. The three arguments must stay in descriptor order: ErrorCode,
			// ErrorMessage, String.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/eltevan/android/commons/models/ErrorCode;Lcom/eltevan/android/commons/models/ErrorMessage;Ljava/lang/String;)V", GetType (), __args);
			// Takes over the new local reference and binds it to this wrapper.
			// FinishCreateInstance then runs the Java constructor on that object with the same
			// arguments, and it needs this handle already set, so these two steps must stay in
			// this order.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Lcom/eltevan/android/commons/models/ErrorCode;Lcom/eltevan/android/commons/models/ErrorMessage;Ljava/lang/String;)V", this, __args);
		} finally {
			// Runs even when creation throws, so the description's local reference is always
			// freed.
			JNIEnv.DeleteLocalRef (native_descriptionMessage);
			// Keeps the two argument wrappers reachable until the JNI calls have finished, so
			// their Java references cannot be released while Java still reads them.
			GC.KeepAlive (errorCode);
			GC.KeepAlive (errorMessage);
		}
	}

	// Metadata.xml XPath property reference: path="/api/package[@name='com.eltevan.android.commons.models']/class[@name='ErrorModel']/method[@name='getDescriptionMessage' and count(parameter)=0]"
	public unsafe string? DescriptionMessage {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.commons.models']/class[@name='ErrorModel']/method[@name='getDescriptionMessage' and count(parameter)=0]"
		[Register ("getDescriptionMessage", "()Ljava/lang/String;", "")]
		get  {
			const string __id = "getDescriptionMessage.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			// Calls getDescriptionMessage nonvirtually. A null Java string comes back as null,
			// which matches the nullable return type.
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	// Metadata.xml XPath property reference: path="/api/package[@name='com.eltevan.android.commons.models']/class[@name='ErrorModel']/method[@name='getErrorCode' and count(parameter)=0]"
	public unsafe global::Com.Eltevan.Android.Commons.Models.ErrorCode ErrorCode {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.commons.models']/class[@name='ErrorModel']/method[@name='getErrorCode' and count(parameter)=0]"
		[Register ("getErrorCode", "()Lcom/eltevan/android/commons/models/ErrorCode;", "")]
		get  {
			const string __id = "getErrorCode.()Lcom/eltevan/android/commons/models/ErrorCode;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			// The trailing ! only silences the nullable warning. No runtime check stands behind
			// it, so a null Java result still comes back as null.
			return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Commons.Models.ErrorCode> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}
	}

	// Metadata.xml XPath property reference: path="/api/package[@name='com.eltevan.android.commons.models']/class[@name='ErrorModel']/method[@name='getErrorMessage' and count(parameter)=0]"
	public unsafe global::Com.Eltevan.Android.Commons.Models.ErrorMessage ErrorMessage {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.commons.models']/class[@name='ErrorModel']/method[@name='getErrorMessage' and count(parameter)=0]"
		[Register ("getErrorMessage", "()Lcom/eltevan/android/commons/models/ErrorMessage;", "")]
		get  {
			// The Java name getErrorMessage also exists on the ErrorMessage enum with a String
			// result. The descriptor in this key, ending in ErrorMessage;, is what selects the
			// method that returns the enum constant.
			const string __id = "getErrorMessage.()Lcom/eltevan/android/commons/models/ErrorMessage;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			// The result is the ErrorMessage constant. Calling GetErrorMessage() on that constant
			// is what yields its string.
			return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Commons.Models.ErrorMessage> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.commons.models']/class[@name='ErrorModel']/method[@name='component1' and count(parameter)=0]"
	[Register ("component1", "()Lcom/eltevan/android/commons/models/ErrorCode;", "")]
	public unsafe global::Com.Eltevan.Android.Commons.Models.ErrorCode Component1 ()
	{
		const string __id = "component1.()Lcom/eltevan/android/commons/models/ErrorCode;";
		var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
		// Component1 to Component3 return the same three types as the constructor, in the same
		// order: ErrorCode, ErrorMessage, then the description string.
		return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Commons.Models.ErrorCode> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.commons.models']/class[@name='ErrorModel']/method[@name='component2' and count(parameter)=0]"
	[Register ("component2", "()Lcom/eltevan/android/commons/models/ErrorMessage;", "")]
	public unsafe global::Com.Eltevan.Android.Commons.Models.ErrorMessage Component2 ()
	{
		const string __id = "component2.()Lcom/eltevan/android/commons/models/ErrorMessage;";
		var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
		return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Commons.Models.ErrorMessage> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.commons.models']/class[@name='ErrorModel']/method[@name='component3' and count(parameter)=0]"
	[Register ("component3", "()Ljava/lang/String;", "")]
	public unsafe string? Component3 ()
	{
		const string __id = "component3.()Ljava/lang/String;";
		var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
		// Returns the third value as a managed string, or null when Java returns null.
		return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.commons.models']/class[@name='ErrorModel']/method[@name='copy' and count(parameter)=3 and parameter[1][@type='com.eltevan.android.commons.models.ErrorCode'] and parameter[2][@type='com.eltevan.android.commons.models.ErrorMessage'] and parameter[3][@type='java.lang.String']]"
	[Register ("copy", "(Lcom/eltevan/android/commons/models/ErrorCode;Lcom/eltevan/android/commons/models/ErrorMessage;Ljava/lang/String;)Lcom/eltevan/android/commons/models/ErrorModel;", "")]
	public unsafe global::Com.Eltevan.Android.Commons.Models.ErrorModel Copy (global::Com.Eltevan.Android.Commons.Models.ErrorCode errorCode, global::Com.Eltevan.Android.Commons.Models.ErrorMessage errorMessage, string? descriptionMessage)
	{
		// The description is converted before the try block, and the finally block releases it
		// whatever copy does.
		IntPtr native_descriptionMessage = JNIEnv.NewString (descriptionMessage);
		const string __id = "copy.(Lcom/eltevan/android/commons/models/ErrorCode;Lcom/eltevan/android/commons/models/ErrorMessage;Ljava/lang/String;)Lcom/eltevan/android/commons/models/ErrorModel;";
		try {
			var __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue ((errorCode == null) ? IntPtr.Zero : ((global::Java.Lang.Object) errorCode).Handle);
			__args [1] = new JniArgumentValue ((errorMessage == null) ? IntPtr.Zero : ((global::Java.Lang.Object) errorMessage).Handle);
			__args [2] = new JniArgumentValue (native_descriptionMessage);
			// A nonvirtual call on this object with the three new values. The result is whatever
			// ErrorModel the Java copy method returns.
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
			// The returned reference is wrapped as a managed ErrorModel. The ! adds no runtime
			// null check.
			return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Commons.Models.ErrorModel> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		} finally {
			// Frees the string's local reference and keeps both enum arguments alive until the JNI
			// call has returned, even if copy throws.
			JNIEnv.DeleteLocalRef (native_descriptionMessage);
			GC.KeepAlive (errorCode);
			GC.KeepAlive (errorMessage);
		}
	}

}
