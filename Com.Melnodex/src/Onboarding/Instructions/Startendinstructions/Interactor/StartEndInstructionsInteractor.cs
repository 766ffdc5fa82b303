using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Instructions.Startendinstructions.Interactor
{
    /// <summary>
    /// StartEndInstructionsInteractor.
    /// </summary>
    [Register("com/melnodex/onboarding/instructions/startendinstructions/Interactor/StartEndInstructionsInteractor", DoNotGenerateAcw = true)]
    public sealed class StartEndInstructionsInteractor : Java.Lang.Object,
                                                         Com.Melnodex.Onboarding.Instructions.Startendinstructions.Protocol.IStartEndInstructionsContract.IInteractor
    {
        /// <summary>
        /// Java peer members.
        /// </summary>
        private static readonly JniPeerMembers _members =
            new XAPeerMembers("com/melnodex/onboarding/instructions/startendinstructions/Interactor/StartEndInstructionsInteractor",
                              typeof(StartEndInstructionsInteractor));

        /// <summary>
        /// Java class reference.
        /// </summary>
        internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

        /// <summary>
        /// Gets the peer members.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers => _members;

        /// <summary>
        /// Gets the threshold class.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        /// <summary>
        /// Gets the threshold type.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override Type ThresholdType => _members.ManagedPeerType;

        /// <summary>
        /// Initializes a new instance from a Java reference.
        /// </summary>
        /// <param name="javaReference"></param>
        /// <param name="transfer"></param>
        internal StartEndInstructionsInteractor(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }//StartEndInstructionsInteractor

        /// <summary>
        /// Initializes a new instance of the <see cref="StartEndInstructionsInteractor"/> class.
        /// </summary>
        [Register(".ctor", "()V", "")]
        public unsafe StartEndInstructionsInteractor() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Creation is skipped when a Java instance already backs this wrapper, for example one
            // created from Java, so no second object is made.
            if (Handle != IntPtr.Zero)
            {
                return;
            }

            // "()V" is the no-argument constructor's descriptor, and the same string must reach
            // both creation calls. This step allocates the object but does not run the
            // constructor.
            JniObjectReference reference = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
            // The peer is registered before the constructor runs, so callbacks made during
            // construction reach this wrapper. The local reference is handed over and released.
            SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
            // This runs the Java constructor on the allocated object.
            _members.InstanceMethods.FinishCreateInstance("()V", this, null);
        }//StartEndInstructionsInteractor

    }//StartEndInstructionsInteractor    
}//namespace
