/*
 * Exposes an existing Java activity to managed code. Every member forwards through JNI to the Java
 * method whose name and signature are registered on it, and the managed side keeps no state of its
 * own beyond the Java handle. Values read back arrive as JNI local references, which the wrapper
 * takes over. Values written are passed as the argument's handle, or as Java null. The public
 * constructor creates the Java object itself, while the handle constructor only wraps a Java
 * object that already exists, which is also the only way to get a WhenMappings instance.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;
using Com.Melnodex.Onboarding.Commons.Entity;
using Com.Melnodex.Onboarding.Commons.Entity.Step.Instructions;
using Com.Melnodex.Onboarding.Instructions.Info.Presenter;
using Com.Melnodex.Onboarding.Instructions.Info.Protocol;
using static Com.Melnodex.Onboarding.Commons.Entity.Step.ObStep;

namespace Com.Melnodex.Onboarding.Instructions.Info.View
{

    /// <summary>
    /// InstructionsEvidenceActivity.
    /// </summary>
    [Register("com/melnodex/onboarding/instructions/info/View/InstructionsEvidenceActivity", DoNotGenerateAcw = true)]
    public sealed class InstructionsEvidenceActivity : ObBaseActivity,
                                                       IInstructionsEvidenceContract.IView
    {
        /// <summary>
        /// Java peer members.
        /// </summary>
        private static readonly JniPeerMembers _members =
            new XAPeerMembers("com/melnodex/onboarding/instructions/info/View/InstructionsEvidenceActivity",
                              typeof(InstructionsEvidenceActivity));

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
        internal InstructionsEvidenceActivity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }//InstructionsEvidenceActivity

        /// <summary>
        /// Initializes a new instance of the <see cref="InstructionsEvidenceActivity"/> class.
        /// </summary>
        [Register(".ctor", "()V", "")]
        public unsafe InstructionsEvidenceActivity() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // The base call leaves the handle at zero, so a non-zero value here means a Java peer
            // was already attached to this instance before the body ran, and no second Java object
            // is created.
            if (Handle != IntPtr.Zero)
            {
                return;
            }

            // Asks for a Java instance of the type given by GetType() through the no-argument
            // signature; because the class is sealed, that type is always this activity.
            JniObjectReference reference = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
            // The handle is attached before FinishCreateInstance so creation completes on an
            // object already tied to this managed instance; TransferLocalRef lets the wrapper take
            // over the local reference returned by the start call.
            SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("()V", this, null);
        }//InstructionsEvidenceActivity

        /// <summary>Object received with the InstructionStepDataObject information</summary>
        public unsafe string INSTRUCTIONS_STEP_DATA_OBJECT
        {
            // The Register attribute names the Java method and its JNI signature, and the lookup
            // string below repeats them as name.signature; both must match the Java class exactly,
            // or the method lookup fails when the property is first read.
            [Register("getINSTRUCTIONS_STEP_DATA_OBJECT", "()Ljava/lang/String;", "")]
            get
            {
                // Calls the Java getter non-virtually, so the declared Java class's own method
                // runs. JNIEnv.GetString copies the result into a .NET string, releases the local
                // reference, and yields null when the Java result is null.
                return JNIEnv.GetString(_members.InstanceMethods.InvokeNonvirtualObjectMethod("getINSTRUCTIONS_STEP_DATA_OBJECT.()Ljava/lang/String;", this, null).Handle,
                                        JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>InstructionStepDataObject object</summary>
        private unsafe InstructionsStep.InstructionStepDataObject InstructionStepDataObject
        {
            // Private on the managed side, but it still reaches the public Java getter and setter
            // through the same registered lookups as the other properties.
            [Register("getInstructionStepDataObject", "()Lcom/melnodex/onboarding/commons/entity/step/instructions/InstructionsStep$InstructionStepDataObject;", "")]
            get
            {
                // GetObject returns the managed wrapper for the returned Java object, or null for
                // a null reference, and takes ownership of the local reference.
                return GetObject<InstructionsStep.InstructionStepDataObject>(_members.InstanceMethods.InvokeNonvirtualObjectMethod("getInstructionStepDataObject.()Lcom/melnodex/onboarding/commons/entity/step/instructions/InstructionsStep$InstructionStepDataObject;", this, null).Handle,
                                                                             JniHandleOwnership.TransferLocalRef);
            }
            [Register("setInstructionStepDataObject", "(Lcom/melnodex/onboarding/commons/entity/step/instructions/InstructionsStep$InstructionStepDataObject;)V", "")]
            set
            {
                try
                {
                    // A one-slot argument array allocated on the stack; it exists only for the
                    // duration of this call, which is why the accessor is marked unsafe.
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    // A null value is sent as a zero handle, which Java receives as null, so
                    // assigning null clears the value on the Java side rather than failing here.
                    args[0] = new JniArgumentValue(value == null ? IntPtr.Zero : value.Handle);
                    _members.InstanceMethods.InvokeNonvirtualVoidMethod("setInstructionStepDataObject.(Lcom/melnodex/onboarding/commons/entity/step/instructions/InstructionsStep$InstructionStepDataObject;)V", this, args);
                }
                finally
                {
                    // Keeps the managed wrapper reachable until the JNI call has returned, so a
                    // collection during the call cannot release its handle; being in finally, this
                    // also holds when the Java call throws.
                    GC.KeepAlive(value);
                }
            }
        }

        /// <summary>
        /// Gets the obStatusChanged.
        /// </summary>
        public unsafe IObStatusChanged ObStatusChanged
        {
            // Same getter and setter pattern as above; GetObject maps the returned Java object
            // onto the IObStatusChanged interface rather than a concrete class.
            [Register("getObStatusChanged", "()Lcom/melnodex/onboarding/commons/entity/ObStatusChanged;", "")]
            get
            {
                return GetObject<IObStatusChanged>(_members.InstanceMethods.InvokeNonvirtualObjectMethod("getObStatusChanged.()Lcom/melnodex/onboarding/commons/entity/ObStatusChanged;", this, null).Handle,
                                                   JniHandleOwnership.TransferLocalRef);
            }
            [Register("setObStatusChanged", "(Lcom/melnodex/onboarding/commons/entity/ObStatusChanged;)V", "")]
            set
            {
                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    args[0] = new JniArgumentValue(value == null ? IntPtr.Zero : value.Handle);
                    _members.InstanceMethods.InvokeNonvirtualVoidMethod("setObStatusChanged.(Lcom/melnodex/onboarding/commons/entity/ObStatusChanged;)V", this, args);
                }
                finally
                {
                    GC.KeepAlive(value);
                }
            }
        }

        /// <summary>
        /// Gets the presenter.
        /// </summary>
        public unsafe InstructionsEvidencePresenter Presenter
        {
            // Neither accessor keeps a managed copy of the presenter; each read and write goes to
            // the Java getPresenter or setPresenter method.
            [Register("getPresenter", "()Lcom/melnodex/onboarding/instructions/info/Presenter/InstructionsEvidencePresenter;", "")]
            get
            {
                return GetObject<InstructionsEvidencePresenter>(_members.InstanceMethods.InvokeNonvirtualObjectMethod("getPresenter.()Lcom/melnodex/onboarding/instructions/info/Presenter/InstructionsEvidencePresenter;", this, null).Handle,
                                                                JniHandleOwnership.TransferLocalRef);
            }
            [Register("setPresenter", "(Lcom/melnodex/onboarding/instructions/info/Presenter/InstructionsEvidencePresenter;)V", "")]
            set
            {
                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    args[0] = new JniArgumentValue(value == null ? IntPtr.Zero : value.Handle);
                    _members.InstanceMethods.InvokeNonvirtualVoidMethod("setPresenter.(Lcom/melnodex/onboarding/instructions/info/Presenter/InstructionsEvidencePresenter;)V", this, args);
                }
                finally
                {
                    GC.KeepAlive(value);
                }
            }
        }

        /// <summary>
        /// Step type
        /// </summary>
        public unsafe ObStepType StepType
        {
            // Only a Java getter is registered, so the step type can be read but not changed from
            // managed code through this class.
            [Register("getStepType", "()Lcom/melnodex/onboarding/commons/entity/step/ObStep$ObStepType;", "")]
            get
            {
                // ObStepType is handled as a Java object reference, so it is wrapped by GetObject
                // like the other properties and comes back as null if the Java getter returns
                // null.
                return GetObject<ObStepType>(_members.InstanceMethods.InvokeNonvirtualObjectMethod("getStepType.()Lcom/melnodex/onboarding/commons/entity/step/ObStep$ObStepType;", this, null).Handle,
                                             JniHandleOwnership.TransferLocalRef);
            }
        }

        // ON CLIC

        /// <summary>
        /// On click bnt.
        /// </summary>
        [Register("onClickBtn", "()V", "")]
        public unsafe void OnClickBtn()
        {
            // Forwards the click to the Java onClickBtn method, invoked non-virtually like the
            // accessors; nothing is done on the managed side before or after.
            _members.InstanceMethods.InvokeNonvirtualVoidMethod("onClickBtn.()V", this, null);
        }//OnClickBtn

        /// <summary>
        /// WhenMappings.
        /// </summary>
        [Register("com/melnodex/onboarding/instructions/info/View/InstructionsEvidenceActivity$WhenMappings", DoNotGenerateAcw = true)]
        public sealed class WhenMappings : Java.Lang.Object
        {
            /// <summary>
            /// Java peer members.
            /// </summary>
            private static readonly JniPeerMembers _members =
                new XAPeerMembers("com/melnodex/onboarding/instructions/info/View/InstructionsEvidenceActivity$WhenMappings",
                                  typeof(WhenMappings));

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
            internal WhenMappings(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }//WhenMappings

        }//WhenMappings

    }//InstructionsEvidenceActivity
}//namespace
