/*
 * Wraps a Java status record that pairs an onboarding step type with a state and, optionally, a
 * kind of extra information plus its text value. Every member forwards to the Java class through
 * the shared `_members` cache: constructors build the Java object and attach it to the managed
 * peer, and getters call the Java accessors and turn the returned local references into managed
 * objects. The two nested classes wrap the Java enums used as arguments and results. Their
 * constants are read from Java static fields on every access.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Commons.Entity
{
    [Register("com/melnodex/onboarding/commons/entity/ObStatusInfo", DoNotGenerateAcw = true)]
    public sealed class ObStatusInfo : global::Java.Lang.Object
    {
        /// <summary>
        /// JNI member cache bound to this Java class name and managed type. Every constructor,
        /// getter and field read in this class resolves its Java target here by a "name.signature"
        /// key, so a signature string that does not match the Java class fails only when that
        /// member is first called.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/melnodex/onboarding/commons/entity/ObStatusInfo", typeof(ObStatusInfo));

        /// <summary>
        /// Raw JNI class handle for this type, taken from the same cache the members use.
        /// </summary>
        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java reference rather than creating one.
        /// `GetObject&lt;ObStatusInfo&gt;` uses this path, and `transfer` says whether the incoming
        /// reference is taken over and released.
        /// </summary>
        internal ObStatusInfo(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "(Lcom/melnodex/onboarding/commons/entity/step/ObStep$ObStepType;Lcom/melnodex/onboarding/commons/entity/ObStatusInfo$State;)V", "")]
        public unsafe ObStatusInfo(Com.Melnodex.Onboarding.Commons.Entity.Step.ObStep.ObStepType stepType, Com.Melnodex.Onboarding.Commons.Entity.ObStatusInfo.State state)
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // If a Java peer is already attached, the constructor returns early so no second Java
            // object is created.
            if (Handle != IntPtr.Zero)
                return;

            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                // A null managed argument is sent as a null JNI reference. Otherwise its
                // underlying Java handle is passed, so `stepType` and `state` must be live
                // wrappers.
                __args[0] = new JniArgumentValue((stepType == null) ? IntPtr.Zero : ((global::Java.Lang.Object)stepType).Handle);
                __args[1] = new JniArgumentValue((state == null) ? IntPtr.Zero : ((global::Java.Lang.Object)state).Handle);
                // `StartCreateInstance` makes the Java object for the matching two-argument
                // constructor. `SetHandle` then binds it to this peer and takes over the local
                // reference. `FinishCreateInstance` runs last, so the peer is already registered
                // when construction completes.
                var __r = _members.InstanceMethods.StartCreateInstance("(Lcom/melnodex/onboarding/commons/entity/step/ObStep$ObStepType;Lcom/melnodex/onboarding/commons/entity/ObStatusInfo$State;)V", this.GetType(), __args);
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance("(Lcom/melnodex/onboarding/commons/entity/step/ObStep$ObStepType;Lcom/melnodex/onboarding/commons/entity/ObStatusInfo$State;)V", this, __args);
            }
            finally
            {
                // Keeps both argument wrappers reachable until the JNI call is over, so their Java
                // handles cannot be released by finalization while still referenced from `__args`.
                GC.KeepAlive(stepType);
                GC.KeepAlive(state);
            }
        }

        [Register(".ctor", "(Lcom/melnodex/onboarding/commons/entity/step/ObStep$ObStepType;Lcom/melnodex/onboarding/commons/entity/ObStatusInfo$State;Lcom/melnodex/onboarding/commons/entity/ObStatusInfo$AditionalInfoType;Ljava/lang/String;)V", "")]
        public unsafe ObStatusInfo(Com.Melnodex.Onboarding.Commons.Entity.Step.ObStep.ObStepType stepType, Com.Melnodex.Onboarding.Commons.Entity.ObStatusInfo.State state, Com.Melnodex.Onboarding.Commons.Entity.ObStatusInfo.AditionalInfoType additionalInfoType, string additionalInfo)
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            // The Java string is created before the `try` and deleted in its `finally`, so the
            // local reference is freed even if object creation throws.
            IntPtr native_additionalInfo = JNIEnv.NewString(additionalInfo);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue [4];
                __args[0] = new JniArgumentValue((stepType == null) ? IntPtr.Zero : ((global::Java.Lang.Object)stepType).Handle);
                __args[1] = new JniArgumentValue((state == null) ? IntPtr.Zero : ((global::Java.Lang.Object)state).Handle);
                // Same pattern as the two-argument constructor, with the extra enum and the Java
                // string appended in the order of the four-argument signature.
                __args[2] = new JniArgumentValue((additionalInfoType == null) ? IntPtr.Zero : ((global::Java.Lang.Object)additionalInfoType).Handle);
                __args[3] = new JniArgumentValue(native_additionalInfo);
                var __r = _members.InstanceMethods.StartCreateInstance("(Lcom/melnodex/onboarding/commons/entity/step/ObStep$ObStepType;Lcom/melnodex/onboarding/commons/entity/ObStatusInfo$State;Lcom/melnodex/onboarding/commons/entity/ObStatusInfo$AditionalInfoType;Ljava/lang/String;)V", this.GetType(), __args);
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance("(Lcom/melnodex/onboarding/commons/entity/step/ObStep$ObStepType;Lcom/melnodex/onboarding/commons/entity/ObStatusInfo$State;Lcom/melnodex/onboarding/commons/entity/ObStatusInfo$AditionalInfoType;Ljava/lang/String;)V", this, __args);
            }
            finally
            {
                // Only the string local reference is deleted here; the enum handles belong to
                // their wrappers, which are kept alive instead.
                JNIEnv.DeleteLocalRef(native_additionalInfo);
                GC.KeepAlive(stepType);
                GC.KeepAlive(state);
                GC.KeepAlive(additionalInfoType);
            }
        }

        public unsafe string AdditionalInfo
        {
            [Register("getAdditionalInfo", "()Ljava/lang/String;", "")]
            get
            {
                // A nonvirtual call runs this class's own Java getter. `GetString` with
                // `TransferLocalRef` copies the text into a managed string and releases the
                // returned local reference.
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod("getAdditionalInfo.()Ljava/lang/String;", this, null);
                return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        public unsafe Com.Melnodex.Onboarding.Commons.Entity.ObStatusInfo.AditionalInfoType AdditionalInfoType
        {
            [Register("getAdditionalInfoType", "()Lcom/melnodex/onboarding/commons/entity/ObStatusInfo$AditionalInfoType;", "")]
            get
            {
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod("getAdditionalInfoType.()Lcom/melnodex/onboarding/commons/entity/ObStatusInfo$AditionalInfoType;", this, null);
                // `GetObject` produces a managed `AditionalInfoType` peer for the returned Java
                // enum reference and takes ownership of that local reference.
                return global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Commons.Entity.ObStatusInfo.AditionalInfoType>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        public unsafe Com.Melnodex.Onboarding.Commons.Entity.Step.ObStep.ObStepType StepType
        {
            [Register("getStepType", "()Lcom/melnodex/onboarding/commons/entity/step/ObStep$ObStepType;", "")]
            get
            {
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod("getStepType.()Lcom/melnodex/onboarding/commons/entity/step/ObStep$ObStepType;", this, null);
                // Same conversion as `AdditionalInfoType`, for the step type passed to the
                // constructor.
                return global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Commons.Entity.Step.ObStep.ObStepType>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// This is a method rather than a property because C# does not allow a member named `State`
        /// beside the nested type `State`. The `AdditionalInfoType` property does not clash, since
        /// its nested type is spelled `AditionalInfoType`.
        /// </summary>
        [Register("getState", "()Lcom/melnodex/onboarding/commons/entity/ObStatusInfo$State;", "")]
        public unsafe Com.Melnodex.Onboarding.Commons.Entity.ObStatusInfo.State GetState()
        {
            var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod("getState.()Lcom/melnodex/onboarding/commons/entity/ObStatusInfo$State;", this, null);
            return global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Commons.Entity.ObStatusInfo.State>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Wrapper for the Java enum naming what `AdditionalInfo` holds. Its two constants are
        /// exposed as static properties.
        /// </summary>
        [Register("com/melnodex/onboarding/commons/entity/ObStatusInfo$AditionalInfoType", DoNotGenerateAcw = true)]
        public sealed class AditionalInfoType : global::Java.Lang.Enum
        {
            static readonly JniPeerMembers _members = new XAPeerMembers("com/melnodex/onboarding/commons/entity/ObStatusInfo$AditionalInfoType", typeof(AditionalInfoType));

            [Register("PERIOD_IN_SEC")]
            public static AditionalInfoType PeriodInSec
            {
                get
                {
                    // Each access reads the Java static field again and wraps the result; nothing
                    // is cached on the managed side.
                    var __v = _members.StaticFields.GetObjectValue("PERIOD_IN_SEC.Lcom/melnodex/onboarding/commons/entity/ObStatusInfo$AditionalInfoType;");
                    return global::Java.Lang.Object.GetObject<AditionalInfoType>(__v.Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            [Register("RETRIES")]
            public static AditionalInfoType Retries
            {
                get
                {
                    var __v = _members.StaticFields.GetObjectValue("RETRIES.Lcom/melnodex/onboarding/commons/entity/ObStatusInfo$AditionalInfoType;");
                    return global::Java.Lang.Object.GetObject<AditionalInfoType>(__v.Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            /// <summary>
            /// JNI class handle of the enum itself, separate from the outer class's handle.
            /// </summary>
            internal static IntPtr class_ref
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            public override JniPeerMembers JniPeerMembers
            {
                get { return _members; }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            protected override IntPtr ThresholdClass
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            protected override Type ThresholdType
            {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Used by `GetObject` and `GetArray` to wrap enum references returned from Java.
            /// </summary>
            internal AditionalInfoType(IntPtr javaReference, JniHandleOwnership transfer)
                : base(javaReference, transfer)
            {
            }

            [Register("valueOf", "(Ljava/lang/String;)Lcom/melnodex/onboarding/commons/entity/ObStatusInfo$AditionalInfoType;", "")]
            public static unsafe AditionalInfoType ValueOf(string p0)
            {
                // Converts the constant's name into a Java string local reference, which the
                // `finally` deletes whatever the call's outcome.
                IntPtr native_p0 = JNIEnv.NewString(p0);
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args[0] = new JniArgumentValue(native_p0);
                    // Calls the Java enum's static `valueOf`. A name matching no constant makes
                    // the Java side throw, and that surfaces as a Java exception in managed code.
                    var __rm = _members.StaticMethods.InvokeObjectMethod("valueOf.(Ljava/lang/String;)Lcom/melnodex/onboarding/commons/entity/ObStatusInfo$AditionalInfoType;", __args);
                    return global::Java.Lang.Object.GetObject<AditionalInfoType>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_p0);
                }
            }

            [Register("values", "()[Lcom/melnodex/onboarding/commons/entity/ObStatusInfo$AditionalInfoType;", "")]
            public static unsafe AditionalInfoType[] Values()
            {
                var __rm = _members.StaticMethods.InvokeObjectMethod("values.()[Lcom/melnodex/onboarding/commons/entity/ObStatusInfo$AditionalInfoType;", null);
                // `GetArray` builds a managed array with one `AditionalInfoType` wrapper per Java
                // element, then releases the Java array's local reference.
                return (AditionalInfoType[])JNIEnv.GetArray(__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof(AditionalInfoType));
            }
        }

        /// <summary>
        /// Wrapper for the Java enum of step states used by the constructors and `GetState`.
        /// </summary>
        [Register("com/melnodex/onboarding/commons/entity/ObStatusInfo$State", DoNotGenerateAcw = true)]
        public sealed class State : global::Java.Lang.Enum
        {
            static readonly JniPeerMembers _members = new XAPeerMembers("com/melnodex/onboarding/commons/entity/ObStatusInfo$State", typeof(State));

            /// <summary>
            /// Shared reader for all `State` constants. It takes the "NAME.signature" key of a
            /// static field, reads it, and wraps the returned reference; a key that names no field
            /// fails at lookup.
            /// </summary>
            static State GetField(string fieldSignature)
            {
                var __v = _members.StaticFields.GetObjectValue(fieldSignature);
                return global::Java.Lang.Object.GetObject<State>(__v.Handle, JniHandleOwnership.TransferLocalRef);
            }

            /// <summary>
            /// Like every constant below, this fetches the field through `GetField` on each access
            /// rather than holding a managed copy.
            /// </summary>
            [Register("DOC_SCAN_ERROR")]
            public static State DocScanError
            {
                get { return GetField("DOC_SCAN_ERROR.Lcom/melnodex/onboarding/commons/entity/ObStatusInfo$State;"); }
            }

            [Register("END")]
            public static State End
            {
                get { return GetField("END.Lcom/melnodex/onboarding/commons/entity/ObStatusInfo$State;"); }
            }

            [Register("ERROR")]
            public static State Error
            {
                get { return GetField("ERROR.Lcom/melnodex/onboarding/commons/entity/ObStatusInfo$State;"); }
            }

            [Register("ERROR_UPLOAD_FILE")]
            public static State ErrorUploadFile
            {
                get { return GetField("ERROR_UPLOAD_FILE.Lcom/melnodex/onboarding/commons/entity/ObStatusInfo$State;"); }
            }

            [Register("EXPIRED")]
            public static State Expired
            {
                get { return GetField("EXPIRED.Lcom/melnodex/onboarding/commons/entity/ObStatusInfo$State;"); }
            }

            [Register("FACIAL_SCAN")]
            public static State FacialScan
            {
                get { return GetField("FACIAL_SCAN.Lcom/melnodex/onboarding/commons/entity/ObStatusInfo$State;"); }
            }

            [Register("FACIAL_SCAN_ERROR")]
            public static State FacialScanError
            {
                get { return GetField("FACIAL_SCAN_ERROR.Lcom/melnodex/onboarding/commons/entity/ObStatusInfo$State;"); }
            }

            [Register("FACIAL_SCAN_TIMEOUT_ERROR")]
            public static State FacialScanTimeoutError
            {
                get { return GetField("FACIAL_SCAN_TIMEOUT_ERROR.Lcom/melnodex/onboarding/commons/entity/ObStatusInfo$State;"); }
            }

            [Register("PASSPORT_SCAN_ERROR")]
            public static State PassportScanError
            {
                get { return GetField("PASSPORT_SCAN_ERROR.Lcom/melnodex/onboarding/commons/entity/ObStatusInfo$State;"); }
            }

            [Register("START")]
            public static State Start
            {
                get { return GetField("START.Lcom/melnodex/onboarding/commons/entity/ObStatusInfo$State;"); }
            }

            [Register("UPLOADED")]
            public static State Uploaded
            {
                get { return GetField("UPLOADED.Lcom/melnodex/onboarding/commons/entity/ObStatusInfo$State;"); }
            }

            [Register("VIDEO_BACK_OK")]
            public static State VideoBackOk
            {
                get { return GetField("VIDEO_BACK_OK.Lcom/melnodex/onboarding/commons/entity/ObStatusInfo$State;"); }
            }

            [Register("VIDEO_BACK_START")]
            public static State VideoBackStart
            {
                get { return GetField("VIDEO_BACK_START.Lcom/melnodex/onboarding/commons/entity/ObStatusInfo$State;"); }
            }

            [Register("VIDEO_FRONT_OK")]
            public static State VideoFrontOk
            {
                get { return GetField("VIDEO_FRONT_OK.Lcom/melnodex/onboarding/commons/entity/ObStatusInfo$State;"); }
            }

            [Register("VIDEO_FRONT_START")]
            public static State VideoFrontStart
            {
                get { return GetField("VIDEO_FRONT_START.Lcom/melnodex/onboarding/commons/entity/ObStatusInfo$State;"); }
            }

            /// <summary>
            /// JNI class handle of the `State` enum, resolved through its own member cache.
            /// </summary>
            internal static IntPtr class_ref
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            public override JniPeerMembers JniPeerMembers
            {
                get { return _members; }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            protected override IntPtr ThresholdClass
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            protected override Type ThresholdType
            {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Wraps a Java `State` reference handed back by field reads, `valueOf`, `values` or
            /// `GetState`.
            /// </summary>
            internal State(IntPtr javaReference, JniHandleOwnership transfer)
                : base(javaReference, transfer)
            {
            }

            [Register("valueOf", "(Ljava/lang/String;)Lcom/melnodex/onboarding/commons/entity/ObStatusInfo$State;", "")]
            public static unsafe State ValueOf(string p0)
            {
                // Same string handling as `AditionalInfoType.ValueOf`: create the local reference,
                // call, and delete it in `finally`.
                IntPtr native_p0 = JNIEnv.NewString(p0);
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args[0] = new JniArgumentValue(native_p0);
                    var __rm = _members.StaticMethods.InvokeObjectMethod("valueOf.(Ljava/lang/String;)Lcom/melnodex/onboarding/commons/entity/ObStatusInfo$State;", __args);
                    return global::Java.Lang.Object.GetObject<State>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_p0);
                }
            }

            [Register("values", "()[Lcom/melnodex/onboarding/commons/entity/ObStatusInfo$State;", "")]
            public static unsafe State[] Values()
            {
                // Calls the Java static `values` with no arguments; the array returned holds every
                // constant the Java enum declares.
                var __rm = _members.StaticMethods.InvokeObjectMethod("values.()[Lcom/melnodex/onboarding/commons/entity/ObStatusInfo$State;", null);
                return (State[])JNIEnv.GetArray(__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof(State));
            }
        }
    }
}
