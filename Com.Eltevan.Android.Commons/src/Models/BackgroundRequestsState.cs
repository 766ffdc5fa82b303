/*
 * Exposes a Java enum with three constants to managed code through a wrapper class. Every member
 * forwards through the shared _members table to that Java class: the constant getters read static
 * fields, Type calls an instance method, and ValueOf and Values call static methods. Each call
 * returns a JNI local reference, which is handed to a managed wrapper or turned into a string or
 * array, and that releases the reference. Nothing is cached on the managed side, so each access
 * makes a fresh call across JNI.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Com.Eltevan.Android.Commons.Models;

// Metadata.xml XPath class reference: path="/api/package[@name='com.eltevan.android.commons.models']/class[@name='BackgroundRequestsState']"
[Register ("com/eltevan/android/commons/models/BackgroundRequestsState", DoNotGenerateAcw=true)]
public sealed partial class BackgroundRequestsState : global::Java.Lang.Enum {

	/// <summary>
	/// Binds the JNI class name to this managed type. Every field read and method call below
	/// resolves its name and signature through this one table, so the class path here must match
	/// the Java class exactly.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("com/eltevan/android/commons/models/BackgroundRequestsState", typeof (BackgroundRequestsState));

	// Metadata.xml XPath field reference: path="/api/package[@name='com.eltevan.android.commons.models']/class[@name='BackgroundRequestsState']/field[@name='DISABLED']"
	[Register ("DISABLED")]
	public static global::Com.Eltevan.Android.Commons.Models.BackgroundRequestsState Disabled {
		get {
			// The lookup key is the field name and its JNI type descriptor joined by a dot.
			// TransferLocalRef hands the local reference to the wrapper, so no explicit delete is
			// needed here.
			return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Commons.Models.BackgroundRequestsState> (_members.StaticFields.GetObjectValue ("DISABLED.Lcom/eltevan/android/commons/models/BackgroundRequestsState;").Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	// Metadata.xml XPath field reference: path="/api/package[@name='com.eltevan.android.commons.models']/class[@name='BackgroundRequestsState']/field[@name='ENABLED']"
	[Register ("ENABLED")]
	public static global::Com.Eltevan.Android.Commons.Models.BackgroundRequestsState Enabled {
		get {
			// Same pattern as Disabled: a static field read across JNI on every access, then
			// wrapped as a managed peer.
			return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Commons.Models.BackgroundRequestsState> (_members.StaticFields.GetObjectValue ("ENABLED.Lcom/eltevan/android/commons/models/BackgroundRequestsState;").Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	// Metadata.xml XPath field reference: path="/api/package[@name='com.eltevan.android.commons.models']/class[@name='BackgroundRequestsState']/field[@name='NO_ASSIGN']"
	[Register ("NO_ASSIGN")]
	public static global::Com.Eltevan.Android.Commons.Models.BackgroundRequestsState NoAssign {
		get {
			// Reads the third constant the same way; the descriptor after the dot must name this
			// class, or the field lookup fails.
			return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Commons.Models.BackgroundRequestsState> (_members.StaticFields.GetObjectValue ("NO_ASSIGN.Lcom/eltevan/android/commons/models/BackgroundRequestsState;").Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	/// <summary>
	/// The new modifier hides the base class_ref, so code in this type gets the handle of this Java
	/// class rather than that of java.lang.Enum.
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
		// Returning this type's table makes inherited Java.Lang.Object members resolve against
		// this Java class instead of the base class.
		get { return _members; }
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override nint ThresholdClass {
		// ThresholdClass and ThresholdType both come from _members, so the Java class and managed
		// type the runtime checks against always describe the same binding.
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2072:Target parameter argument does not satisfy \'DynamicallyAccessedMembersAttribute\' in call to target method. The return value of the source method does not have matching annotations.", Justification = "The ThresholdType is always the declaring type.")]
	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	/// <summary>
	/// The runtime calls this to wrap an existing Java object. The transfer value says whether the
	/// wrapper takes over the given reference or must make its own.
	/// </summary>
	internal BackgroundRequestsState (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
	{
	}

	public unsafe string Type {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.commons.models']/class[@name='BackgroundRequestsState']/method[@name='getType' and count(parameter)=0]"
		[Register ("getType", "()Ljava/lang/String;", "")]
		get {
			// Calls getType without virtual dispatch and converts the returned Java string to a
			// managed one, freeing the local reference. The null-forgiving operator only silences
			// the compiler and adds no runtime check.
			return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getType.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.commons.models']/class[@name='BackgroundRequestsState']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
	[Register ("valueOf", "(Ljava/lang/String;)Lcom/eltevan/android/commons/models/BackgroundRequestsState;", "")]
	public static unsafe global::Com.Eltevan.Android.Commons.Models.BackgroundRequestsState? ValueOf (string value)
	{
		// The Java string made here is a local reference that this method owns, which is why the
		// finally block deletes it.
		var native_value = JNIEnv.NewString (value);
		try {
			// One argument slot on the stack, matching the single String parameter in the JNI
			// signature.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_value);
			var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/eltevan/android/commons/models/BackgroundRequestsState;", __args);
			// For a Java enum, valueOf throws IllegalArgumentException when the name matches no
			// constant. That reaches the caller as an exception rather than a null result, and the
			// finally block still runs.
			return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Commons.Models.BackgroundRequestsState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			// KeepAlive holds the managed string until the call has finished. The delete below
			// runs on success and on exception, so repeated calls do not fill the local reference
			// table.
			global::System.GC.KeepAlive (value);
			JNIEnv.DeleteLocalRef (native_value);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.commons.models']/class[@name='BackgroundRequestsState']/method[@name='values' and count(parameter)=0]"
	[Register ("values", "()[Lcom/eltevan/android/commons/models/BackgroundRequestsState;", "")]
	public static unsafe global::Com.Eltevan.Android.Commons.Models.BackgroundRequestsState[]? Values ()
	{
		// The values() method of a Java enum returns its constants in declaration order. GetArray
		// turns that Java array into a managed array of wrappers and releases the array reference.
		return (global::Com.Eltevan.Android.Commons.Models.BackgroundRequestsState[]?) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/eltevan/android/commons/models/BackgroundRequestsState;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Eltevan.Android.Commons.Models.BackgroundRequestsState));
	}

}
