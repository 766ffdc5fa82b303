/*
 * Wraps an existing Java class so managed code can create it and read or write its state through
 * JNI. Each property accessor and method looks up a Java method by its name plus JNI signature in
 * the shared `_members` table, then invokes it non-virtually on this instance's handle. Values
 * cross the boundary in one of three ways: object arguments as raw handles, strings as temporary
 * local references that are freed after the call, and `bool` passed directly. Getters take
 * ownership of the returned local reference and wrap it as a managed peer.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Com.Melnodex.Dobbackend.Library.Entities;
using Java.Interop;
using Java.Util.Concurrent;

namespace Com.Melnodex.Dobbackend;

/// <summary>
/// `DoNotGenerateAcw = true` means no Java callable wrapper is produced for this type, so it binds
/// to the already existing Java class registered under this name.
/// </summary>
[Register("com/melnodex/dobbackend/InstrumentedTestModule", DoNotGenerateAcw = true)]
public sealed class InstrumentedTestModule : Java.Lang.Object {
    [DebuggerBrowsable (DebuggerBrowsableState.Never)]
    [EditorBrowsable (EditorBrowsableState.Never)]
    public override Java.Interop.JniPeerMembers? JniPeerMembers => _members;

    /// <summary>
    /// The handle of the Java class object, resolved once through `_members` and shared by every
    /// instance.
    /// </summary>
    internal static new nint class_ref => _members.JniPeerType.PeerReference.Handle;

    /// <summary>
    /// Together with `ThresholdType`, this tells the `Java.Lang.Object` base which Java class and
    /// managed type this binding layer corresponds to.
    /// </summary>
    [DebuggerBrowsable (DebuggerBrowsableState.Never)]
    [EditorBrowsable (EditorBrowsableState.Never)]
    protected override nint ThresholdClass => _members.JniPeerType.PeerReference.Handle;

    [DebuggerBrowsable (DebuggerBrowsableState.Never)]
    [EditorBrowsable (EditorBrowsableState.Never)]
    protected override Type ThresholdType => _members.ManagedPeerType;

    /// <summary>
    /// Wraps a Java reference that already exists; `transfer` decides whether this wrapper takes
    /// over and later releases that reference or leaves it with the caller.
    /// </summary>
    internal InstrumentedTestModule(nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {
    }

    [Register (".ctor", "()V", "")]
    public unsafe InstrumentedTestModule () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
    {
        // A non-zero handle here means the Java side already created the object and is activating
        // this managed peer, so a second Java instance must not be built.
        if (Handle != IntPtr.Zero)
            return;

        // Order matters: the Java object is allocated first, its local reference is handed to this
        // wrapper, and only then does `FinishCreateInstance` run the Java `()V` constructor
        // against that handle.
        var __id = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
        SetHandle (__id.Handle, JniHandleOwnership.TransferLocalRef);
        _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
    }

    /// <summary>
    /// Caches method IDs keyed by strings such as
    /// "getLatch.()Ljava/util/concurrent/CountDownLatch;". A key whose descriptor does not match
    /// the Java class exactly fails when that member is first called.
    /// </summary>
    static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/dobbackend/InstrumentedTestModule", typeof (InstrumentedTestModule));

    public unsafe Java.Util.Concurrent.CountDownLatch Latch {
        [Register ("getLatch", "()Ljava/util/concurrent/CountDownLatch;", "")]
        get {
            const string __id = "getLatch.()Ljava/util/concurrent/CountDownLatch;";
            // `TransferLocalRef` lets the returned wrapper take over the local reference the call
            // produced, so no separate delete is needed.
            return global::Java.Lang.Object.GetObject<global::Java.Util.Concurrent.CountDownLatch> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
        }
        [Register ("setLatch", "(Ljava/util/concurrent/CountDownLatch;)V", "")]
        set {
            const string __id = "setLatch.(Ljava/util/concurrent/CountDownLatch;)V";
            try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null `value` is sent as a zero handle, which Java receives as `null`.
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the managed argument reachable until the Java call has returned, so its
				// handle cannot be released while the call is still using it.
				GC.KeepAlive (value);
			}
        }
    }

    public unsafe Com.Melnodex.Dobbackend.Library.Entities.NewTransactionRequest NewTransactionRequest {
        [Register ("getNewTransactionRequest", "()Lcom/melnodex/dobbackend/library/entities/NewTransactionRequest;", "")]
        get {
            const string __id = "getNewTransactionRequest.()Lcom/melnodex/dobbackend/library/entities/NewTransactionRequest;";
            return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.Library.Entities.NewTransactionRequest> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
        }
        [Register ("setNewTransactionRequest", "(Lcom/melnodex/dobbackend/library/entities/NewTransactionRequest;)V", "")]
        set {
            const string __id = "setNewTransactionRequest.(Lcom/melnodex/dobbackend/library/entities/NewTransactionRequest;)V";
            try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (value);
			}
        }
    }

    /// <summary>
    /// Unlike `TieneQueFuncionar`, this is a boxed `java.lang.Boolean` object reference. Its setter
    /// therefore follows the object pattern, including the null-to-zero-handle case.
    /// </summary>
    public unsafe Java.Lang.Boolean Resultado {
        [Register ("getResultado", "()Ljava/lang/Boolean;", "")]
        get {
            const string __id = "getResultado.()Ljava/lang/Boolean;";
            return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
        }
        [Register ("setResultado", "(Ljava/lang/Boolean;)V", "")]
        set {
            const string __id = "setResultado.(Ljava/lang/Boolean;)V";
            try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (value);
			}
        }
    }

    public unsafe bool TieneQueFuncionar {
        [Register ("getTieneQueFuncionar", "()Z", "")]
        get {
            const string __id = "getTieneQueFuncionar.()Z";
            // The `Z` descriptor maps a Java primitive boolean straight to a C# `bool`, so no
            // object wrapping is involved.
            return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
        }
        [Register ("setTieneQueFuncionar", "(Z)V", "")]
        set {
            const string __id = "setTieneQueFuncionar.(Z)V";
            // Only a primitive is passed, so there is no handle to keep alive and no reference to
            // free.
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (value);
            _members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
        }
    }

    public unsafe string TokenAuth {
        [Register ("getTokenAuth", "()Ljava/lang/String;", "")]
        get {
            const string __id = "getTokenAuth.()Ljava/lang/String;";
            // `GetString` copies the Java string into a managed `string` and, because of
            // `TransferLocalRef`, also releases the local reference.
            return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }
        [Register ("setTokenAuth", "(Ljava/lang/String;)V", "")]
        set {
            const string __id = "setTokenAuth.(Ljava/lang/String;)V";
            // `NewString` creates a Java string as a local reference that this setter owns.
            IntPtr native_value = JNIEnv.NewString (value);
            try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				// Deleting the local reference in `finally` frees it even if the Java call throws,
				// so repeated setter calls on one thread do not fill its local reference table.
				JNIEnv.DeleteLocalRef (native_value);
			}
        }
    }

    public unsafe string TokenDob {
        [Register ("getTokenDob", "()Ljava/lang/String;", "")]
        get {
            const string __id = "getTokenDob.()Ljava/lang/String;";
            return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }
        [Register ("setTokenDob", "(Ljava/lang/String;)V", "")]
        set {
            const string __id = "setTokenDob.(Ljava/lang/String;)V";
            IntPtr native_value = JNIEnv.NewString (value);
            try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_value);
			}
        }
    }

    public unsafe string UserID {
        [Register ("getUserID", "()Ljava/lang/String;", "")]
        get {
            const string __id = "getUserID.()Ljava/lang/String;";
            return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }
        [Register ("setUserID", "(Ljava/lang/String;)V", "")]
        set {
            const string __id = "setUserID.(Ljava/lang/String;)V";
            IntPtr native_value = JNIEnv.NewString (value);
            try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_value);
			}
        }
    }

    /// <summary>
    /// Calls the Java `completeTest` method with no arguments; any effect, such as on the latch,
    /// happens entirely on the Java side.
    /// </summary>
    [Register ("completeTest", "()V", "")]
    public unsafe void CompleteTest ()
    {
        const string __id = "completeTest.()V";
        _members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, null);
    }

    /// <summary>
    /// Calls the Java `init` method; this wrapper does not check that it runs before the other
    /// members.
    /// </summary>
    [Register ("init", "()V", "")]
    public unsafe void Init ()
    {
        const string __id = "init.()V";
        _members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, null);
    }
}
