/*
 * Exposes the Java type com/eltevan/android/push/models/DeviceStatus to managed code in two ways:
 * an abstract class marked obsolete that holds its three int status constants, and an internal
 * invoker that wraps a Java object handle as IDeviceStatus. The invoker checks the handle's Java
 * class when it is constructed. It holds a global reference to the object's runtime class until
 * Dispose, and looks up each JNI method ID against that class on the first call. The static n_
 * callbacks run the other way, letting Java call a managed implementation of annotationType,
 * equals, hashCode and toString.
 */
using System;
using System.ComponentModel;
using Android.Runtime;
using Java.Interop;

namespace Com.Eltevan.Android.Push.Models;
/// <java-name>
/// com/eltevan/android/push/models/DeviceStatus
/// </java-name>
[global::Android.Runtime.Register ("com/eltevan/android/push/models/DeviceStatus", DoNotGenerateAcw=true)]
[global::System.Obsolete ("Use the 'Com.Eltevan.Android.Push.Models.IDeviceStatus' type. This class will be removed in a future release.")]
public abstract class DeviceStatus : global::Java.Lang.Object {
	/// <java-name>
	/// STATUS_DEFAULT
	/// </java-name>
	[global::Android.Runtime.Register ("STATUS_DEFAULT")]
	[global::System.Obsolete ("Use 'Com.Eltevan.Android.Push.Models.IDeviceStatus.StatusDefault'. This class will be removed in a future release.")]
	public const int StatusDefault = -1;

	/// <java-name>
	/// STATUS_DISABLE
	/// </java-name>
	[global::Android.Runtime.Register ("STATUS_DISABLE")]
	[global::System.Obsolete ("Use 'Com.Eltevan.Android.Push.Models.IDeviceStatus.StatusDisable'. This class will be removed in a future release.")]
	public const int StatusDisable = 0;

	/// <java-name>
	/// STATUS_ENABLE
	/// </java-name>
	[global::Android.Runtime.Register ("STATUS_ENABLE")]
	[global::System.Obsolete ("Use 'Com.Eltevan.Android.Push.Models.IDeviceStatus.StatusEnable'. This class will be removed in a future release.")]
	public const int StatusEnable = 1;


	/// <summary>
	/// The only constructor is internal, so no type outside this assembly can derive from the
	/// class. Callers just read its constants (-1 default, 0 disable, 1 enable), which are
	/// compile-time values.
	/// </summary>
	internal DeviceStatus () {}
}

/// <summary>
/// Registered under the same Java name as the abstract class, so a raw handle of that Java type can
/// be wrapped by this invoker. DoNotGenerateAcw tells the build not to create a Java callable
/// wrapper, because the Java type already exists.
/// </summary>
[global::Android.Runtime.Register ("com/eltevan/android/push/models/DeviceStatus", DoNotGenerateAcw=true)]
internal class IDeviceStatusInvoker : global::Java.Lang.Object, IDeviceStatus {
	/// <summary>
	/// Global reference to the runtime class of the wrapped object. It is taken in the constructor
	/// and released in Dispose, and every method ID below is resolved against it.
	/// </summary>
	IntPtr class_ref;

	/// <summary>
	/// Returns the managed peer for a Java handle. transfer decides whether the handle's reference
	/// is taken over or left with the caller.
	/// </summary>
	public static IDeviceStatus? GetObject (IntPtr handle, JniHandleOwnership transfer)
	{
		return global::Java.Lang.Object.GetObject<IDeviceStatus> (handle, transfer);
	}

