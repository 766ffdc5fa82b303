/*
 * Exposes static methods of a Java utility class to C# callers: they read typed values out of
 * org.json objects and format byte data. Each wrapper turns its arguments into JNI references and
 * calls the Java static method through the shared _members cache. It then converts the result back
 * to a managed value. Every wrapper follows the same order: create local references for its
 * arguments, call through _members with a "name.signature" key, and wrap or copy the result while
 * taking over its local reference. A finally block then releases the argument references and keeps
 * managed arguments reachable.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace ES.Ralbemex.Fidotoandroidlibrary.Api.Bean;

/// <summary>
/// Register ties this type to the Java class at this JNI path, and DoNotGenerateAcw marks it as a
/// wrapper around an existing Java class.
/// </summary>
[global::Android.Runtime.RegisterAttribute("es/ralbemex/fidotoandroidlibrary/api/bean/JSONUtilities", DoNotGenerateAcw=true)]
public class JSONUtilities : global::Java.Lang.Object {
    /// <summary>
    /// Returns the JNI class reference that _members resolved for this Java class, hiding the
    /// inherited member of the same name.
    /// </summary>
    internal new static IntPtr class_ref {
        get {
            return _members.JniPeerType.PeerReference.Handle;
        }
    }

    /// <summary>
    /// Hands the base Java.Lang.Object this type's member cache, so inherited instance calls
    /// resolve against this Java class.
    /// </summary>
    [global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
    public override global::Java.Interop.JniPeerMembers JniPeerMembers {
        get {
            return _members;
        }
    }


    /// <summary>
    /// ThresholdClass and ThresholdType report to the runtime which Java class handle and which
    /// managed type this binding stands for.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2057:Unrecognized value passed to the parameter 'typeName'. It's not possible to guarantee the availability of the target type.", Justification = "Library projects can only see the annotations in the main project when an application project uses a feature that uses fields, methods, or types the annotations say are accessed.")]
    [global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
    protected override IntPtr ThresholdClass {
        get {
            return _members.JniPeerType.PeerReference.Handle;
        }
    }

    [global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2093:Remove Overrides and set generic parameter to System.Object", Justification = "We cannot be sure of the presence of the parameter(s) at runtime, so we cannot list them on the overridden method.")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2057:Unrecognized value passed to the parameter 'typeName'. It's not possible to guarantee the availability of the target type.", Justification = "Library projects can only see the annotations in the main project when an application project uses a feature that uses fields, methods, or types the annotations say are accessed.")]
    [global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
    protected override Type ThresholdType {
        get {
            return _members.ManagedPeerType;
        }
    }


    /// <summary>
    /// One cache per class, keyed by the JNI class name. Each call below looks up its method ID
    /// here by a "name.signature" string, which must match the Java method's name and JNI signature
    /// exactly.
    /// </summary>
    static readonly global::Java.Interop.JniPeerMembers _members =
        new XAPeerMembers ("es/ralbemex/fidotoandroidlibrary/api/bean/JSONUtilities", typeof (JSONUtilities));



    /// <summary>
    /// Wraps an existing Java object; transfer says whether this wrapper takes over the given JNI
    /// reference or leaves it with the caller.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2057:Unrecognized value passed to the parameter 'typeName'. It's not possible to guarantee the availability of the target type.", Justification = "Library projects can only see the annotations in the main project when an application project uses a feature that uses fields, methods, or types the annotations say are accessed.")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2111:Method parameter type conflicts with a DynamicallyAccessedMembers annotation value.", Justification = "Java Developer")]
    protected JSONUtilities (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
    {
    }

    /// <summary>
    /// The base constructor is given no handle. If one is already attached when this body runs, as
    /// when the runtime builds a wrapper for a Java-created object, no second Java object is made.
    /// </summary>
    [global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2111:Method parameter type conflicts with a DynamicallyAccessedMembers annotation value.", Justification = "Java Developer")]
    public unsafe JSONUtilities () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
    {
        if (Handle != IntPtr.Zero)
            return;

        // StartCreateInstance creates the Java object for the no-argument constructor, with
        // GetType() so a managed subclass gets matched. SetHandle adopts the returned local
        // reference, and FinishCreateInstance completes construction once this wrapper holds that
        // handle, so the three steps must stay in this order.
        var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
        SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
        _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
    }

    /// <summary>
    /// Copies value into a new Java byte array, calls the static formatBytes, and converts the
    /// returned Java string to a managed string.
    /// </summary>
    [global::Android.Runtime.RegisterAttribute ("formatBytes", "([B)Ljava/lang/String;", "")]
    public static unsafe string FormatBytes (byte[] value)
    {
        // NewArray yields a local reference to a fresh Java array holding a copy of value's bytes.
        IntPtr native_value = global::Android.Runtime.JNIEnv.NewArray (value);
        try {
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (native_value);
            var __rm = _members.StaticMethods.InvokeObjectMethod ("formatBytes.([B)Ljava/lang/String;", __args);
            // GetString takes over the result's local reference and frees it; a null Java string
            // becomes null.
            return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        } finally {
            // Copying back makes any change the Java method made to its argument show in the
            // caller's array. This and the release run only for a non-null value, since a null
            // array has no Java copy.
            if (value != null) {
                global::Android.Runtime.JNIEnv.CopyArray (native_value, value);
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
            }
            // Keeps value reachable until the Java call and the copy-back have finished.
            global::System.GC.KeepAlive (value);
        }
    }

    /// <summary>
    /// ToLocalJniHandle builds a Java list from the managed list and returns a local reference, and
    /// the result is wrapped as an org.json JSONArray. Unlike the array overload, nothing is copied
    /// back into value, and the list reference is deleted in every case.
    /// </summary>
    [global::Android.Runtime.RegisterAttribute ("formatBytes", "(Ljava/util/List;)Lorg/json/JSONArray;", "")]
    public static unsafe global::Org.Json.JSONArray FormatBytes (global::System.Collections.Generic.IList<byte[]> value)
    {
        IntPtr native_value = global::Android.Runtime.JavaList<byte[]>.ToLocalJniHandle (value);
        try {
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (native_value);
            var __rm = _members.StaticMethods.InvokeObjectMethod ("formatBytes.(Ljava/util/List;)Lorg/json/JSONArray;", __args);
            return global::Java.Lang.Object.GetObject<global::Org.Json.JSONArray> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        } finally {
            global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
            global::System.GC.KeepAlive (value);
        }
    }

    /// <summary>
    /// Converts property to a Java string and passes jo's handle, or a null reference when jo is
    /// null, to the static parse. The result is wrapped as a plain Java.Lang.Object, so the caller
    /// must inspect or cast its runtime type.
    /// </summary>
    [global::Android.Runtime.RegisterAttribute ("parse", "(Lorg/json/JSONObject;Ljava/lang/String;)Ljava/lang/Object;", "")]
    public static unsafe global::Java.Lang.Object Parse (global::Org.Json.JSONObject jo, string property)
    {
        IntPtr native_property = global::Android.Runtime.JNIEnv.NewString (property);
        try {
            JniArgumentValue* __args = stackalloc JniArgumentValue [2];
            // jo is passed as its existing handle without a new reference, so the finally block
            // only keeps jo alive and deletes nothing for it.
            __args [0] = new JniArgumentValue (jo == null ? IntPtr.Zero : ((global::Java.Lang.Object) jo).Handle);
            __args [1] = new JniArgumentValue (native_property);
            var __rm = _members.StaticMethods.InvokeObjectMethod ("parse.(Lorg/json/JSONObject;Ljava/lang/String;)Ljava/lang/Object;", __args);
            return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        } finally {
            // Only the string created above is owned here; deleting it in finally releases it even
            // when the Java call throws.
            global::Android.Runtime.JNIEnv.DeleteLocalRef (native_property);
            // Keeps jo from being collected, and its Java reference from being released, while
            // Java may still use the raw handle taken above.
            global::System.GC.KeepAlive (jo);
        }
    }

    /// <summary>
    /// Returns a boxed java.lang.Boolean wrapper, so a null result from Java comes back as null
    /// instead of being forced to true or false.
    /// </summary>
    [global::Android.Runtime.RegisterAttribute ("parseBoolean", "(Lorg/json/JSONObject;Ljava/lang/String;)Ljava/lang/Boolean;", "")]
    public static unsafe global::Java.Lang.Boolean ParseBoolean (global::Org.Json.JSONObject jo, string property)
    {
        IntPtr native_property = global::Android.Runtime.JNIEnv.NewString (property);
        try {
            JniArgumentValue* __args = stackalloc JniArgumentValue [2];
            __args [0] = new JniArgumentValue (jo == null ? IntPtr.Zero : ((global::Java.Lang.Object) jo).Handle);
            __args [1] = new JniArgumentValue (native_property);
            var __rm = _members.StaticMethods.InvokeObjectMethod ("parseBoolean.(Lorg/json/JSONObject;Ljava/lang/String;)Ljava/lang/Boolean;", __args);
            return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        } finally {
            global::Android.Runtime.JNIEnv.DeleteLocalRef (native_property);
            global::System.GC.KeepAlive (jo);
        }
    }

    /// <summary>
    /// defaultValueIfNull crosses JNI as a primitive boolean and the result returns as a plain
    /// bool, so no result reference needs wrapping or release.
    /// </summary>
    [global::Android.Runtime.RegisterAttribute ("parseBoolean", "(Lorg/json/JSONObject;Ljava/lang/String;Z)Z", "")]
    public static unsafe bool ParseBoolean (global::Org.Json.JSONObject jo, string property, bool defaultValueIfNull)
    {
        IntPtr native_property = global::Android.Runtime.JNIEnv.NewString (property);
        try {
            JniArgumentValue* __args = stackalloc JniArgumentValue [3];
            __args [0] = new JniArgumentValue (jo == null ? IntPtr.Zero : ((global::Java.Lang.Object) jo).Handle);
            __args [1] = new JniArgumentValue (native_property);
            __args [2] = new JniArgumentValue (defaultValueIfNull);
            return _members.StaticMethods.InvokeBooleanMethod ("parseBoolean.(Lorg/json/JSONObject;Ljava/lang/String;Z)Z", __args);
        } finally {
            global::Android.Runtime.JNIEnv.DeleteLocalRef (native_property);
            global::System.GC.KeepAlive (jo);
        }
    }

    [global::Android.Runtime.RegisterAttribute ("parseBytes", "(Lorg/json/JSONObject;Ljava/lang/String;)[B", "")]
    public static unsafe byte[] ParseBytes (global::Org.Json.JSONObject jo, string property)
    {
        IntPtr native_property = global::Android.Runtime.JNIEnv.NewString (property);
        try {
            JniArgumentValue* __args = stackalloc JniArgumentValue [2];
            __args [0] = new JniArgumentValue (jo == null ? IntPtr.Zero : ((global::Java.Lang.Object) jo).Handle);
            __args [1] = new JniArgumentValue (native_property);
            var __rm = _members.StaticMethods.InvokeObjectMethod ("parseBytes.(Lorg/json/JSONObject;Ljava/lang/String;)[B", __args);
            // GetArray copies the returned Java byte[] into a new managed byte array and frees its
            // local reference; the managed copy is independent of the Java array.
            return (byte[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
        } finally {
            global::Android.Runtime.JNIEnv.DeleteLocalRef (native_property);
            global::System.GC.KeepAlive (jo);
        }
    }

    /// <summary>
    /// The Java int comes back directly from InvokeInt32Method, so there is no result reference to
    /// release.
    /// </summary>
    [global::Android.Runtime.RegisterAttribute ("parseInt", "(Lorg/json/JSONObject;Ljava/lang/String;)I", "")]
    public static unsafe int ParseInt (global::Org.Json.JSONObject jo, string property)
    {
        IntPtr native_property = global::Android.Runtime.JNIEnv.NewString (property);
        try {
            JniArgumentValue* __args = stackalloc JniArgumentValue [2];
            __args [0] = new JniArgumentValue (jo == null ? IntPtr.Zero : ((global::Java.Lang.Object) jo).Handle);
            __args [1] = new JniArgumentValue (native_property);
            return _members.StaticMethods.InvokeInt32Method ("parseInt.(Lorg/json/JSONObject;Ljava/lang/String;)I", __args);
        } finally {
            global::Android.Runtime.JNIEnv.DeleteLocalRef (native_property);
            global::System.GC.KeepAlive (jo);
        }
    }

    /// <summary>
    /// Wraps the returned reference as an org.json JSONArray, taking over its local reference.
    /// </summary>
    [global::Android.Runtime.RegisterAttribute ("parseJSONArray", "(Lorg/json/JSONObject;Ljava/lang/String;)Lorg/json/JSONArray;", "")]
    public static unsafe global::Org.Json.JSONArray ParseJSONArray (global::Org.Json.JSONObject jo, string property)
    {
        IntPtr native_property = global::Android.Runtime.JNIEnv.NewString (property);
        try {
            JniArgumentValue* __args = stackalloc JniArgumentValue [2];
            __args [0] = new JniArgumentValue (jo == null ? IntPtr.Zero : ((global::Java.Lang.Object) jo).Handle);
            __args [1] = new JniArgumentValue (native_property);
            var __rm = _members.StaticMethods.InvokeObjectMethod ("parseJSONArray.(Lorg/json/JSONObject;Ljava/lang/String;)Lorg/json/JSONArray;", __args);
            return global::Java.Lang.Object.GetObject<global::Org.Json.JSONArray> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        } finally {
            global::Android.Runtime.JNIEnv.DeleteLocalRef (native_property);
            global::System.GC.KeepAlive (jo);
        }
    }

    /// <summary>
    /// Wraps the returned reference as an org.json JSONObject, taking over its local reference.
    /// </summary>
    [global::Android.Runtime.RegisterAttribute ("parseJSONObject", "(Lorg/json/JSONObject;Ljava/lang/String;)Lorg/json/JSONObject;", "")]
    public static unsafe global::Org.Json.JSONObject ParseJSONObject (global::Org.Json.JSONObject jo, string property)
    {
        IntPtr native_property = global::Android.Runtime.JNIEnv.NewString (property);
        try {
            JniArgumentValue* __args = stackalloc JniArgumentValue [2];
            __args [0] = new JniArgumentValue (jo == null ? IntPtr.Zero : ((global::Java.Lang.Object) jo).Handle);
            __args [1] = new JniArgumentValue (native_property);
            var __rm = _members.StaticMethods.InvokeObjectMethod ("parseJSONObject.(Lorg/json/JSONObject;Ljava/lang/String;)Lorg/json/JSONObject;", __args);
            return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        } finally {
            global::Android.Runtime.JNIEnv.DeleteLocalRef (native_property);
            global::System.GC.KeepAlive (jo);
        }
    }

    /// <summary>
    /// GetString takes over and frees the returned local reference, mapping a null Java string to
    /// null.
    /// </summary>
    [global::Android.Runtime.RegisterAttribute ("parseString", "(Lorg/json/JSONObject;Ljava/lang/String;)Ljava/lang/String;", "")]
    public static unsafe string ParseString (global::Org.Json.JSONObject jo, string property)
    {
        IntPtr native_property = global::Android.Runtime.JNIEnv.NewString (property);
        try {
            JniArgumentValue* __args = stackalloc JniArgumentValue [2];
            __args [0] = new JniArgumentValue (jo == null ? IntPtr.Zero : ((global::Java.Lang.Object) jo).Handle);
            __args [1] = new JniArgumentValue (native_property);
            var __rm = _members.StaticMethods.InvokeObjectMethod ("parseString.(Lorg/json/JSONObject;Ljava/lang/String;)Ljava/lang/String;", __args);
            return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        } finally {
            global::Android.Runtime.JNIEnv.DeleteLocalRef (native_property);
            global::System.GC.KeepAlive (jo);
        }
    }

}
