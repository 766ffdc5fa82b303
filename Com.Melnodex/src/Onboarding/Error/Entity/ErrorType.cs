/*
 * Exposes a Java error-description object to .NET: an ErrorType holds a description string and a
 * list of tip strings. Every property and method here turns its arguments into JNI references,
 * calls the matching Java member nonvirtually through the shared _members table, and converts the
 * result back to managed types. Local references created for arguments are released in finally
 * blocks, so repeated calls do not build up entries in the JNI local reference table. The nested
 * Companion wraps the Java companion object, whose getters each return a Java list of ErrorType
 * values.
 */
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using System.Collections.Generic;

namespace Com.Melnodex.Onboarding.Error.Entity
{
    [Register("com/melnodex/onboarding/error/entity/ErrorType", DoNotGenerateAcw = true)]
    public sealed partial class ErrorType : Java.Lang.Object
    {
        /// <summary>
        /// Resolves and caches the Java class, method and field IDs for the JNI class name given
        /// here. Every call in ErrorType finds its target through this instance by a
        /// "name.signature" key, so the class name must match the Java side exactly.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/melnodex/onboarding/error/entity/ErrorType", typeof(ErrorType));

        /// <summary>
        /// Raw JNI handle of the ErrorType Java class, for callers that need the class itself
        /// rather than an instance.
        /// </summary>
        internal static nint class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Hands the shared member table to base Java.Lang.Object code, so inherited members
        /// resolve against ErrorType's Java class.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType report the Java class handle and the managed type that
        /// this wrapper corresponds to. Both are read from _members, so the two stay consistent
        /// with each other.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override nint ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java ErrorType reference without calling any Java constructor;
        /// transfer says whether this wrapper takes over and releases the incoming reference.
        /// </summary>
        internal ErrorType(nint javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Creates a new Java ErrorType from a description and a tip list. Either argument may be
        /// null, in which case a null reference is passed to the Java constructor.
        /// </summary>
        [Register(".ctor", "(Ljava/lang/String;Ljava/util/List;)V", "")]
        public unsafe ErrorType(string? desc, System.Collections.Generic.IList<string>? tips) : base(global::System.IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // JNI signature of the Java constructor: one String and one java.util.List argument,
            // returning void; it selects which Java constructor runs.
            const string __id = "(Ljava/lang/String;Ljava/util/List;)V";

            // A non-zero handle means a Java object is already bound to this wrapper, so returning
            // here avoids creating a second Java instance for the same peer.
            if (((global::Java.Lang.Object)this).Handle != global::System.IntPtr.Zero)
                return;

            // Converts the description and the tip list into JNI local references; a null for
            // either becomes a zero handle.
            var native_desc = JNIEnv.NewString(desc);
            var native_tips = global::Android.Runtime.JavaList<string>.ToLocalJniHandle(tips);
            try
            {
                // The argument block lives on the stack and is valid only for this call; its order
                // must match the signature, description first and tips second.
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(native_desc);
                __args[1] = new JniArgumentValue(native_tips);
                // Creates the Java instance for the constructor signature in __id, passing the
                // runtime type so the Java class matching this wrapper is used.
                var __r = _members.InstanceMethods.StartCreateInstance(__id, ((object)this).GetType(), __args);
                // Binds the returned local reference to this wrapper. TransferLocalRef lets the
                // wrapper keep its own reference and release the local one, so __r is not deleted
                // later.
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                // Completes construction with the same arguments. It has to run after SetHandle
                // because it acts on the handle this wrapper now holds.
                _members.InstanceMethods.FinishCreateInstance(__id, this, __args);
            }
            finally
            {
                // Both argument references are local to this call and are freed whether or not
                // construction threw; the Java object is not affected by deleting them.
                JNIEnv.DeleteLocalRef(native_desc);
                JNIEnv.DeleteLocalRef(native_tips);
                // Keeps the managed tip list reachable until the Java call has finished with the
                // handle derived from it.
                global::System.GC.KeepAlive(tips);
            }
        }

        public unsafe string? Desc
        {
            [Register("getDesc", "()Ljava/lang/String;", "")]
            get
            {
                // Calls getDesc and converts the returned local reference into a .NET string,
                // freeing the reference; a null Java string comes back as null.
                return JNIEnv.GetString(_members.InstanceMethods.InvokeNonvirtualObjectMethod("getDesc.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register("setDesc", "(Ljava/lang/String;)V", "")]
            set
            {
                // Passes the new value to setDesc as a temporary Java string that is deleted in
                // finally; a null value is sent as a Java null.
                var native_value = JNIEnv.NewString(value);
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue(native_value);
                    _members.InstanceMethods.InvokeNonvirtualVoidMethod("setDesc.(Ljava/lang/String;)V", this, __args);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        public unsafe bool HasTips
        {
            [Register("hasTips", "()Z", "")]
            get
            {
                // The answer comes from the Java hasTips method on every read; this wrapper keeps
                // no tip state of its own.
                return _members.InstanceMethods.InvokeNonvirtualBooleanMethod("hasTips.()Z", this, null);
            }
        }

        public unsafe System.Collections.Generic.IList<string>? Tips
        {
            [Register("getTips", "()Ljava/util/ArrayList;", "")]
            get
            {
                // The Java getter's signature returns an ArrayList. The result is wrapped as an
                // IList<string> that takes over the returned reference, and a null result gives
                // null.
                return global::Android.Runtime.JavaList<string>.FromJniHandle(_members.InstanceMethods.InvokeNonvirtualObjectMethod("getTips.()Ljava/util/ArrayList;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register("setTips", "(Ljava/util/ArrayList;)V", "")]
            set
            {
                // Builds a Java list local reference from value for setTips, whose signature takes
                // an ArrayList; a null value gives a zero handle.
                var native_value = global::Android.Runtime.JavaList<string>.ToLocalJniHandle(value);
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue(native_value);
                    _members.InstanceMethods.InvokeNonvirtualVoidMethod("setTips.(Ljava/util/ArrayList;)V", this, __args);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_value);
                    // Because this runs in finally, an exception thrown by setTips still releases
                    // the local reference. KeepAlive holds value until the call is done.
                    global::System.GC.KeepAlive(value);
                }
            }
        }

        /// <summary>
        /// Appends one tip via the Java addTip method. The string crosses as a temporary local
        /// reference freed in finally, so this can be called in a loop without building up
        /// references.
        /// </summary>
        [Register("addTip", "(Ljava/lang/String;)V", "")]
        public unsafe void AddTip(string? tip)
        {
            var native_tip = JNIEnv.NewString(tip);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_tip);
                _members.InstanceMethods.InvokeNonvirtualVoidMethod("addTip.(Ljava/lang/String;)V", this, __args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_tip);
            }
        }

        [Register("com/melnodex/onboarding/error/entity/ErrorType$Companion", DoNotGenerateAcw = true)]
        public sealed partial class Companion : Java.Lang.Object
        {
            /// <summary>
            /// Member table for the Java Companion class. Inside Companion it hides the outer
            /// class's _members, so every call here resolves against the companion's own Java
            /// class.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers("com/melnodex/onboarding/error/entity/ErrorType$Companion", typeof(Companion));

            internal static nint class_ref
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers
            {
                get { return _members; }
            }

            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override nint ThresholdClass
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override global::System.Type ThresholdType
            {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Wraps an existing Java Companion reference, taking over or borrowing it as transfer
            /// says.
            /// </summary>
            internal Companion(nint javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            /// <summary>
            /// The Java constructor takes only a Kotlin DefaultConstructorMarker, a marker argument
            /// rather than data.
            /// </summary>
            [Register(".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
            public unsafe Companion(global::Kotlin.Jvm.Internal.DefaultConstructorMarker? _constructor_marker) : base(global::System.IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                const string __id = "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V";

                if (((global::Java.Lang.Object)this).Handle != global::System.IntPtr.Zero)
                    return;

                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    // A null marker becomes IntPtr.Zero; otherwise its existing handle is passed
                    // without creating a new reference, so the finally block has nothing to
                    // delete.
                    __args[0] = new JniArgumentValue(_constructor_marker == null ? global::System.IntPtr.Zero : ((global::Java.Lang.Object)_constructor_marker).Handle);
                    var __r = _members.InstanceMethods.StartCreateInstance(__id, ((object)this).GetType(), __args);
                    SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                    _members.InstanceMethods.FinishCreateInstance(__id, this, __args);
                }
                finally
                {
                    // Only the marker's wrapper needs keeping alive, since no local references
                    // were created in this constructor.
                    global::System.GC.KeepAlive(_constructor_marker);
                }
            }

            /// <summary>
            /// Each list getter below follows one pattern. It calls the Java getter named in the
            /// key, takes over the returned java.util.List reference and wraps it as an IList of
            /// ErrorType. A null Java result yields null. Nothing is cached on the managed side, so
            /// every read crosses into Java.
            /// </summary>
            public unsafe System.Collections.Generic.IList<global::Com.Melnodex.Onboarding.Error.Entity.ErrorType>? AudioPermissionRejected
            {
                [Register("getAudioPermissionRejected", "()Ljava/util/List;", "")]
                get
                {
                    return global::Android.Runtime.JavaList<global::Com.Melnodex.Onboarding.Error.Entity.ErrorType>.FromJniHandle(_members.InstanceMethods.InvokeNonvirtualObjectMethod("getAudioPermissionRejected.()Ljava/util/List;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            public unsafe System.Collections.Generic.IList<global::Com.Melnodex.Onboarding.Error.Entity.ErrorType>? CameraPermissionRejected
            {
                [Register("getCameraPermissionRejected", "()Ljava/util/List;", "")]
                get
                {
                    return global::Android.Runtime.JavaList<global::Com.Melnodex.Onboarding.Error.Entity.ErrorType>.FromJniHandle(_members.InstanceMethods.InvokeNonvirtualObjectMethod("getCameraPermissionRejected.()Ljava/util/List;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            public unsafe System.Collections.Generic.IList<global::Com.Melnodex.Onboarding.Error.Entity.ErrorType>? ChannelConnectionError
            {
                [Register("getChannelConnectionError", "()Ljava/util/List;", "")]
                get
                {
                    return global::Android.Runtime.JavaList<global::Com.Melnodex.Onboarding.Error.Entity.ErrorType>.FromJniHandle(_members.InstanceMethods.InvokeNonvirtualObjectMethod("getChannelConnectionError.()Ljava/util/List;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            public unsafe System.Collections.Generic.IList<global::Com.Melnodex.Onboarding.Error.Entity.ErrorType>? ChannelInterruptError
            {
                [Register("getChannelInterruptError", "()Ljava/util/List;", "")]
                get
                {
                    return global::Android.Runtime.JavaList<global::Com.Melnodex.Onboarding.Error.Entity.ErrorType>.FromJniHandle(_members.InstanceMethods.InvokeNonvirtualObjectMethod("getChannelInterruptError.()Ljava/util/List;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            public unsafe System.Collections.Generic.IList<global::Com.Melnodex.Onboarding.Error.Entity.ErrorType>? CheckError
            {
                [Register("getCheckError", "()Ljava/util/List;", "")]
                get
                {
                    return global::Android.Runtime.JavaList<global::Com.Melnodex.Onboarding.Error.Entity.ErrorType>.FromJniHandle(_members.InstanceMethods.InvokeNonvirtualObjectMethod("getCheckError.()Ljava/util/List;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            /// <summary>
            /// Only the Java getter name in the key differs from the neighbouring getters. It must
            /// match a Java method with this exact signature, or resolving the method fails when
            /// the property is first read.
            /// </summary>
            public unsafe System.Collections.Generic.IList<global::Com.Melnodex.Onboarding.Error.Entity.ErrorType>? DocScanFatalError
            {
                [Register("getDocScanFatalError", "()Ljava/util/List;", "")]
                get
                {
                    return global::Android.Runtime.JavaList<global::Com.Melnodex.Onboarding.Error.Entity.ErrorType>.FromJniHandle(_members.InstanceMethods.InvokeNonvirtualObjectMethod("getDocScanFatalError.()Ljava/util/List;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            public unsafe System.Collections.Generic.IList<global::Com.Melnodex.Onboarding.Error.Entity.ErrorType>? DocScanInterrupted
            {
                [Register("getDocScanInterrupted", "()Ljava/util/List;", "")]
                get
                {
                    return global::Android.Runtime.JavaList<global::Com.Melnodex.Onboarding.Error.Entity.ErrorType>.FromJniHandle(_members.InstanceMethods.InvokeNonvirtualObjectMethod("getDocScanInterrupted.()Ljava/util/List;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            public unsafe System.Collections.Generic.IList<global::Com.Melnodex.Onboarding.Error.Entity.ErrorType>? DocSendError
            {
                [Register("getDocSendError", "()Ljava/util/List;", "")]
                get
                {
                    return global::Android.Runtime.JavaList<global::Com.Melnodex.Onboarding.Error.Entity.ErrorType>.FromJniHandle(_members.InstanceMethods.InvokeNonvirtualObjectMethod("getDocSendError.()Ljava/util/List;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            public unsafe System.Collections.Generic.IList<global::Com.Melnodex.Onboarding.Error.Entity.ErrorType>? FaceSendError
            {
                [Register("getFaceSendError", "()Ljava/util/List;", "")]
                get
                {
                    return global::Android.Runtime.JavaList<global::Com.Melnodex.Onboarding.Error.Entity.ErrorType>.FromJniHandle(_members.InstanceMethods.InvokeNonvirtualObjectMethod("getFaceSendError.()Ljava/util/List;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            public unsafe System.Collections.Generic.IList<global::Com.Melnodex.Onboarding.Error.Entity.ErrorType>? FacialScanInterrupted
            {
                [Register("getFacialScanInterrupted", "()Ljava/util/List;", "")]
                get
                {
                    return global::Android.Runtime.JavaList<global::Com.Melnodex.Onboarding.Error.Entity.ErrorType>.FromJniHandle(_members.InstanceMethods.InvokeNonvirtualObjectMethod("getFacialScanInterrupted.()Ljava/util/List;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            public unsafe System.Collections.Generic.IList<global::Com.Melnodex.Onboarding.Error.Entity.ErrorType>? FacialScanTimeout
            {
                [Register("getFacialScanTimeout", "()Ljava/util/List;", "")]
                get
                {
                    return global::Android.Runtime.JavaList<global::Com.Melnodex.Onboarding.Error.Entity.ErrorType>.FromJniHandle(_members.InstanceMethods.InvokeNonvirtualObjectMethod("getFacialScanTimeout.()Ljava/util/List;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            public unsafe System.Collections.Generic.IList<global::Com.Melnodex.Onboarding.Error.Entity.ErrorType>? MrzScanTimeout
            {
                [Register("getMrzScanTimeout", "()Ljava/util/List;", "")]
                get
                {
                    return global::Android.Runtime.JavaList<global::Com.Melnodex.Onboarding.Error.Entity.ErrorType>.FromJniHandle(_members.InstanceMethods.InvokeNonvirtualObjectMethod("getMrzScanTimeout.()Ljava/util/List;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            public unsafe System.Collections.Generic.IList<global::Com.Melnodex.Onboarding.Error.Entity.ErrorType>? NewDeviceFlowError
            {
                [Register("getNewDeviceFlowError", "()Ljava/util/List;", "")]
                get
                {
                    return global::Android.Runtime.JavaList<global::Com.Melnodex.Onboarding.Error.Entity.ErrorType>.FromJniHandle(_members.InstanceMethods.InvokeNonvirtualObjectMethod("getNewDeviceFlowError.()Ljava/util/List;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            public unsafe System.Collections.Generic.IList<global::Com.Melnodex.Onboarding.Error.Entity.ErrorType>? NfcScanTimeout
            {
                [Register("getNfcScanTimeout", "()Ljava/util/List;", "")]
                get
                {
                    return global::Android.Runtime.JavaList<global::Com.Melnodex.Onboarding.Error.Entity.ErrorType>.FromJniHandle(_members.InstanceMethods.InvokeNonvirtualObjectMethod("getNfcScanTimeout.()Ljava/util/List;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            /// <summary>
            /// Like every list getter here, this property is read-only: the wrapper declares no
            /// setter, so the list can only be obtained, not replaced, from .NET.
            /// </summary>
            public unsafe System.Collections.Generic.IList<global::Com.Melnodex.Onboarding.Error.Entity.ErrorType>? NoIdentificationFoundFatalError
            {
                [Register("getNoIdentificationFoundFatalError", "()Ljava/util/List;", "")]
                get
                {
                    return global::Android.Runtime.JavaList<global::Com.Melnodex.Onboarding.Error.Entity.ErrorType>.FromJniHandle(_members.InstanceMethods.InvokeNonvirtualObjectMethod("getNoIdentificationFoundFatalError.()Ljava/util/List;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            public unsafe System.Collections.Generic.IList<global::Com.Melnodex.Onboarding.Error.Entity.ErrorType>? NotFaceDetector
            {
                [Register("getNotFaceDetector", "()Ljava/util/List;", "")]
                get
                {
                    return global::Android.Runtime.JavaList<global::Com.Melnodex.Onboarding.Error.Entity.ErrorType>.FromJniHandle(_members.InstanceMethods.InvokeNonvirtualObjectMethod("getNotFaceDetector.()Ljava/util/List;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            public unsafe System.Collections.Generic.IList<global::Com.Melnodex.Onboarding.Error.Entity.ErrorType>? ScanDocError
            {
                [Register("getScanDocError", "()Ljava/util/List;", "")]
                get
                {
                    return global::Android.Runtime.JavaList<global::Com.Melnodex.Onboarding.Error.Entity.ErrorType>.FromJniHandle(_members.InstanceMethods.InvokeNonvirtualObjectMethod("getScanDocError.()Ljava/util/List;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            public unsafe System.Collections.Generic.IList<global::Com.Melnodex.Onboarding.Error.Entity.ErrorType>? SendEvidencesFatalError
            {
                [Register("getSendEvidencesFatalError", "()Ljava/util/List;", "")]
                get
                {
                    return global::Android.Runtime.JavaList<global::Com.Melnodex.Onboarding.Error.Entity.ErrorType>.FromJniHandle(_members.InstanceMethods.InvokeNonvirtualObjectMethod("getSendEvidencesFatalError.()Ljava/util/List;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            public unsafe System.Collections.Generic.IList<global::Com.Melnodex.Onboarding.Error.Entity.ErrorType>? VideoLowBps
            {
                [Register("getVideoLowBps", "()Ljava/util/List;", "")]
                get
                {
                    return global::Android.Runtime.JavaList<global::Com.Melnodex.Onboarding.Error.Entity.ErrorType>.FromJniHandle(_members.InstanceMethods.InvokeNonvirtualObjectMethod("getVideoLowBps.()Ljava/util/List;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            public unsafe System.Collections.Generic.IList<global::Com.Melnodex.Onboarding.Error.Entity.ErrorType>? WorkflowError
            {
                [Register("getWorkflowError", "()Ljava/util/List;", "")]
                get
                {
                    return global::Android.Runtime.JavaList<global::Com.Melnodex.Onboarding.Error.Entity.ErrorType>.FromJniHandle(_members.InstanceMethods.InvokeNonvirtualObjectMethod("getWorkflowError.()Ljava/util/List;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            /// <summary>
            /// Last of the list getters; it is built the same way as the others, with its own
            /// getter name in the key.
            /// </summary>
            public unsafe System.Collections.Generic.IList<global::Com.Melnodex.Onboarding.Error.Entity.ErrorType>? YoungerUser
            {
                [Register("getYoungerUser", "()Ljava/util/List;", "")]
                get
                {
                    return global::Android.Runtime.JavaList<global::Com.Melnodex.Onboarding.Error.Entity.ErrorType>.FromJniHandle(_members.InstanceMethods.InvokeNonvirtualObjectMethod("getYoungerUser.()Ljava/util/List;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
        }
    }
}
