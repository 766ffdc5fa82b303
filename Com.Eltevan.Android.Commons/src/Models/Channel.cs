/*
 * Wraps a Java enum with four constants so managed code can read them, look one up by name, list
 * all of them, and read each constant's Type string. All access goes through the _members table,
 * which maps each member to a JNI name and signature on the Java class. Each property read or
 * method call crosses JNI again, and the local reference that comes back is passed straight to a
 * wrapper or converter, which takes ownership of it.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Com.Eltevan.Android.Commons.Models;

// Metadata.xml XPath class reference: path="/api/package[@name='com.eltevan.android.commons.models']/class[@name='Channel']"
[Register ("com/eltevan/android/commons/models/Channel", DoNotGenerateAcw=true)]
public sealed partial class Channel : global::Java.Lang.Enum {

	/// <summary>
	/// The JNI class path and typeof must describe the same class. Every field and method string
	/// below is resolved against this entry.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("com/eltevan/android/commons/models/Channel", typeof (Channel));

	// Metadata.xml XPath field reference: path="/api/package[@name='com.eltevan.android.commons.models']/class[@name='Channel']/field[@name='CHAT']"
	[Register ("CHAT")]
	public static global::Com.Eltevan.Android.Commons.Models.Channel Chat {
		get {
			// GetObjectValue yields a local reference to the static field's object; GetObject
			// wraps it and, through TransferLocalRef, becomes responsible for freeing it.
			return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Commons.Models.Channel> (_members.StaticFields.GetObjectValue ("CHAT.Lcom/eltevan/android/commons/models/Channel;").Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	// Metadata.xml XPath field reference: path="/api/package[@name='com.eltevan.android.commons.models']/class[@name='Channel']/field[@name='INAPP']"
	[Register ("INAPP")]
	public static global::Com.Eltevan.Android.Commons.Models.Channel Inapp {
		get {
			// Same static-field pattern, keyed by the Java field name INAPP and this class's
			// descriptor.
			return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Commons.Models.Channel> (_members.StaticFields.GetObjectValue ("INAPP.Lcom/eltevan/android/commons/models/Channel;").Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	// Metadata.xml XPath field reference: path="/api/package[@name='com.eltevan.android.commons.models']/class[@name='Channel']/field[@name='NONE']"
	[Register ("NONE")]
	public static global::Com.Eltevan.Android.Commons.Models.Channel None {
		get {
			// The managed property None returns a Java enum object like the other constants, not a
			// null reference.
			return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Commons.Models.Channel> (_members.StaticFields.GetObjectValue ("NONE.Lcom/eltevan/android/commons/models/Channel;").Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	// Metadata.xml XPath field reference: path="/api/package[@name='com.eltevan.android.commons.models']/class[@name='Channel']/field[@name='PUSH']"
	[Register ("PUSH")]
	public static global::Com.Eltevan.Android.Commons.Models.Channel Push {
		get {
			// Last of the four constants; each getter reads its field anew on every call instead
			// of storing the result.
			return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Commons.Models.Channel> (_members.StaticFields.GetObjectValue ("PUSH.Lcom/eltevan/android/commons/models/Channel;").Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	/// <summary>
	/// Hides the inherited class_ref so that lookups made from this type use this enum's class
	/// handle.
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
		// Inherited Java.Lang.Object calls use this table, so they are dispatched against this
		// Java class.
		get { return _members; }
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override nint ThresholdClass {
		// Gives the runtime the JNI class handle for this binding; ThresholdType below gives the
		// matching managed type.
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2072:Target parameter argument does not satisfy \'DynamicallyAccessedMembersAttribute\' in call to target method. The return value of the source method does not have matching annotations.", Justification = "The ThresholdType is always the declaring type.")]
	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	/// <summary>
	/// Used by the runtime to build a wrapper around an existing Java object; the ownership value
	/// decides who releases the handle.
	/// </summary>
	internal Channel (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
	{
	}

	public unsafe string Type {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.commons.models']/class[@name='Channel']/method[@name='getType' and count(parameter)=0]"
		[Register ("getType", "()Ljava/lang/String;", "")]
		get {
			// The nonvirtual call runs this Java class's getType directly. GetString converts the
			// result and frees the local reference.
			return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getType.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.commons.models']/class[@name='Channel']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
	[Register ("valueOf", "(Ljava/lang/String;)Lcom/eltevan/android/commons/models/Channel;", "")]
	public static unsafe global::Com.Eltevan.Android.Commons.Models.Channel? ValueOf (string value)
	{
		// NewString makes a local Java string that must be deleted after the call, which the
		// finally block does.
		var native_value = JNIEnv.NewString (value);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_value);
			// Calls the static valueOf with the single string argument; an unmatched name is
			// reported by the Java side as an exception.
			var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/eltevan/android/commons/models/Channel;", __args);
			return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Commons.Models.Channel> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			// Keeps the managed string alive until the call completes, then frees the Java copy,
			// whether the call returned or threw.
			global::System.GC.KeepAlive (value);
			JNIEnv.DeleteLocalRef (native_value);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.commons.models']/class[@name='Channel']/method[@name='values' and count(parameter)=0]"
	[Register ("values", "()[Lcom/eltevan/android/commons/models/Channel;", "")]
	public static unsafe global::Com.Eltevan.Android.Commons.Models.Channel[]? Values ()
	{
		// Returns every constant in declaration order, converted to a managed array of wrappers;
		// the Java array reference is released during the conversion.
		return (global::Com.Eltevan.Android.Commons.Models.Channel[]?) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/eltevan/android/commons/models/Channel;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Eltevan.Android.Commons.Models.Channel));
	}

}
