/*
 * Exposes the Java class org/jmrtd/lds/LDS to .NET by forwarding each member to a Java peer object
 * through JNI, and lets Java reach overrides in managed subclasses. Each Java method appears
 * twice. One is a public virtual member that invokes the method found by its name-and-descriptor
 * string and converts the result to a managed type. The other is a static n_ callback that Java
 * enters; it finds the managed wrapper and calls that same virtual member. Register attributes
 * link each member to its Java name, its descriptor and the static getter that caches its callback
 * delegate. All calls share the static _members table and need a peer handle set by a constructor.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;
using Java.IO;
using System.IO;

namespace Org.Jmrtd.Lds {
    /// <summary>
    /// Maps this type onto the existing Java class, so no separate Java callable wrapper is created
    /// for LDS itself. The class path must be the same one given to _members below, or lookups
    /// would target a different class.
    /// </summary>
    [global::Android.Runtime.Register ("org/jmrtd/lds/LDS", DoNotGenerateAcw=true)]
    public class LDS : global::Java.Lang.Object {
        /// <summary>
        /// Shared member table for org/jmrtd/lds/LDS that resolves method IDs from the
        /// "name.descriptor" strings used below. It is static, so every instance and every callback
        /// uses the same lookups.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("org/jmrtd/lds/LDS", typeof (LDS));

        /// <summary>
        /// Raw JNI class handle taken from the shared member table, for code in this assembly that
        /// needs the jclass itself rather than an instance.
        /// </summary>
        internal static IntPtr class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps a Java object that already exists, such as one handed back from a Java call. No
        /// Java constructor runs, and transfer decides whether this wrapper takes over the given
        /// reference or leaves it with the caller.
        /// </summary>
        protected LDS (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        [Register (".ctor", "()V", "")]
        public unsafe LDS () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string __id = "()V";

            // A handle already attached means a Java object backs this wrapper; returning here
            // keeps the wrapper tied to that object instead of creating a second one.
            if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
                return;

            // Passing the runtime type rather than typeof(LDS) lets a managed subclass be created
            // as its own Java class; the result is a local reference.
            var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
            // The wrapper takes over that local reference, so no other code may delete it. Binding
            // happens here, between the start and finish calls.
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            // Completes creation using the same "()V" descriptor and the same empty argument list
            // as the start call; the two must agree.
            _members.InstanceMethods.FinishCreateInstance (__id, this, null);
        }

        /// <summary>
        /// Cached callback delegate for getCOMFile; it stays null until the handler below is first
        /// asked for it, then the same delegate is reused.
        /// </summary>
        static Delegate? cb_getCOMFile;
        /// <summary>
        /// Named as the third argument of the Register attribute on the COMFile getter; the runtime
        /// calls it when it needs a native entry point for a managed override. The same
        /// create-once-and-cache pattern repeats for every callback in this class.
        /// </summary>
        static Delegate GetGetCOMFileHandler ()
        {
            if (cb_getCOMFile is null)
                cb_getCOMFile = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L)n_GetCOMFile);
            return cb_getCOMFile;
        }

        /// <summary>
        /// Java enters here when getCOMFile is called on an object whose wrapper is a managed
        /// subclass. The wrapper is found without taking ownership of the caller's reference, the
        /// virtual property is read so the override runs, and the result goes back to Java as a new
        /// local reference, or zero for null.
        /// </summary>
        static IntPtr n_GetCOMFile (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.LDS> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle (__this.COMFile);
        }

        /// <summary>
        /// Nothing is cached on the managed side: each read calls Java getCOMFile again. The id
        /// string must match the Java name and descriptor exactly, or the method lookup fails at
        /// run time.
        /// </summary>
        public virtual unsafe global::Org.Jmrtd.Lds.COMFile? COMFile {
            [Register ("getCOMFile", "()Lorg/jmrtd/lds/COMFile;", "GetGetCOMFileHandler")]
            get {
                const string __id = "getCOMFile.()Lorg/jmrtd/lds/COMFile;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                // The wrapper takes over the returned local reference; a null Java result becomes
                // null, which the nullable return type allows.
                return global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.COMFile> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
        /// <summary>
        /// Delegate cache for the getCVCAFile callback, filled by the handler below on first
        /// request.
        /// </summary>
        static Delegate? cb_getCVCAFile;
        static Delegate GetGetCVCAFileHandler ()
        {
            if (cb_getCVCAFile is null)
                cb_getCVCAFile = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L)n_GetCVCAFile);
            return cb_getCVCAFile;
        }

        /// <summary>
        /// Same Java-to-managed path as n_GetCOMFile, but reads CVCAFile, so a subclass override
        /// supplies the value that Java receives.
        /// </summary>
        static IntPtr n_GetCVCAFile (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.LDS> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle (__this.CVCAFile);
        }

        /// <summary>
        /// Invokes Java getCVCAFile on the peer; like every object getter in this class, it returns
        /// null when the Java method returns null.
        /// </summary>
        public virtual unsafe global::Org.Jmrtd.Lds.CVCAFile? CVCAFile {
            [Register ("getCVCAFile", "()Lorg/jmrtd/lds/CVCAFile;", "GetGetCVCAFileHandler")]
            get {
                const string __id = "getCVCAFile.()Lorg/jmrtd/lds/CVCAFile;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                return global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.CVCAFile> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
        /// <summary>
        /// Delegate cache for the getCardAccessFile callback.
        /// </summary>
        static Delegate? cb_getCardAccessFile;
        static Delegate GetGetCardAccessFileHandler ()
        {
            if (cb_getCardAccessFile is null)
                cb_getCardAccessFile = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L)n_GetCardAccessFile);
            return cb_getCardAccessFile;
        }

        /// <summary>
        /// Resolves the wrapper for the Java receiver and returns the overridden CardAccessFile as
        /// a fresh local reference.
        /// </summary>
        static IntPtr n_GetCardAccessFile (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.LDS> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle (__this.CardAccessFile);
        }

        /// <summary>
        /// Virtual, so a managed subclass can replace it; a call from Java reaches that replacement
        /// through n_GetCardAccessFile rather than through this body.
        /// </summary>
        public virtual unsafe global::Org.Jmrtd.Lds.CardAccessFile? CardAccessFile {
            [Register ("getCardAccessFile", "()Lorg/jmrtd/lds/CardAccessFile;", "GetGetCardAccessFileHandler")]
            get {
                const string __id = "getCardAccessFile.()Lorg/jmrtd/lds/CardAccessFile;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                return global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.CardAccessFile> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
        /// <summary>
        /// Delegate cache for the getDG11File callback, created at most once per handler call
        /// sequence and then reused.
        /// </summary>
        static Delegate? cb_getDG11File;
        static Delegate GetGetDG11FileHandler ()
        {
            if (cb_getDG11File is null)
                cb_getDG11File = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L)n_GetDG11File);
            return cb_getDG11File;
        }

        /// <summary>
        /// Entry point from Java for getDG11File; a null from the override is returned to Java as a
        /// null reference.
        /// </summary>
        static IntPtr n_GetDG11File (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.LDS> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle (__this.DG11File);
        }

        /// <summary>
        /// The descriptor "()Lorg/jmrtd/lds/DG11File;" declares no arguments and a DG11File result;
        /// the managed return type must match it for the GetObject conversion below to succeed.
        /// </summary>
        public virtual unsafe global::Org.Jmrtd.Lds.DG11File? DG11File {
            [Register ("getDG11File", "()Lorg/jmrtd/lds/DG11File;", "GetGetDG11FileHandler")]
            get {
                const string __id = "getDG11File.()Lorg/jmrtd/lds/DG11File;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                return global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.DG11File> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
        /// <summary>
        /// Delegate cache for the getDG12File callback.
        /// </summary>
        static Delegate? cb_getDG12File;
        static Delegate GetGetDG12FileHandler ()
        {
            if (cb_getDG12File is null)
                cb_getDG12File = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L)n_GetDG12File);
            return cb_getDG12File;
        }

        /// <summary>
        /// Forwards a Java call of getDG12File to the managed DG12File property of the wrapper for
        /// native__this.
        /// </summary>
        static IntPtr n_GetDG12File (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.LDS> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle (__this.DG12File);
        }

        /// <summary>
        /// Calls Java getDG12File on each read; two reads make two JNI calls.
        /// </summary>
        public virtual unsafe global::Org.Jmrtd.Lds.DG12File? DG12File {
            [Register ("getDG12File", "()Lorg/jmrtd/lds/DG12File;", "GetGetDG12FileHandler")]
            get {
                const string __id = "getDG12File.()Lorg/jmrtd/lds/DG12File;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                return global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.DG12File> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
        /// <summary>
        /// Delegate cache for the getDG14File callback.
        /// </summary>
        static Delegate? cb_getDG14File;
        static Delegate GetGetDG14FileHandler ()
        {
            if (cb_getDG14File is null)
                cb_getDG14File = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L)n_GetDG14File);
            return cb_getDG14File;
        }

        /// <summary>
        /// Reads DG14File through the wrapper so any managed override answers the Java caller.
        /// </summary>
        static IntPtr n_GetDG14File (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.LDS> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle (__this.DG14File);
        }

        /// <summary>
        /// Returns the Java getDG14File result wrapped as DG14File, or null when Java returns null.
        /// </summary>
        public virtual unsafe global::Org.Jmrtd.Lds.DG14File? DG14File {
            [Register ("getDG14File", "()Lorg/jmrtd/lds/DG14File;", "GetGetDG14FileHandler")]
            get {
                const string __id = "getDG14File.()Lorg/jmrtd/lds/DG14File;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                return global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.DG14File> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
        /// <summary>
        /// Delegate cache for the getDG15File callback.
        /// </summary>
        static Delegate? cb_getDG15File;
        static Delegate GetGetDG15FileHandler ()
        {
            if (cb_getDG15File is null)
                cb_getDG15File = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L)n_GetDG15File);
            return cb_getDG15File;
        }

        /// <summary>
        /// Entry point from Java for getDG15File; ownership of native__this stays with the Java
        /// caller.
        /// </summary>
        static IntPtr n_GetDG15File (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.LDS> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle (__this.DG15File);
        }

        /// <summary>
        /// Invokes Java getDG15File with no arguments, so the argument pointer passed to the invoke
        /// call is null.
        /// </summary>
        public virtual unsafe global::Org.Jmrtd.Lds.DG15File? DG15File {
            [Register ("getDG15File", "()Lorg/jmrtd/lds/DG15File;", "GetGetDG15FileHandler")]
            get {
                const string __id = "getDG15File.()Lorg/jmrtd/lds/DG15File;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                return global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.DG15File> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
        /// <summary>
        /// Delegate cache for the getDG1File callback.
        /// </summary>
        static Delegate? cb_getDG1File;
        static Delegate GetGetDG1FileHandler ()
        {
            if (cb_getDG1File is null)
                cb_getDG1File = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L)n_GetDG1File);
            return cb_getDG1File;
        }

        /// <summary>
        /// Forwards a Java call of getDG1File to the managed DG1File property.
        /// </summary>
        static IntPtr n_GetDG1File (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.LDS> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle (__this.DG1File);
        }

        /// <summary>
        /// Calls Java getDG1File; the returned local reference is handed to the wrapper, which then
        /// owns it.
        /// </summary>
        public virtual unsafe global::Org.Jmrtd.Lds.DG1File? DG1File {
            [Register ("getDG1File", "()Lorg/jmrtd/lds/DG1File;", "GetGetDG1FileHandler")]
            get {
                const string __id = "getDG1File.()Lorg/jmrtd/lds/DG1File;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                return global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.DG1File> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
        /// <summary>
        /// Delegate cache for the getDG2File callback.
        /// </summary>
        static Delegate? cb_getDG2File;
        static Delegate GetGetDG2FileHandler ()
        {
            if (cb_getDG2File is null)
                cb_getDG2File = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L)n_GetDG2File);
            return cb_getDG2File;
        }

        /// <summary>
        /// Entry point from Java for getDG2File; the result leaves as a new local reference for the
        /// Java caller.
        /// </summary>
        static IntPtr n_GetDG2File (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.LDS> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle (__this.DG2File);
        }

        /// <summary>
        /// Calls Java getDG2File and wraps the result as DG2File, or null.
        /// </summary>
        public virtual unsafe global::Org.Jmrtd.Lds.DG2File? DG2File {
            [Register ("getDG2File", "()Lorg/jmrtd/lds/DG2File;", "GetGetDG2FileHandler")]
            get {
                const string __id = "getDG2File.()Lorg/jmrtd/lds/DG2File;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                return global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.DG2File> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
        /// <summary>
        /// Delegate cache for the getDG3File callback.
        /// </summary>
        static Delegate? cb_getDG3File;
        static Delegate GetGetDG3FileHandler ()
        {
            if (cb_getDG3File is null)
                cb_getDG3File = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L)n_GetDG3File);
            return cb_getDG3File;
        }

        /// <summary>
        /// Forwards a Java call of getDG3File to the managed DG3File property.
        /// </summary>
        static IntPtr n_GetDG3File (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.LDS> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle (__this.DG3File);
        }

        /// <summary>
        /// Calls Java getDG3File; its descriptor string must match the one in the Register
        /// attribute above.
        /// </summary>
        public virtual unsafe global::Org.Jmrtd.Lds.DG3File? DG3File {
            [Register ("getDG3File", "()Lorg/jmrtd/lds/DG3File;", "GetGetDG3FileHandler")]
            get {
                const string __id = "getDG3File.()Lorg/jmrtd/lds/DG3File;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                return global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.DG3File> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
        /// <summary>
        /// Delegate cache for the getDG4File callback.
        /// </summary>
        static Delegate? cb_getDG4File;
        static Delegate GetGetDG4FileHandler ()
        {
            if (cb_getDG4File is null)
                cb_getDG4File = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L)n_GetDG4File);
            return cb_getDG4File;
        }

        /// <summary>
        /// Entry point from Java for getDG4File.
        /// </summary>
        static IntPtr n_GetDG4File (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.LDS> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle (__this.DG4File);
        }

        /// <summary>
        /// Calls Java getDG4File and wraps the result as DG4File, or null.
        /// </summary>
        public virtual unsafe global::Org.Jmrtd.Lds.DG4File? DG4File {
            [Register ("getDG4File", "()Lorg/jmrtd/lds/DG4File;", "GetGetDG4FileHandler")]
            get {
                const string __id = "getDG4File.()Lorg/jmrtd/lds/DG4File;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                return global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.DG4File> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
        /// <summary>
        /// Delegate cache for the getDG5File callback.
        /// </summary>
        static Delegate? cb_getDG5File;
        static Delegate GetGetDG5FileHandler ()
        {
            if (cb_getDG5File is null)
                cb_getDG5File = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L)n_GetDG5File);
            return cb_getDG5File;
        }

        /// <summary>
        /// Forwards a Java call of getDG5File to the managed DG5File property.
        /// </summary>
        static IntPtr n_GetDG5File (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.LDS> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle (__this.DG5File);
        }

        /// <summary>
        /// Calls Java getDG5File and wraps the result as DG5File, or null.
        /// </summary>
        public virtual unsafe global::Org.Jmrtd.Lds.DG5File? DG5File {
            [Register ("getDG5File", "()Lorg/jmrtd/lds/DG5File;", "GetGetDG5FileHandler")]
            get {
                const string __id = "getDG5File.()Lorg/jmrtd/lds/DG5File;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                return global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.DG5File> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
        /// <summary>
        /// Delegate cache for the getDG6File callback.
        /// </summary>
        static Delegate? cb_getDG6File;
        static Delegate GetGetDG6FileHandler ()
        {
            if (cb_getDG6File is null)
                cb_getDG6File = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L)n_GetDG6File);
            return cb_getDG6File;
        }

        /// <summary>
        /// Entry point from Java for getDG6File.
        /// </summary>
        static IntPtr n_GetDG6File (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.LDS> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle (__this.DG6File);
        }

        /// <summary>
        /// Calls Java getDG6File and wraps the result as DG6File, or null.
        /// </summary>
        public virtual unsafe global::Org.Jmrtd.Lds.DG6File? DG6File {
            [Register ("getDG6File", "()Lorg/jmrtd/lds/DG6File;", "GetGetDG6FileHandler")]
            get {
                const string __id = "getDG6File.()Lorg/jmrtd/lds/DG6File;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                return global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.DG6File> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
        /// <summary>
        /// Delegate cache for the getDG7File callback.
        /// </summary>
        static Delegate? cb_getDG7File;
        static Delegate GetGetDG7FileHandler ()
        {
            if (cb_getDG7File is null)
                cb_getDG7File = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L)n_GetDG7File);
            return cb_getDG7File;
        }

        /// <summary>
        /// Forwards a Java call of getDG7File to the managed DG7File property.
        /// </summary>
        static IntPtr n_GetDG7File (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.LDS> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle (__this.DG7File);
        }

        /// <summary>
        /// Calls Java getDG7File and wraps the result as DG7File, or null.
        /// </summary>
        public virtual unsafe global::Org.Jmrtd.Lds.DG7File? DG7File {
            [Register ("getDG7File", "()Lorg/jmrtd/lds/DG7File;", "GetGetDG7FileHandler")]
            get {
                const string __id = "getDG7File.()Lorg/jmrtd/lds/DG7File;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                return global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.DG7File> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
        /// <summary>
        /// Delegate cache for the getDataGroupList callback.
        /// </summary>
        static Delegate? cb_getDataGroupList;
        static Delegate GetGetDataGroupListHandler ()
        {
            if (cb_getDataGroupList is null)
                cb_getDataGroupList = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L)n_GetDataGroupList);
            return cb_getDataGroupList;
        }

        /// <summary>
        /// Turns the managed list returned by the override into a Java list handle for the Java
        /// caller; its elements are boxed Java.Lang.Short values.
        /// </summary>
        static IntPtr n_GetDataGroupList (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.LDS> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return global::Android.Runtime.JavaList<global::Java.Lang.Short>.ToLocalJniHandle (__this.DataGroupList);
        }

        /// <summary>
        /// The JNI descriptor only says java/util/List; the Short element type is set by this
        /// managed signature alone and is not checked by JNI.
        /// </summary>
        public virtual unsafe global::System.Collections.Generic.IList<global::Java.Lang.Short>? DataGroupList {
            [Register ("getDataGroupList", "()Ljava/util/List;", "GetGetDataGroupListHandler")]
            get {
                const string __id = "getDataGroupList.()Ljava/util/List;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                // FromJniHandle takes over the local reference and presents the Java list as a
                // managed IList; a null Java list becomes null.
                return global::Android.Runtime.JavaList<global::Java.Lang.Short>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
        /// <summary>
        /// Delegate cache for the getFileList callback.
        /// </summary>
        static Delegate? cb_getFileList;
        static Delegate GetGetFileListHandler ()
        {
            if (cb_getFileList is null)
                cb_getFileList = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L)n_GetFileList);
            return cb_getFileList;
        }

        /// <summary>
        /// Same conversion as n_GetDataGroupList, applied to the overridden FileList.
        /// </summary>
        static IntPtr n_GetFileList (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.LDS> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return global::Android.Runtime.JavaList<global::Java.Lang.Short>.ToLocalJniHandle (__this.FileList);
        }

        /// <summary>
        /// Same shape as DataGroupList but calls Java getFileList; each read is a separate Java
        /// call.
        /// </summary>
        public virtual unsafe global::System.Collections.Generic.IList<global::Java.Lang.Short>? FileList {
            [Register ("getFileList", "()Ljava/util/List;", "GetGetFileListHandler")]
            get {
                const string __id = "getFileList.()Ljava/util/List;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                return global::Android.Runtime.JavaList<global::Java.Lang.Short>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
        /// <summary>
        /// Delegate cache for the no-argument getLength callback; its delegate type returns an int
        /// rather than a handle.
        /// </summary>
        static Delegate? cb_getLength;
        static Delegate GetGetLengthHandler ()
        {
            if (cb_getLength is null)
                cb_getLength = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I)n_GetLength);
            return cb_getLength;
        }

        /// <summary>
        /// Returns the int straight to Java; a primitive needs no handle conversion or reference
        /// cleanup.
        /// </summary>
        static int n_GetLength (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.LDS> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.Length;
        }

        /// <summary>
        /// Binds Java getLength with descriptor "()I". The overload taking a short is a separate
        /// Java method, exposed as GetLength further down.
        /// </summary>
        public virtual unsafe int Length {
            [Register ("getLength", "()I", "GetGetLengthHandler")]
            get {
                const string __id = "getLength.()I";
                return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
            }
        }
        /// <summary>
        /// Delegate cache for the getPosition callback.
        /// </summary>
        static Delegate? cb_getPosition;
        static Delegate GetGetPositionHandler ()
        {
            if (cb_getPosition is null)
                cb_getPosition = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I)n_GetPosition);
            return cb_getPosition;
        }

        /// <summary>
        /// Returns the overridden Position to Java as a plain int.
        /// </summary>
        static int n_GetPosition (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.LDS> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.Position;
        }

        /// <summary>
        /// Read-only: only the Java getter getPosition is bound, so this property has no setter.
        /// </summary>
        public virtual unsafe int Position {
            [Register ("getPosition", "()I", "GetGetPositionHandler")]
            get {
                const string __id = "getPosition.()I";
                return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
            }
        }
        /// <summary>
        /// Delegate cache for the getSODFile callback.
        /// </summary>
        static Delegate? cb_getSODFile;
        static Delegate GetGetSODFileHandler ()
        {
            if (cb_getSODFile is null)
                cb_getSODFile = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L)n_GetSODFile);
            return cb_getSODFile;
        }

        /// <summary>
        /// Forwards a Java call of getSODFile to the managed SODFile property.
        /// </summary>
        static IntPtr n_GetSODFile (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.LDS> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle (__this.SODFile);
        }

        /// <summary>
        /// Calls Java getSODFile and wraps the result as SODFile, or null.
        /// </summary>
        public virtual unsafe global::Org.Jmrtd.Lds.SODFile? SODFile {
            [Register ("getSODFile", "()Lorg/jmrtd/lds/SODFile;", "GetGetSODFileHandler")]
            get {
                const string __id = "getSODFile.()Lorg/jmrtd/lds/SODFile;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                return global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.SODFile> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
        /// <summary>
        /// Delegate cache for the add(LDSFile) callback, one of three add overloads, each with its
        /// own delegate.
        /// </summary>
        static Delegate? cb_add_Lorg_jmrtd_lds_LDSFile_;
        static Delegate GetAdd_Lorg_jmrtd_lds_LDSFile_Handler ()
        {
            if (cb_add_Lorg_jmrtd_lds_LDSFile_ is null)
                cb_add_Lorg_jmrtd_lds_LDSFile_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V)n_Add_Lorg_jmrtd_lds_LDSFile_);
            return cb_add_Lorg_jmrtd_lds_LDSFile_;
        }

        static void n_Add_Lorg_jmrtd_lds_LDSFile_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.LDS> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // The argument's wrapper is looked up without owning the reference; a null from Java
            // reaches the override as null despite the null-forgiving operator.
            var p0 = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.ILDSFile> (native_p0, JniHandleOwnership.DoNotTransfer)!;
            __this.Add (p0);
        }

        [Register ("add", "(Lorg/jmrtd/lds/LDSFile;)V", "GetAdd_Lorg_jmrtd_lds_LDSFile_Handler")]
        public virtual unsafe void Add (global::Org.Jmrtd.Lds.ILDSFile? p0)
        {
            const string __id = "add.(Lorg/jmrtd/lds/LDSFile;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A null p0 is sent to Java as a JNI null reference.
                __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                // Keeps p0 reachable until the Java call returns, so its peer handle cannot be
                // released by the collector mid-call.
                global::System.GC.KeepAlive (p0);
            }
        }
        /// <summary>
        /// Delegate cache for the add(short, byte[]) callback.
        /// </summary>
        static Delegate? cb_add_SarrayB;
        static Delegate GetAdd_SarrayBHandler ()
        {
            if (cb_add_SarrayB is null)
                cb_add_SarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPSL_V)n_Add_SarrayB);
            return cb_add_SarrayB;
        }

        static void n_Add_SarrayB (IntPtr jnienv, IntPtr native__this, short p0, IntPtr native_p1)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.LDS> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Copies the Java byte array into a new managed array, so the override works on a
            // copy, not on the Java array itself.
            var p1 = (byte[]?) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
            __this.Add (p0, p1);
            // Writes the override's changes back into the Java array so the Java caller sees them;
            // skipped when Java passed null.
            if (p1 != null)
                JNIEnv.CopyArray (p1, native_p1);
        }

        [Register ("add", "(S[B)V", "GetAdd_SarrayBHandler")]
        public virtual unsafe void Add (short p0, byte[]? p1)
        {
            const string __id = "add.(S[B)V";
            // Copies p1 into a new Java array: a 4-byte p1 becomes a 4-element Java byte array,
            // and a null p1 gives a null reference.
            IntPtr native_p1 = JNIEnv.NewArray (p1);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (p0);
                __args [1] = new JniArgumentValue (native_p1);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                if (p1 != null) {
                    // Copies the Java array back into p1 after the call, so writes made on the
                    // Java side show up in the caller's array, then frees the local reference.
                    // Being in finally, this also runs when the Java call throws.
                    JNIEnv.CopyArray (native_p1, p1);
                    JNIEnv.DeleteLocalRef (native_p1);
                }
                global::System.GC.KeepAlive (p1);
            }
        }
        /// <summary>
        /// Delegate cache for the add(short, InputStream, int) callback.
        /// </summary>
        static Delegate? cb_add_SLjava_io_InputStream_I;
        static Delegate GetAdd_SLjava_io_InputStream_IHandler ()
        {
            if (cb_add_SLjava_io_InputStream_I is null)
                cb_add_SLjava_io_InputStream_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPSLI_V)n_Add_SLjava_io_InputStream_I);
            return cb_add_SLjava_io_InputStream_I;
        }

        static void n_Add_SLjava_io_InputStream_I (IntPtr jnienv, IntPtr native__this, short p0, IntPtr native_p1, int p2)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.LDS> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Wraps the incoming Java InputStream as a managed Stream for the override without
            // taking ownership of the Java reference.
            var p1 = global::Android.Runtime.InputStreamInvoker.FromJniHandle (native_p1, JniHandleOwnership.DoNotTransfer)!;
            __this.Add (p0, p1, p2);
        }

        [Register ("add", "(SLjava/io/InputStream;I)V", "GetAdd_SLjava_io_InputStream_IHandler")]
        public virtual unsafe void Add (short p0, global::System.IO.Stream? p1, int p2)
        {
            const string __id = "add.(SLjava/io/InputStream;I)V";
            // Wraps the managed Stream as a Java InputStream and gets a local reference, which the
            // finally block deletes once the call ends, even on failure.
            IntPtr native_p1 = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (p1);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue (p0);
                __args [1] = new JniArgumentValue (native_p1);
                __args [2] = new JniArgumentValue (p2);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_p1);
                global::System.GC.KeepAlive (p1);
            }
        }
        /// <summary>
        /// Delegate cache for the addAll callback.
        /// </summary>
        static Delegate? cb_addAll_Ljava_util_Collection_;
        static Delegate GetAddAll_Ljava_util_Collection_Handler ()
        {
            if (cb_addAll_Ljava_util_Collection_ is null)
                cb_addAll_Ljava_util_Collection_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V)n_AddAll_Ljava_util_Collection_);
            return cb_addAll_Ljava_util_Collection_;
        }

        static void n_AddAll_Ljava_util_Collection_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.LDS> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Presents the incoming Java collection to the override as a managed collection of
            // ILDSFile, without taking ownership of the reference.
            var p0 = global::Android.Runtime.JavaCollection<global::Org.Jmrtd.Lds.ILDSFile>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.AddAll (p0);
        }

        [Register ("addAll", "(Ljava/util/Collection;)V", "GetAddAll_Ljava_util_Collection_Handler")]
        public virtual unsafe void AddAll (global::System.Collections.Generic.ICollection<global::Org.Jmrtd.Lds.ILDSFile>? p0)
        {
            const string __id = "addAll.(Ljava/util/Collection;)V";
            // Converts the managed collection into a Java Collection local reference; the finally
            // block deletes it after the call.
            IntPtr native_p0 = global::Android.Runtime.JavaCollection<global::Org.Jmrtd.Lds.ILDSFile>.ToLocalJniHandle (p0);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_p0);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_p0);
                global::System.GC.KeepAlive (p0);
            }
        }
        /// <summary>
        /// Delegate cache for the getBytesBuffered callback.
        /// </summary>
        static Delegate? cb_getBytesBuffered_S;
        static Delegate GetGetBytesBuffered_SHandler ()
        {
            if (cb_getBytesBuffered_S is null)
                cb_getBytesBuffered_S = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPS_I)n_GetBytesBuffered_S);
            return cb_getBytesBuffered_S;
        }

        /// <summary>
        /// Forwards Java getBytesBuffered to the managed method and returns its int.
        /// </summary>
        static int n_GetBytesBuffered_S (IntPtr jnienv, IntPtr native__this, short p0)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.LDS> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.GetBytesBuffered (p0);
        }

        [Register ("getBytesBuffered", "(S)I", "GetGetBytesBuffered_SHandler")]
        public virtual unsafe int GetBytesBuffered (short p0)
        {
            const string __id = "getBytesBuffered.(S)I";
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (p0);
            return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
        }
        /// <summary>
        /// Delegate cache for the getFile callback.
        /// </summary>
        static Delegate? cb_getFile_S;
        static Delegate GetGetFile_SHandler ()
        {
            if (cb_getFile_S is null)
                cb_getFile_S = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPS_L)n_GetFile_S);
            return cb_getFile_S;
        }

        /// <summary>
        /// Returns the overridden GetFile result to Java as a new local reference, or a null
        /// reference.
        /// </summary>
        static IntPtr n_GetFile_S (IntPtr jnienv, IntPtr native__this, short p0)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.LDS> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle (__this.GetFile (p0));
        }

        [Register ("getFile", "(S)Lorg/jmrtd/lds/LDSFile;", "GetGetFile_SHandler")]
        public virtual unsafe global::Org.Jmrtd.Lds.ILDSFile? GetFile (short p0)
        {
            const string __id = "getFile.(S)Lorg/jmrtd/lds/LDSFile;";
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (p0);
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
            return global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.ILDSFile> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }
        /// <summary>
        /// Delegate cache for the getInputStream callback.
        /// </summary>
        static Delegate? cb_getInputStream_S;
        static Delegate GetGetInputStream_SHandler ()
        {
            if (cb_getInputStream_S is null)
                cb_getInputStream_S = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPS_L)n_GetInputStream_S);
            return cb_getInputStream_S;
        }

        /// <summary>
        /// Converts the override's managed Stream into a Java InputStream local reference for the
        /// Java caller.
        /// </summary>
        static IntPtr n_GetInputStream_S (IntPtr jnienv, IntPtr native__this, short p0)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.LDS> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (__this.GetInputStream (p0));
        }

        [Register ("getInputStream", "(S)Ljava/io/InputStream;", "GetGetInputStream_SHandler")]
        public virtual unsafe global::System.IO.Stream? GetInputStream (short p0)
        {
            const string __id = "getInputStream.(S)Ljava/io/InputStream;";
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (p0);
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
            // InputStreamInvoker takes over the returned local reference and exposes the Java
            // stream as a System.IO.Stream, whose reads call back into Java.
            return global::Android.Runtime.InputStreamInvoker.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }
        /// <summary>
        /// Delegate cache for the getLength(short) callback, kept apart from cb_getLength because
        /// the descriptors differ.
        /// </summary>
        static Delegate? cb_getLength_S;
        static Delegate GetGetLength_SHandler ()
        {
            if (cb_getLength_S is null)
                cb_getLength_S = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPS_I)n_GetLength_S);
            return cb_getLength_S;
        }

        /// <summary>
        /// Forwards Java getLength(short) to the managed GetLength overload.
        /// </summary>
        static int n_GetLength_S (IntPtr jnienv, IntPtr native__this, short p0)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.LDS> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.GetLength (p0);
        }

        [Register ("getLength", "(S)I", "GetGetLength_SHandler")]
        public virtual unsafe int GetLength (short p0)
        {
            const string __id = "getLength.(S)I";
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (p0);
            return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
        }
        /// <summary>
        /// Delegate cache for the isSameDocument callback; its delegate type returns a bool.
        /// </summary>
        static Delegate? cb_isSameDocument_Lorg_jmrtd_lds_LDS_;
        static Delegate GetIsSameDocument_Lorg_jmrtd_lds_LDS_Handler ()
        {
            if (cb_isSameDocument_Lorg_jmrtd_lds_LDS_ is null)
                cb_isSameDocument_Lorg_jmrtd_lds_LDS_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z)n_IsSameDocument_Lorg_jmrtd_lds_LDS_);
            return cb_isSameDocument_Lorg_jmrtd_lds_LDS_;
        }

        static bool n_IsSameDocument_Lorg_jmrtd_lds_LDS_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.LDS> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // The other document's wrapper is looked up without owning the reference; a null from
            // Java reaches the override as null.
            var p0 = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.LDS> (native_p0, JniHandleOwnership.DoNotTransfer)!;
            return __this.IsSameDocument (p0);
        }

        [Register ("isSameDocument", "(Lorg/jmrtd/lds/LDS;)Z", "GetIsSameDocument_Lorg_jmrtd_lds_LDS_Handler")]
        public virtual unsafe bool IsSameDocument (global::Org.Jmrtd.Lds.LDS? p0)
        {
            const string __id = "isSameDocument.(Lorg/jmrtd/lds/LDS;)Z";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A null p0 is sent as a JNI null reference; the Java method decides what that
                // means.
                __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
            } finally {
                // Keeps p0 alive until the Java call returns, including when it throws.
                global::System.GC.KeepAlive (p0);
            }
        }
        /// <summary>
        /// Delegate cache for the updateFrom callback.
        /// </summary>
        static Delegate? cb_updateFrom_Lorg_jmrtd_lds_LDS_;
        static Delegate GetUpdateFrom_Lorg_jmrtd_lds_LDS_Handler ()
        {
            if (cb_updateFrom_Lorg_jmrtd_lds_LDS_ is null)
                cb_updateFrom_Lorg_jmrtd_lds_LDS_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V)n_UpdateFrom_Lorg_jmrtd_lds_LDS_);
            return cb_updateFrom_Lorg_jmrtd_lds_LDS_;
        }

        static void n_UpdateFrom_Lorg_jmrtd_lds_LDS_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.LDS> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Resolves the source document's wrapper for the override without taking ownership of
            // the Java reference.
            var p0 = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.LDS> (native_p0, JniHandleOwnership.DoNotTransfer)!;
            __this.UpdateFrom (p0);
        }

        [Register ("updateFrom", "(Lorg/jmrtd/lds/LDS;)V", "GetUpdateFrom_Lorg_jmrtd_lds_LDS_Handler")]
        public virtual unsafe void UpdateFrom (global::Org.Jmrtd.Lds.LDS? p0)
        {
            const string __id = "updateFrom.(Lorg/jmrtd/lds/LDS;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A null p0 is sent to Java as a JNI null reference.
                __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                // Keeps p0 and its peer handle alive until Java updateFrom has returned.
                global::System.GC.KeepAlive (p0);
            }
        }
    }
}
