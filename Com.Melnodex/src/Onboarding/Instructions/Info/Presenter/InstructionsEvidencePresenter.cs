/*
 * Drives a Java presenter from managed code. BindView hands it a view contract, a Context and the
 * activity. OnClickedButton and StarViewBam forward a step type, and UnbindView takes no
 * arguments. Each call converts managed wrappers into JNI handles, calls the Java method directly
 * on the wrapped object, and keeps the arguments alive until the call returns.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Instructions.Info.Presenter {

	[global::Android.Runtime.Register ("com/melnodex/onboarding/instructions/info/Presenter/InstructionsEvidencePresenter", DoNotGenerateAcw=true)]
	public sealed partial class InstructionsEvidencePresenter : global::Java.Lang.Object, global::Com.Melnodex.Onboarding.Instructions.Info.Protocol.IInstructionsEvidenceContract.IPresenter {
		/// <summary>
		/// The package path includes 'Presenter' with a capital P. JNI names are case-sensitive, so
		/// this must match the Java class exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/instructions/info/Presenter/InstructionsEvidencePresenter", typeof (InstructionsEvidencePresenter));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Internal, so presenter wrappers come only from runtime wrapping of an existing Java
		/// instance.
		/// </summary>
		internal InstructionsEvidencePresenter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Binds to the Java bindView method, which takes a view contract, a Context and the
		/// activity, and returns void.
		/// </summary>
		[Register ("bindView", "(Lcom/melnodex/onboarding/instructions/info/Protocol/InstructionsEvidenceContract$View;Landroid/content/Context;Lcom/melnodex/onboarding/instructions/info/View/InstructionsEvidenceActivity;)V", "")]
		public unsafe void BindView (global::Com.Melnodex.Onboarding.Instructions.Info.Protocol.IInstructionsEvidenceContract.IView view, global::Android.Content.Context context, global::Com.Melnodex.Onboarding.Instructions.Info.View.InstructionsEvidenceActivity instructionsEvidenceActivity)
		{
			const string __id = "bindView.(Lcom/melnodex/onboarding/instructions/info/Protocol/InstructionsEvidenceContract$View;Landroid/content/Context;Lcom/melnodex/onboarding/instructions/info/View/InstructionsEvidenceActivity;)V";
			try {
				// Three slots, filled in the order of the JNI signature. Reordering them would
				// pass objects to the wrong Java parameters.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// The view is typed as an interface, so it is cast to Java.Lang.Object to reach
				// its handle. An implementation that does not derive from Java.Lang.Object throws
				// InvalidCastException here. A null view becomes Java null.
				__args [0] = new JniArgumentValue ((view == null) ? IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
				__args [1] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [2] = new JniArgumentValue ((instructionsEvidenceActivity == null) ? IntPtr.Zero : ((global::Java.Lang.Object) instructionsEvidenceActivity).Handle);
				// Non-virtual dispatch is enough because the class is sealed: no managed subclass
				// can override bindView.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				// All three wrappers stay reachable until the Java call has returned, even if it
				// throws.
				GC.KeepAlive (view);
				GC.KeepAlive (context);
				GC.KeepAlive (instructionsEvidenceActivity);
			}
		}

		[Register ("onClickedButton", "(Lcom/melnodex/onboarding/commons/entity/step/ObStep$ObStepType;)V", "")]
		public unsafe void OnClickedButton (global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStep.ObStepType stepType)
		{
			const string __id = "onClickedButton.(Lcom/melnodex/onboarding/commons/entity/step/ObStep$ObStepType;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null step type is passed as Java null, and the Java side decides how to handle
				// it.
				__args [0] = new JniArgumentValue ((stepType == null) ? IntPtr.Zero : ((global::Java.Lang.Object) stepType).Handle);
				// Calls the Java onClickedButton implementation directly, skipping virtual lookup.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (stepType);
			}
		}

		[Register ("starViewBam", "(Lcom/melnodex/onboarding/commons/entity/step/ObStep$ObStepType;)V", "")]
		public unsafe void StarViewBam (global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStep.ObStepType stepType)
		{
			// Same marshalling as OnClickedButton, with only the target Java method different.
			const string __id = "starViewBam.(Lcom/melnodex/onboarding/commons/entity/step/ObStep$ObStepType;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((stepType == null) ? IntPtr.Zero : ((global::Java.Lang.Object) stepType).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the step-type wrapper alive so its handle stays valid during the call.
				GC.KeepAlive (stepType);
			}
		}

		[Register ("unbindView", "()V", "")]
		public unsafe void UnbindView ()
		{
			const string __id = "unbindView.()V";
			// The signature has no parameters, so a null argument pointer is passed and no stack
			// buffer is needed.
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, null);
		}
	}
}