	/// <summary>
	/// Called inside the base-constructor argument, so it runs before the handle is stored. A
	/// handle whose object is not an instance of the DeviceStatus Java class is rejected with an
	/// InvalidCastException naming the object's actual class.
	/// </summary>
	static IntPtr Validate (IntPtr handle)
	{
		if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
			throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
					JNIEnv.GetClassNameFromInstance (handle), "com.eltevan.android.push.models.DeviceStatus"));
		return handle;
	}

	/// <summary>
	/// Deletes the class global reference and then zeroes the field, so a repeated Dispose skips
	/// the delete. The base call then releases the object handle itself.
	/// </summary>
	protected override void Dispose (bool disposing)
	{
		if (this.class_ref != IntPtr.Zero)
			JNIEnv.DeleteGlobalRef (this.class_ref);
		this.class_ref = IntPtr.Zero;
		base.Dispose (disposing);
	}

	/// <summary>
	/// Handle is already validated and set when this body runs. GetObjectClass returns a local
	/// reference, which is promoted to a global one and then deleted, because local references are
	/// only valid during the current native call frame.
	/// </summary>
	public IDeviceStatusInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
	{
		IntPtr local_ref  = JNIEnv.GetObjectClass (Handle);
		this.class_ref    = JNIEnv.NewGlobalRef (local_ref);
		JNIEnv.DeleteLocalRef (local_ref);
	}

	/// <summary>
	/// Created on the first request and reused afterwards. The Register attribute on AnnotationType
	/// names GetAnnotationTypeHandler as the source of this callback for Java.
	/// </summary>
	static Delegate? cb_annotationType;
	static Delegate GetAnnotationTypeHandler ()
	{
		if (cb_annotationType == null)
			cb_annotationType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_AnnotationType);
		return cb_annotationType;
	}

	/// <summary>
	/// Entry point when Java calls annotationType on a managed implementation. The Java this
	/// reference is only borrowed (DoNotTransfer) to find the managed object, and the returned
	/// Class goes back to Java as a new local reference.
	/// </summary>
	static IntPtr n_AnnotationType (IntPtr jnienv, IntPtr native__this)
	{
		global::Com.Eltevan.Android.Push.Models.IDeviceStatus __this = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Push.Models.IDeviceStatus> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return JNIEnv.ToLocalJniHandle (__this.AnnotationType ());
	}

	/// <summary>
	/// Method ID cache, zero until the first call. The ID stays usable while class_ref keeps the
	/// class alive.
	/// </summary>
	IntPtr id_annotationType;
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.eltevan.android.push.models']/interface[@name='DeviceStatus']/method[@name='annotationType' and count(parameter)=0]"
	[global::Android.Runtime.Register ("annotationType", "()Ljava/lang/Class;", "GetAnnotationTypeHandler")]
	public unsafe global::Java.Lang.Class AnnotationType ()
	{
		// Looks the ID up once against class_ref. The Class comes back as a local reference, which
		// the wrapper takes over through TransferLocalRef; the trailing ! asserts that it is
		// non-null.
		if (id_annotationType == IntPtr.Zero)
			id_annotationType = JNIEnv.GetMethodID (class_ref, "annotationType", "()Ljava/lang/Class;");
		return global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (JNIEnv.CallObjectMethod  (Handle, id_annotationType), JniHandleOwnership.TransferLocalRef)!;
	}

	static Delegate? cb_equals_Ljava_lang_Object_;
	static Delegate GetEquals_Ljava_lang_Object_Handler ()
	{
		if (cb_equals_Ljava_lang_Object_ == null)
			cb_equals_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_Equals_Ljava_lang_Object_);
		return cb_equals_Ljava_lang_Object_;
	}

	/// <summary>
	/// Both handles are borrowed, not owned. A null Java argument arrives as a zero handle and is
	/// passed on to the managed Equals as null.
	/// </summary>
	static bool n_Equals_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_obj)
	{
		global::Com.Eltevan.Android.Push.Models.IDeviceStatus __this = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Push.Models.IDeviceStatus> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		global::Java.Lang.Object? obj = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_obj, JniHandleOwnership.DoNotTransfer);
		return __this.Equals (obj);
	}

	static Delegate? cb_hashCode;
