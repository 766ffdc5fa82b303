/*
 * Wraps a Java bean holding one string, Data, which the static FromJSON overloads build from JSON
 * text or from an org.json object. Managed reads and writes of Data call the Java getter and
 * setter through the _members cache. The static n_ callbacks and their cached delegates let Java
 * calls to getData and setData reach the managed property, so a managed subclass that overrides
 * Data is used from both sides.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace ES.Ralbemex.Fidotoandroidlibrary.Api.Bean;

/// <summary>
/// Maps this type to the Java class at this JNI path and marks it as a wrapper of an existing Java
/// class.
/// </summary>
[global::Android.Runtime.RegisterAttribute("es/ralbemex/fidotoandroidlibrary/api/bean/JWT", DoNotGenerateAcw=true)]
public class JWT : global::Java.Lang.Object {
    internal new static IntPtr class_ref {
        get {
            return _members.JniPeerType.PeerReference.Handle;
        }
    }

    [global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
    public override global::Java.Interop.JniPeerMembers JniPeerMembers {
        get {
            return _members;
        }
    }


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
    /// Cache of this class's JNI method IDs, looked up by the "name.signature" strings used below.
    /// </summary>
    static readonly global::Java.Interop.JniPeerMembers _members =
        new XAPeerMembers ("es/ralbemex/fidotoandroidlibrary/api/bean/JWT", typeof (JWT));



    [global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2057:Unrecognized value passed to the parameter 'typeName'. It's not possible to guarantee the availability of the target type.", Justification = "Library projects can only see the annotations in the main project when an application project uses a feature that uses fields, methods, or types the annotations say are accessed.")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2111:Method parameter type conflicts with a DynamicallyAccessedMembers annotation value.", Justification = "Java Developer")]
    protected JWT (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
    {
    }

    /// <summary>
    /// Returns early when the runtime has already attached a Java object. Otherwise it creates one
    /// through the Java no-argument constructor, adopting its local reference between the start and
    /// finish steps.
    /// </summary>
    [global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2111:Method parameter type conflicts with a DynamicallyAccessedMembers annotation value.", Justification = "Java Developer")]
    public unsafe JWT () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
    {
        if (Handle != IntPtr.Zero)
            return;

        var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
        SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
        _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
    }

    /// <summary>
    /// Delegate for the getData callback, built on first request and reused after that.
    /// </summary>
    static Delegate? cb_getData;
#pragma warning disable 0169
    /// <summary>
    /// The Register attribute on the Data getter names this method, which hands the runtime a
    /// delegate around n_GetData; the null check reuses the delegate after the first call.
    /// </summary>
    static Delegate GetGetDataHandler ()
    {
        if (cb_getData == null)
            cb_getData = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetData);
        return cb_getData;
    }

    /// <summary>
    /// Runs when Java calls getData. It finds the managed wrapper without taking over the Java
    /// reference, reads the virtual Data property, and returns a new local Java string for Java to
    /// consume.
    /// </summary>
    private static IntPtr n_GetData (IntPtr jnienv, IntPtr native__this)
    {
        var __this = global::Java.Lang.Object.GetObject<ES.Ralbemex.Fidotoandroidlibrary.Api.Bean.JWT> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
        return JNIEnv.NewString (__this.Data);
    }
#pragma warning restore 0169

    static Delegate? cb_setData_Ljava_lang_String_;
#pragma warning disable 0169
    static Delegate GetSetData_Ljava_lang_String_Handler ()
    {
        if (cb_setData_Ljava_lang_String_ == null)
            cb_setData_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetData_Ljava_lang_String_);
        return cb_setData_Ljava_lang_String_;
    }

    /// <summary>
    /// Runs when Java calls setData. It converts the incoming Java string without freeing it, since
    /// the caller owns that reference, and assigns the result to Data.
    /// </summary>
    private static void n_SetData_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_data)
    {
        var __this = global::Java.Lang.Object.GetObject<ES.Ralbemex.Fidotoandroidlibrary.Api.Bean.JWT> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
        var data = JNIEnv.GetString (native_data, JniHandleOwnership.DoNotTransfer)!;
        __this.Data = data;
    }
#pragma warning restore 0169

    /// <summary>
    /// The getter invokes getData virtually on the Java object, and GetString frees the returned
    /// local reference; a null Java string yields null.
    /// </summary>
    public virtual unsafe string? Data {
        [Register ("getData", "()Ljava/lang/String;", "GetGetDataHandler")]
        get {
            return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getData.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }

        // NewString gives a local Java string, or a zero handle for a null value, and the finally
        // block deletes it after setData returns or throws.
        [Register ("setData", "(Ljava/lang/String;)V", "GetSetData_Ljava_lang_String_Handler")]
        set {
            IntPtr native_value = JNIEnv.NewString (value);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_value);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("setData.(Ljava/lang/String;)V", this, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_value);
            }
        }
    }

    /// <summary>
    /// Passes body as a Java string to the static fromJSON and wraps the returned object as a JWT,
    /// or null when Java returns no object; the string reference is freed in finally.
    /// </summary>
    [global::Android.Runtime.RegisterAttribute ("fromJSON", "(Ljava/lang/String;)Les/ralbemex/fidotoandroidlibrary/api/bean/JWT;", "")]
    public static unsafe global::ES.Ralbemex.Fidotoandroidlibrary.Api.Bean.JWT? FromJSON (string body)
    {
        IntPtr native_body = global::Android.Runtime.JNIEnv.NewString (body);
        try {
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (native_body);
            var __rm = _members.StaticMethods.InvokeObjectMethod ("fromJSON.(Ljava/lang/String;)Les/ralbemex/fidotoandroidlibrary/api/bean/JWT;", __args);
            return global::Java.Lang.Object.GetObject<ES.Ralbemex.Fidotoandroidlibrary.Api.Bean.JWT> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        } finally {
            global::Android.Runtime.JNIEnv.DeleteLocalRef (native_body);
        }
    }

    /// <summary>
    /// Passes the object's existing handle, or a null reference for a null jsonObject, and keeps
    /// jsonObject alive until the call ends; no reference is created here, so none is deleted.
    /// </summary>
    [global::Android.Runtime.RegisterAttribute ("fromJSON", "(Lorg/json/JSONObject;)Les/ralbemex/fidotoandroidlibrary/api/bean/JWT;", "")]
    public static unsafe global::ES.Ralbemex.Fidotoandroidlibrary.Api.Bean.JWT? FromJSON (global::Org.Json.JSONObject? jsonObject)
    {
        try {
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (jsonObject == null ? IntPtr.Zero : ((global::Java.Lang.Object) jsonObject).Handle);
            var __rm = _members.StaticMethods.InvokeObjectMethod ("fromJSON.(Lorg/json/JSONObject;)Les/ralbemex/fidotoandroidlibrary/api/bean/JWT;", __args);
            return global::Java.Lang.Object.GetObject<ES.Ralbemex.Fidotoandroidlibrary.Api.Bean.JWT> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        } finally {
            global::System.GC.KeepAlive (jsonObject);
        }
    }
}
