/*
 * Exposes a Java class to managed code: it can be constructed and its no-argument void methods
 * called by name. Every method follows one path. It looks up a method ID by name and `()V`
 * signature in the static `_members` table, then invokes it non-virtually on this instance's
 * handle. No arguments are passed and nothing comes back, so all state lives in the Java object.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Com.Melnodex.Dobbackend;
using Java.Interop;

namespace Com.Melnodex.Dobbackend;

/// <summary>
/// With `DoNotGenerateAcw = true`, this type binds to the existing Java class of that registered
/// name and no Java wrapper is produced for it.
/// </summary>
[Register("com/melnodex/dobbackend/ModuleUnitTest", DoNotGenerateAcw = true)]
public sealed class ModuleUnitTest : Java.Lang.Object {
    [DebuggerBrowsable (DebuggerBrowsableState.Never)]
    [EditorBrowsable (EditorBrowsableState.Never)]
    public override Java.Interop.JniPeerMembers? JniPeerMembers => _members;

    internal static new nint class_ref => _members.JniPeerType.PeerReference.Handle;

    [DebuggerBrowsable (DebuggerBrowsableState.Never)]
    [EditorBrowsable (EditorBrowsableState.Never)]
    protected override nint ThresholdClass => _members.JniPeerType.PeerReference.Handle;

    [DebuggerBrowsable (DebuggerBrowsableState.Never)]
    [EditorBrowsable (EditorBrowsableState.Never)]
    protected override Type ThresholdType => _members.ManagedPeerType;

    internal ModuleUnitTest(nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {
    }

    [Register (".ctor", "()V", "")]
    public unsafe ModuleUnitTest () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
    {
        // When the Java side has already created the object and is only activating this peer, the
        // handle is already set, so construction stops here.
        if (Handle != IntPtr.Zero)
            return;

        // The handle must be assigned before `FinishCreateInstance` runs the Java constructor,
        // because that step invokes it on `this`.
        var __id = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
        SetHandle (__id.Handle, JniHandleOwnership.TransferLocalRef);
        _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
    }

    /// <summary>
    /// Shared by all instances; the method IDs it resolves are cached under keys such as
    /// "init.()V".
    /// </summary>
    static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/dobbackend/ModuleUnitTest", typeof (ModuleUnitTest));

    [Register ("init", "()V", "")]
    public unsafe void Init ()
    {
        const string __id = "init.()V";
        _members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, null);
    }

    /// <summary>
    /// Like the other methods here, this only forwards the call; a failure on the Java side comes
    /// back through the JNI call rather than being handled in this method.
    /// </summary>
    [Register ("newDeviceOperation", "()V", "")]
    public unsafe void NewDeviceOperation ()
    {
        const string __id = "newDeviceOperation.()V";
        _members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, null);
    }

    [Register ("newTransaction", "()V", "")]
    public unsafe void NewTransaction ()
    {
        const string __id = "newTransaction.()V";
        _members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, null);
    }

    [Register ("resultsOperation", "()V", "")]
    public unsafe void ResultsOperation ()
    {
        const string __id = "resultsOperation.()V";
        _members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, null);
    }

    [Register ("uploadAndCheckOperation", "()V", "")]
    public unsafe void UploadAndCheckOperation ()
    {
        const string __id = "uploadAndCheckOperation.()V";
        _members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, null);
    }

    [Register ("uploadDataOperation", "()V", "")]
    public unsafe void UploadDataOperation ()
    {
        const string __id = "uploadDataOperation.()V";
        _members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, null);
    }
}
