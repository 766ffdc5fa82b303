/*
 * Makes a Java class usable from .NET as a managed peer object. The public constructor turns its
 * seven arguments into JNI values, creates the Java object and takes ownership of the returned
 * reference. After that, each property and method calls the Java method with the matching JNI
 * signature through the shared `_members` table, then turns the returned local reference into a
 * managed string, `UploadDataResponse` or `ErrorCode`. The nested `Companion` class wraps the Java
 * companion object in the same way.
 */
using System;

using Android.Runtime;

using Com.Melnodex.Dobbackend.Library.Entities;
using Java.Interop;

using Kotlin.Jvm.Internal;

namespace Com.Melnodex.Dobbackend.Library.Interactors.Operations.Uploadandcheckoperation;

[Register ("com/melnodex/dobbackend/library/interactors/operations/uploadandcheckoperation/UploadAndCheckOperationImp", DoNotGenerateAcw=true)]
public sealed class UploadAndCheckOperationImp : global::Java.Lang.Object, IUploadAndCheckOperation
{
    /// <summary>
    /// Member table for the Java class named by this type string. Every constructor, property and
    /// method call below looks up its Java member through it, so the string must name the Java
    /// class exactly.
    /// </summary>
    static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/dobbackend/library/interactors/operations/uploadandcheckoperation/UploadAndCheckOperationImp", typeof (UploadAndCheckOperationImp));

    /// <summary>
    /// Raw JNI handle of the Java class, read from the same peer type as `_members`.
    /// </summary>
    internal static IntPtr class_ref {
        get => _members.JniPeerType.PeerReference.Handle;
    }

