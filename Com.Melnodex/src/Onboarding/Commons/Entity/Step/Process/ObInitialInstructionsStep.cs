/*
 * Binds a Java onboarding step class that extends InitialEndInstructionsStep and adds no behaviour
 * of its own. One static peer-members object supplies the class handle and managed type to every
 * property, and the public constructor uses it to create the Java object.
 */
using Android.Runtime;
using System;
using System.ComponentModel;
using System.Diagnostics;

namespace Com.Melnodex.Onboarding.Commons.Entity.Step.Process
{
    [global::Android.Runtime.Register("com/melnodex/onboarding/commons/entity/step/process/ObInitialInstructionsStep", DoNotGenerateAcw = true)]
    public class ObInitialInstructionsStep : global::Com.Melnodex.Onboarding.Commons.Entity.Step.Process.InitialEndInstructionsStep
    {
        /// <summary>
        /// Built once per class from the JNI class name; every member below reads it.
        /// </summary>
        private static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers("com/melnodex/onboarding/commons/entity/step/process/ObInitialInstructionsStep", typeof(ObInitialInstructionsStep));

        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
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
        /// Wraps an existing Java object; transfer states who owns the handle.
        /// </summary>
        protected ObInitialInstructionsStep(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [global::Android.Runtime.Register(".ctor", "()V", "")]
        public unsafe ObInitialInstructionsStep() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string signature = "()V";

            // A non-zero handle means a Java object is already bound, so no second one is created.
            if (Handle != IntPtr.Zero)
                return;

            // Allocates the object first; the handle is then owned by this wrapper before the
            // "()V" constructor runs.
            var reference = _members.InstanceMethods.StartCreateInstance(signature, GetType(), null);
            SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance(signature, this, null);
        }
    }
}
