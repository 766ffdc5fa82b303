/*
 * Wraps an existing Java presenter class so managed code can create one and drive it through JNI.
 * The three-argument constructor passes a context, the start/end instructions activity and a step
 * type to the Java constructor. The read-only properties call the matching Java getters. The four
 * contract methods forward to Java with virtual dispatch, so the Java object's own implementation
 * of each one runs. BindView passes the view, and the other three pass no arguments.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Content;
using Android.Runtime;
using Java.Interop;
using Com.Melnodex.Onboarding.Instructions.Startendinstructions.View;
using Com.Melnodex.Onboarding.Instructions.Startendinstructions.Protocol;
using static Com.Melnodex.Onboarding.Commons.Entity.Step.ObStep;

namespace Com.Melnodex.Onboarding.Instructions.Startendinstructions.Presenter
{
    /// <summary>
    /// StartEndInstructionsPresenter.
    /// </summary>
    [Register("com/melnodex/onboarding/instructions/startendinstructions/Presenter/StartEndInstructionsPresenter", DoNotGenerateAcw = true)]
    public sealed class StartEndInstructionsPresenter : Java.Lang.Object, IStartEndInstructionsContract.IPresenter
    {
        /// <summary>
        /// Java peer members.
        /// </summary>
        private static readonly JniPeerMembers _members =
            new XAPeerMembers("com/melnodex/onboarding/instructions/startendinstructions/Presenter/StartEndInstructionsPresenter",
                              typeof(StartEndInstructionsPresenter));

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
        /// Gets the context.
        /// </summary>
        public unsafe Context Context
        {
            // Only a getter is registered, so the context can be read from managed code but not
            // replaced.
            [Register("getContext", "()Landroid/content/Context;", "")]
            get
            {
                // GetObject wraps the returned Java object, takes over the local reference, and
                // gives null when the Java getter returns null.
                return GetObject<Context>(_members.InstanceMethods.InvokeNonvirtualObjectMethod("getContext.()Landroid/content/Context;", this, null).Handle,
                                          JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Gets the startEndInstructionsActivity.
        /// </summary>
        public unsafe StartEndInstructionsActivity StartEndInstructionsActivity
        {
            [Register("getStartEndInstructionsActivity", "()Lcom/melnodex/onboarding/instructions/startendinstructions/View/StartEndInstructionsActivity;", "")]
            get
            {
                // Returns the activity wrapper for whatever Java object the getter yields; no
                // managed field caches it, so each read makes a fresh JNI call.
                return GetObject<StartEndInstructionsActivity>(_members.InstanceMethods.InvokeNonvirtualObjectMethod("getStartEndInstructionsActivity.()Lcom/melnodex/onboarding/instructions/startendinstructions/View/StartEndInstructionsActivity;", this, null).Handle,
                                                               JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Gets the stepType.
        /// </summary>
        public unsafe ObStepType StepType
        {
            // ObStepType is a Java object here, not a .NET enum, so it is read and passed by
            // handle like any other reference.
            [Register("getStepType", "()Lcom/melnodex/onboarding/commons/entity/step/ObStep$ObStepType;", "")]
            get
            {
                return GetObject<ObStepType>(_members.InstanceMethods.InvokeNonvirtualObjectMethod("getStepType.()Lcom/melnodex/onboarding/commons/entity/step/ObStep$ObStepType;", this, null).Handle,
                                             JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Initializes a new instance from a Java reference.
        /// </summary>
        /// <param name="javaReference"></param>
        /// <param name="transfer"></param>
        internal StartEndInstructionsPresenter(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }//StartEndInstructionsPresenter

        /// <summary>
        /// Initializes a new instance of the <see cref="StartEndInstructionsPresenter"/> class.
        /// </summary>
        /// <param name="context"></param> 
        /// <param name="startEndInstructionsActivity"></param> 
        /// <param name="stepType"></param> 
        [Register(".ctor", "(Landroid/content/Context;Lcom/melnodex/onboarding/instructions/startendinstructions/View/StartEndInstructionsActivity;Lcom/melnodex/onboarding/commons/entity/step/ObStep$ObStepType;)V", "")]
        public unsafe StartEndInstructionsPresenter(Context context,
                                              StartEndInstructionsActivity startEndInstructionsActivity,
                                              ObStepType stepType)
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // If a Java peer is already attached, the body returns at once and the three arguments
            // are never sent to a Java constructor.
            if (Handle != IntPtr.Zero)
            {
                return;
            }

            // The signature lists the parameter types in the same order as the argument slots
            // below; the start and finish calls share this one string so both target the same Java
            // constructor.
            const string signature = "(Landroid/content/Context;Lcom/melnodex/onboarding/instructions/startendinstructions/View/StartEndInstructionsActivity;Lcom/melnodex/onboarding/commons/entity/step/ObStep$ObStepType;)V";
            try
            {
                // Three stack slots, one for each constructor parameter, filled in signature
                // order: context, activity, step type.
                JniArgumentValue* args = stackalloc JniArgumentValue[3];
                // A null argument is sent as a zero handle, so Java receives null; no null checks
                // are made on the managed side.
                args[0] = new JniArgumentValue(context == null ? IntPtr.Zero : context.Handle);
                args[1] = new JniArgumentValue(startEndInstructionsActivity == null ? IntPtr.Zero : startEndInstructionsActivity.Handle);
                args[2] = new JniArgumentValue(stepType == null ? IntPtr.Zero : stepType.Handle);
                // Creation is split into three steps: the start call yields the new Java object,
                // SetHandle binds its local reference to this instance, and the finish call
                // completes creation with the same arguments.
                JniObjectReference reference = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
                SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(signature, this, args);
            }
            finally
            {
                // All three argument wrappers stay reachable until both creation calls have
                // returned, including when either call throws.
                GC.KeepAlive(context);
                GC.KeepAlive(startEndInstructionsActivity);
                GC.KeepAlive(stepType);
            }
        }//StartEndInstructionsPresenter

        // VIEW /////////////////////////////////////////////////////////////////////////////////////////////

        /// <summary>
        /// BindView.
        /// </summary>
        /// <param name="view"></param>
        [Register("bindView", "(Lcom/melnodex/onboarding/instructions/startendinstructions/Protocol/StartEndInstructionsContract$View;)V", "")]
        public unsafe void BindView(IStartEndInstructionsContract.IView view)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                // A null view is passed as a zero handle, which Java receives as null.
                args[0] = new JniArgumentValue(view == null ? IntPtr.Zero : view.Handle);
                // InvokeAbstractVoidMethod dispatches virtually on the Java object, unlike the
                // non-virtual getters above, so the bindView implementation of the object's actual
                // Java class is the one that runs.
                _members.InstanceMethods.InvokeAbstractVoidMethod("bindView.(Lcom/melnodex/onboarding/instructions/startendinstructions/Protocol/StartEndInstructionsContract$View;)V", this, args);
            }
            finally
            {
                // Keeps the view wrapper alive until the Java call has returned, so its handle
                // stays valid throughout.
                GC.KeepAlive(view);
            }
        }//BindView

        /// <summary>
        /// OnViewCreated.
        /// </summary>
        [Register("onViewCreated", "()V", "")]
        public unsafe void OnViewCreated()
        {
            // Forwarded with no arguments and no managed-side work; what happens once the view
            // exists is decided by the Java method.
            _members.InstanceMethods.InvokeAbstractVoidMethod("onViewCreated.()V", this, null);
        }//OnViewCreated

        /// <summary>
        /// OnClickedButton.
        /// </summary>
        [Register("onClickedButton", "()V", "")]
        public unsafe void OnClickedButton()
        {
            // Button handling is likewise left entirely to the Java implementation, reached
            // through the same virtual dispatch.
            _members.InstanceMethods.InvokeAbstractVoidMethod("onClickedButton.()V", this, null);
        }//OnClickedButton
   
        // UNBIND PRESENTER /////////////////////////////////////////////////////////////////////////////////

        /// <summary>
        /// UnbindView.
        /// </summary>
        [Register("unbindView", "()V", "")]
        public unsafe void UnbindView()
        {
            // Takes no argument and touches no managed state; the Java unbindView method alone
            // decides what unbinding does.
            _members.InstanceMethods.InvokeAbstractVoidMethod("unbindView.()V", this, null);
        }//UnbindView

    }//StartEndInstructionsPresenter
}//namespace