    /// <summary>
    /// Gives the `Java.Lang.Object` base this type's member table instead of the base one.
    /// </summary>
    [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
    public override global::Java.Interop.JniPeerMembers JniPeerMembers {
        get => _members;
    }

    /// <summary>
    /// The Java class handle and the managed type below report this class to the base as the point
    /// where the Java and managed types meet.
    /// </summary>
    [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
    protected override IntPtr ThresholdClass {
        get => _members.JniPeerType.PeerReference.Handle;
    }

    [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
    protected override global::System.Type ThresholdType {
        get => _members.ManagedPeerType;
    }

    /// <summary>
    /// Wraps a Java object that already exists. `transfer` says whether this peer takes over the
    /// given reference or leaves it with the caller.
    /// </summary>
    internal UploadAndCheckOperationImp (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
    {
    }

    /// <summary>
    /// Maps to the Java constructor whose parameter types appear in this signature, in the same
    /// order as the `__args` slots filled below.
    /// </summary>
    [Register (".ctor", "(Lcom/melnodex/dobbackend/library/interactors/operations/uploadandcheckoperation/UploadAndCheckOperation$UploadAndCheckOperationListener;Ljava/lang/String;Ljava/lang/String;Lcom/melnodex/dobbackend/library/entities/DataConexion;Ljava/lang/String;Ljava/lang/String;Ljava/util/ArrayList;)V", "")]
    public unsafe UploadAndCheckOperationImp (IUploadAndCheckOperation.IUploadAndCheckOperationListener listener, string type, string dataInBase64, DataConexion dataConexion, string userId, string tokenAuth, global::System.Collections.Generic.IList<string> identifiers) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
    {
        const string __id = "(Lcom/melnodex/dobbackend/library/interactors/operations/uploadandcheckoperation/UploadAndCheckOperation$UploadAndCheckOperationListener;Ljava/lang/String;Ljava/lang/String;Lcom/melnodex/dobbackend/library/entities/DataConexion;Ljava/lang/String;Ljava/lang/String;Ljava/util/ArrayList;)V";

        // If a handle is already set, a Java object has already been bound to this instance, so a
        // second one is not created.
        if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
            return;

        // Each string becomes a new JNI local reference. These are deleted in the `finally` block
        // once the Java constructor has run.
        IntPtr native_type = JNIEnv.NewString (type);
        IntPtr native_dataInBase64 = JNIEnv.NewString (dataInBase64);
        IntPtr native_userId = JNIEnv.NewString (userId);
        IntPtr native_tokenAuth = JNIEnv.NewString (tokenAuth);
        // Copies `identifiers` into a Java list and passes it as a local reference, which fits the
        // `ArrayList` parameter in the signature.
        IntPtr native_identifiers = global::Android.Runtime.JavaList<string>.ToLocalJniHandle (identifiers);
        try {
            // Seven argument slots on the stack, in signature order. A null `listener` or
            // `dataConexion` is passed as `IntPtr.Zero`, which Java reads as null.
            JniArgumentValue* __args = stackalloc JniArgumentValue [7];
            __args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
            __args [1] = new JniArgumentValue (native_type);
            __args [2] = new JniArgumentValue (native_dataInBase64);
            __args [3] = new JniArgumentValue ((dataConexion == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dataConexion).Handle);
            __args [4] = new JniArgumentValue (native_userId);
            __args [5] = new JniArgumentValue (native_tokenAuth);
            __args [6] = new JniArgumentValue (native_identifiers);
            // `StartCreateInstance` allocates the Java object and `FinishCreateInstance` runs its
            // constructor. `SetHandle` sits between them so the peer already owns the local
            // reference when the constructor runs.
            var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance (__id, this, __args);
        } finally {
            JNIEnv.DeleteLocalRef (native_type);
            JNIEnv.DeleteLocalRef (native_dataInBase64);
            JNIEnv.DeleteLocalRef (native_userId);
            JNIEnv.DeleteLocalRef (native_tokenAuth);
            JNIEnv.DeleteLocalRef (native_identifiers);
            global::System.GC.KeepAlive (listener);
            global::System.GC.KeepAlive (dataConexion);
            global::System.GC.KeepAlive (identifiers);
        }
    }

    public unsafe string? JsonResponse {
        [Register ("getJsonResponse", "()Ljava/lang/String;", "")]
        get {
            const string __id = "getJsonResponse.()Ljava/lang/String;";
            // Dispatches `getJsonResponse` virtually on the Java object. `TransferLocalRef` lets
            // `GetString` release the returned reference after copying it into a managed string.
            var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
            return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }
    }

    public unsafe UploadDataResponse? UploadDataResponse {
        [Register ("getUploadDataResponse", "()Lcom/melnodex/dobbackend/library/entities/UploadDataResponse;", "")]
        get {
            const string __id = "getUploadDataResponse.()Lcom/melnodex/dobbackend/library/entities/UploadDataResponse;";
            // Wraps the returned Java object as a managed `UploadDataResponse`, or null if Java
            // returned null.
            var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
            return global::Java.Lang.Object.GetObject<UploadDataResponse> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }
        [Register ("setUploadDataResponse", "(Lcom/melnodex/dobbackend/library/entities/UploadDataResponse;)V", "")]
        set {
            const string __id = "setUploadDataResponse.(Lcom/melnodex/dobbackend/library/entities/UploadDataResponse;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A null value is sent as `IntPtr.Zero`, so Java receives null.
                __args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                _members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
            } finally {
                // Keeps `value` alive until the call has finished using its handle.
                global::System.GC.KeepAlive (value);
            }
        }
    }

    /// <summary>
    /// Runs `startOperation` on the Java object and wraps the `ErrorCode` it returns. The result is
    /// null when Java returns null.
    /// </summary>
    [Register ("startOperation", "()Lcom/melnodex/dobbackend/library/entities/ErrorCode;", "")]
    public unsafe ErrorCode? StartOperation ()
    {
        const string __id = "startOperation.()Lcom/melnodex/dobbackend/library/entities/ErrorCode;";
        var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
        return global::Java.Lang.Object.GetObject<ErrorCode> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
    }

    /// <summary>
    /// Peer for the Java companion object. It has its own member table, separate from the outer
    /// class.
    /// </summary>
    [Register ("com/melnodex/dobbackend/library/interactors/operations/uploadandcheckoperation/UploadAndCheckOperationImp$Companion", DoNotGenerateAcw=true)]
    public sealed class Companion : global::Java.Lang.Object
    {
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/dobbackend/library/interactors/operations/uploadandcheckoperation/UploadAndCheckOperationImp$Companion", typeof (Companion));

        internal static IntPtr class_ref {
            get => _members.JniPeerType.PeerReference.Handle;
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get => _members;
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            get => _members.JniPeerType.PeerReference.Handle;
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get => _members.ManagedPeerType;
        }

        internal Companion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// Matches the Java constructor that takes a `DefaultConstructorMarker`, the extra
        /// parameter Kotlin adds to synthetic constructors. A null marker is passed as Java null.
        /// </summary>
        [Register (".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
        public unsafe Companion (DefaultConstructorMarker? _constructor_marker) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string __id = "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V";

            // Skips creation when a Java object is already bound, as in the outer constructor.
            if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
                return;

            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((_constructor_marker == null) ? IntPtr.Zero : ((global::Java.Lang.Object) _constructor_marker).Handle);
                // Same create, bind, then run-constructor order as the outer class.
                var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance (__id, this, __args);
            } finally {
                global::System.GC.KeepAlive (_constructor_marker);
            }
        }
    }
}
