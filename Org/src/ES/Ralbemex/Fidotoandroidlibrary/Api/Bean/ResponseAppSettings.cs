/*
 * Wraps a Java settings bean, derived from ErrorFido, that carries one int,
 * MaxDevicesNumberByUser. Managed reads and writes call the Java getter and setter through this
 * class's own _members cache. Cached delegates around the static n_ callbacks let Java calls to
 * those methods reach the managed property, so an override in a managed subclass is honoured from
 * Java as well.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace ES.Ralbemex.Fidotoandroidlibrary.Api.Bean;

/// <summary>
/// Bound to the Java class at this JNI path, with ErrorFido as its managed base wrapper.
/// </summary>
[global::Android.Runtime.RegisterAttribute("es/ralbemex/fidotoandroidlibrary/api/bean/ResponseAppSettings", DoNotGenerateAcw=true)]
public class ResponseAppSettings : global::ES.Ralbemex.Fidotoandroidlibrary.Api.Bean.ErrorFido {
    /// <summary>
    /// Hides the inherited class_ref so this type reports its own Java class reference.
    /// </summary>
    internal new static IntPtr class_ref {
        get {
            return _members.JniPeerType.PeerReference.Handle;
        }
    }

    /// <summary>
    /// Supplies this type's member cache, so calls made through the base classes resolve against
    /// this Java class.
    /// </summary>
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
    /// A cache separate from the base wrapper's, keyed by this class's JNI name.
    /// </summary>
    static readonly global::Java.Interop.JniPeerMembers _members =
        new XAPeerMembers ("es/ralbemex/fidotoandroidlibrary/api/bean/ResponseAppSettings", typeof (ResponseAppSettings));



    /// <summary>
    /// Wraps an existing Java object, handing the reference and the ownership choice to the base
    /// wrapper's constructor.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2057:Unrecognized value passed to the parameter 'typeName'. It's not possible to guarantee the availability of the target type.", Justification = "Library projects can only see the annotations in the main project when an application project uses a feature that uses fields, methods, or types the annotations say are accessed.")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2111:Method parameter type conflicts with a DynamicallyAccessedMembers annotation value.", Justification = "Java Developer")]
    protected ResponseAppSettings (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
    {
    }

    /// <summary>
    /// The base constructor is given no handle; if one is attached by the time this body runs, no
    /// second Java object is created.
    /// </summary>
    [global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2111:Method parameter type conflicts with a DynamicallyAccessedMembers annotation value.", Justification = "Java Developer")]
    public unsafe ResponseAppSettings () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
    {
        if (Handle != IntPtr.Zero)
            return;

        // Creates the Java object through its no-argument constructor and adopts the local
        // reference before construction is finished.
        var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
        SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
        _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
    }

    /// <summary>
    /// Delegate for the getMaxDevicesNumberByUser callback, built on the first request from the
    /// runtime and reused after that.
    /// </summary>
    static Delegate? cb_getMaxDevicesNumberByUser;
#pragma warning disable 0169
    static Delegate GetGetMaxDevicesNumberByUserHandler ()
    {
        if (cb_getMaxDevicesNumberByUser == null)
            cb_getMaxDevicesNumberByUser = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetMaxDevicesNumberByUser);
        return cb_getMaxDevicesNumberByUser;
    }

    /// <summary>
    /// Called from Java. It finds the managed wrapper without taking over its reference and returns
    /// the virtual property, so a managed override supplies the value Java sees.
    /// </summary>
    private static int n_GetMaxDevicesNumberByUser (IntPtr jnienv, IntPtr native__this)
    {
        var __this = global::Java.Lang.Object.GetObject<ES.Ralbemex.Fidotoandroidlibrary.Api.Bean.ResponseAppSettings> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
        return __this.MaxDevicesNumberByUser;
    }
#pragma warning restore 0169

    static Delegate? cb_setMaxDevicesNumberByUser_I;
#pragma warning disable 0169
    static Delegate GetSetMaxDevicesNumberByUser_IHandler ()
    {
        if (cb_setMaxDevicesNumberByUser_I == null)
            cb_setMaxDevicesNumberByUser_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetMaxDevicesNumberByUser_I);
        return cb_setMaxDevicesNumberByUser_I;
    }

    /// <summary>
    /// Called from Java's setter with a raw int, which it assigns through the virtual property on
    /// the managed wrapper.
    /// </summary>
    private static void n_SetMaxDevicesNumberByUser_I (IntPtr jnienv, IntPtr native__this, int maxDevicesNumberByUser)
    {
        var __this = global::Java.Lang.Object.GetObject<ES.Ralbemex.Fidotoandroidlibrary.Api.Bean.ResponseAppSettings> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
        __this.MaxDevicesNumberByUser = maxDevicesNumberByUser;
    }
#pragma warning restore 0169

    /// <summary>
    /// Both accessors call the Java methods virtually on this object. Ints cross JNI as plain
    /// values, so no references are created or released and the setter needs no try/finally.
    /// </summary>
    public virtual unsafe int MaxDevicesNumberByUser {
        [Register ("getMaxDevicesNumberByUser", "()I", "GetGetMaxDevicesNumberByUserHandler")]
        get {
            return _members.InstanceMethods.InvokeVirtualInt32Method ("getMaxDevicesNumberByUser.()I", this, null);
        }

        [Register ("setMaxDevicesNumberByUser", "(I)V", "GetSetMaxDevicesNumberByUser_IHandler")]
        set {
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (value);
            _members.InstanceMethods.InvokeVirtualVoidMethod ("setMaxDevicesNumberByUser.(I)V", this, __args);
        }
    }

}
