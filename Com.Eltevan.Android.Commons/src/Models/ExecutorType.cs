/*
 * Exposes the Java enum com/eltevan/android/commons/models/ExecutorType to managed code in the
 * same way ErrorMessage does. Six static properties each fetch one constant by a JNI static field
 * lookup and wrap it. Value reads an int from a constant through the Java getValue method, and
 * ValueOf and Values wrap Java's name lookup and constant listing. All JNI access goes through the
 * static _members table by name and descriptor, and each returned local reference is released once
 * it has been converted.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Eltevan.Android.Commons.Models;

// Metadata.xml XPath class reference: path="/api/package[@name='com.eltevan.android.commons.models']/class[@name='ExecutorType']"
[Register ("com/eltevan/android/commons/models/ExecutorType", DoNotGenerateAcw=true)]
public sealed class ExecutorType : global::Java.Lang.Enum {
	// Metadata.xml XPath field reference: path="/api/package[@name='com.eltevan.android.commons.models']/class[@name='ExecutorType']/field[@name='ASYNC_BACKGROUND']"
	[Register ("ASYNC_BACKGROUND")]
	public static global::Com.Eltevan.Android.Commons.Models.ExecutorType AsyncBackground {
		get {
			// The field reference comes back as a local reference, which GetObject takes over and
			// releases. Repeated reads give wrappers for the same Java constant.
			return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Commons.Models.ExecutorType> (_members.StaticFields.GetObjectValue ("ASYNC_BACKGROUND.Lcom/eltevan/android/commons/models/ExecutorType;").Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	// Metadata.xml XPath field reference: path="/api/package[@name='com.eltevan.android.commons.models']/class[@name='ExecutorType']/field[@name='ASYNC_EXECUTOR']"
	[Register ("ASYNC_EXECUTOR")]
	public static global::Com.Eltevan.Android.Commons.Models.ExecutorType AsyncExecutor {
		get {
			// The key's descriptor must name ExecutorType. A mismatch makes the field lookup fail
			// only when this property is read.
			return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Commons.Models.ExecutorType> (_members.StaticFields.GetObjectValue ("ASYNC_EXECUTOR.Lcom/eltevan/android/commons/models/ExecutorType;").Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	// Metadata.xml XPath field reference: path="/api/package[@name='com.eltevan.android.commons.models']/class[@name='ExecutorType']/field[@name='ASYNC_RUNNABLE']"
	[Register ("ASYNC_RUNNABLE")]
	public static global::Com.Eltevan.Android.Commons.Models.ExecutorType AsyncRunnable {
		get {
			return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Commons.Models.ExecutorType> (_members.StaticFields.GetObjectValue ("ASYNC_RUNNABLE.Lcom/eltevan/android/commons/models/ExecutorType;").Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	// Metadata.xml XPath field reference: path="/api/package[@name='com.eltevan.android.commons.models']/class[@name='ExecutorType']/field[@name='EXECUTOR_RUNNABLE']"
	[Register ("EXECUTOR_RUNNABLE")]
	public static global::Com.Eltevan.Android.Commons.Models.ExecutorType ExecutorRunnable {
		get {
			return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Commons.Models.ExecutorType> (_members.StaticFields.GetObjectValue ("EXECUTOR_RUNNABLE.Lcom/eltevan/android/commons/models/ExecutorType;").Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	// Metadata.xml XPath field reference: path="/api/package[@name='com.eltevan.android.commons.models']/class[@name='ExecutorType']/field[@name='EXECUTOR_THREAD']"
	[Register ("EXECUTOR_THREAD")]
	public static global::Com.Eltevan.Android.Commons.Models.ExecutorType ExecutorThread {
		get {
			return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Commons.Models.ExecutorType> (_members.StaticFields.GetObjectValue ("EXECUTOR_THREAD.Lcom/eltevan/android/commons/models/ExecutorType;").Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	// Metadata.xml XPath field reference: path="/api/package[@name='com.eltevan.android.commons.models']/class[@name='ExecutorType']/field[@name='THREAD']"
	[Register ("THREAD")]
	public static global::Com.Eltevan.Android.Commons.Models.ExecutorType Thread {
		get {
			// This property named Thread lives inside ExecutorType, so within this class a bare
			// Thread refers to it; the thread type itself needs its full name here.
			return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Commons.Models.ExecutorType> (_members.StaticFields.GetObjectValue ("THREAD.Lcom/eltevan/android/commons/models/ExecutorType;").Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	/// <summary>
	/// JNI handle of the ExecutorType Java class. It hides the base member of the same name.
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
		// Gives inherited Java.Lang.Object code this class's member table.
		get { return _members; }
	}

	[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "_members.JniPeerType.PeerReference.Handle always constant.")]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	protected override IntPtr ThresholdClass {
		// Reports the Java class this wrapper binds.
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2099:UnrecognizedReflectionPattern", Justification = "_members.ManagedPeerType is the same as this.GetType()")]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	protected override global::System.Type ThresholdType {
		// Reports ExecutorType as the managed peer type.
		get { return _members.ManagedPeerType; }
	}

	/// <summary>
	/// Used when a Java ExecutorType reference is wrapped, as GetObject does in each accessor.
	/// </summary>
	internal ExecutorType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
	{
	}

	// Metadata.xml XPath property reference: path="/api/package[@name='com.eltevan.android.commons.models']/class[@name='ExecutorType']/method[@name='getValue' and count(parameter)=0]"
	public unsafe int Value {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.commons.models']/class[@name='ExecutorType']/method[@name='getValue' and count(parameter)=0]"
		[Register ("getValue", "()I", "")]
		get  {
			const string __id = "getValue.()I";
			return _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
		}
	}

	/// <summary>
	/// Static member table used by every accessor and method in this class. It is ready before any
	/// of them first runs.
	/// </summary>
	private static readonly JniPeerMembers _members = new XAPeerMembers ("com/eltevan/android/commons/models/ExecutorType", typeof (ExecutorType));

	// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.commons.models']/class[@name='ExecutorType']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
	[Register ("valueOf", "(Ljava/lang/String;)Lcom/eltevan/android/commons/models/ExecutorType;", "")]
	public static unsafe global::Com.Eltevan.Android.Commons.Models.ExecutorType? ValueOf (string? value)
	{
		// A null name becomes a zero handle, and Java's Enum.valueOf throws for a null name.
		IntPtr native_value = JNIEnv.NewString (value);
		const string __id = "valueOf.(Ljava/lang/String;)Lcom/eltevan/android/commons/models/ExecutorType;";
		try {
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_value);
			// Java matches the exact constant name: "THREAD" gives the same constant as the Thread
			// property. An unknown name makes Java throw, and the exception leaves this method
			// after the finally block.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Commons.Models.ExecutorType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			// Frees the name string's local reference on success and on failure.
			JNIEnv.DeleteLocalRef (native_value);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.commons.models']/class[@name='ExecutorType']/method[@name='values' and count(parameter)=0]"
	[Register ("values", "()[Lcom/eltevan/android/commons/models/ExecutorType;", "")]
	public static unsafe global::Com.Eltevan.Android.Commons.Models.ExecutorType[]? Values ()
	{
		const string __id = "values.()[Lcom/eltevan/android/commons/models/ExecutorType;";
		var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
		// Converts the Java array into a managed array of wrappers, one per constant in
		// declaration order, and releases the array's local reference. The cast narrows the
		// general Array that GetArray returns.
		return (global::Com.Eltevan.Android.Commons.Models.ExecutorType[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Eltevan.Android.Commons.Models.ExecutorType));
	}
}