#pragma warning disable 0169
	static Delegate GetGetHashCodeHandler ()
	{
		if (cb_hashCode == null)
			cb_hashCode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetHashCode);
		return cb_hashCode;
	}

	/// <summary>
	/// Forwards Java hashCode to the managed GetHashCode; the int crosses JNI unchanged.
	/// </summary>
	static int n_GetHashCode (IntPtr jnienv, IntPtr native__this)
	{
		global::Com.Eltevan.Android.Push.Models.IDeviceStatus __this = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Push.Models.IDeviceStatus> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return __this.GetHashCode ();
	}
#pragma warning restore 0169

	IntPtr id_equals_Ljava_lang_Object_;
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.eltevan.android.push.models']/interface[@name='DeviceStatus']/method[@name='equals' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
	[global::Android.Runtime.Register ("equals", "(Ljava/lang/Object;)Z", "GetEquals_Ljava_lang_Object_Handler")]
	public unsafe bool Equals (global::Java.Lang.Object? obj)
	{
		// Lazy ID lookup as in AnnotationType.
		if (id_equals_Ljava_lang_Object_ == IntPtr.Zero)
			id_equals_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "equals", "(Ljava/lang/Object;)Z");
		JValue* __args = stackalloc JValue [1];
		// A null obj is sent as IntPtr.Zero, which Java receives as null. The one-slot stackalloc
		// array lives only for this call.
		__args [0] = new JValue ((obj == null) ? IntPtr.Zero : obj.Handle);
		return JNIEnv.CallBooleanMethod (Handle, id_equals_Ljava_lang_Object_, __args);
	}

	IntPtr id_hashCode;
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.eltevan.android.push.models']/interface[@name='DeviceStatus']/method[@name='hashCode' and count(parameter)=0]"
	[global::Android.Runtime.Register ("hashCode", "()I", "GetGetHashCodeHandler")]
	public unsafe int GetHashCode ()
	{
		// Same lazy ID lookup; the int result needs no reference handling.
		if (id_hashCode == IntPtr.Zero)
			id_hashCode = JNIEnv.GetMethodID (class_ref, "hashCode", "()I");
		return JNIEnv.CallIntMethod (Handle, id_hashCode);
	}

	static Delegate? cb_toString;
#pragma warning disable 0169
	static Delegate GetToStringHandler ()
	{
		if (cb_toString == null)
			cb_toString = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ToString);
		return cb_toString;
	}

	/// <summary>
	/// NewString creates a local reference to a Java copy of the managed string, and Java takes it
	/// over as the return value.
	/// </summary>
	static IntPtr n_ToString (IntPtr jnienv, IntPtr native__this)
	{
		global::Com.Eltevan.Android.Push.Models.IDeviceStatus __this = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Push.Models.IDeviceStatus> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return JNIEnv.NewString (__this.ToString ());
	}
#pragma warning restore 0169

	IntPtr id_toString;
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.eltevan.android.push.models']/interface[@name='DeviceStatus']/method[@name='toString' and count(parameter)=0]"
	[global::Android.Runtime.Register ("toString", "()Ljava/lang/String;", "GetToStringHandler")]
	public unsafe string? ToString ()
	{
		if (id_toString == IntPtr.Zero)
			id_toString = JNIEnv.GetMethodID (class_ref, "toString", "()Ljava/lang/String;");
		// GetString reads the returned Java string and, through TransferLocalRef, deletes its
		// local reference.
		return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_toString), JniHandleOwnership.TransferLocalRef);
	}

	/// <summary>
	/// Handle of the declared DeviceStatus Java class, taken from _members. Validate uses it for
	/// the instance check, and unlike class_ref it does not depend on any wrapped object.
	/// </summary>
	private static nint java_class_ref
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
		get { return class_ref; }
	}

	[EditorBrowsable (EditorBrowsableState.Never)]
	[System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
	protected override Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	/// <summary>
	/// Member lookup table for the DeviceStatus Java class, bound to the invoker type;
	/// java_class_ref, JniPeerMembers and ThresholdType all read from it.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("com/eltevan/android/push/models/DeviceStatus", typeof (IDeviceStatusInvoker));
}
