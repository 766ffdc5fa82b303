/*
 * Provides managed proxies that let .NET code call Java objects implementing the Interactor,
 * Presenter and View interfaces of InstructionsEvidenceContract over JNI, and let Java call
 * managed implementations of the same interfaces. Each invoker checks the incoming Java handle
 * against its interface before the base constructor runs, keeps a global reference to the object's
 * runtime class, and looks up each Java method ID on first use and caches it. Calls from managed
 * code pack arguments into a stack-allocated JValue array and go through JNIEnv.CallVoidMethod.
 * Calls from Java arrive through static n_ methods, whose delegates are built once by the handler
 * getters named in the interfaces' Register attributes. Dispose releases the class reference
 * before base disposal.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Instructions.Info.Protocol {
	/// <java-name>com/melnodex/onboarding/instructions/info/Protocol/InstructionsEvidenceContract</java-name>
	[global::Android.Runtime.Register ("com/melnodex/onboarding/instructions/info/Protocol/InstructionsEvidenceContract", "", "Com.Melnodex.Onboarding.Instructions.Info.Protocol.IInstructionsEvidenceContractInvoker")]
	public partial interface IInstructionsEvidenceContract : global::Android.Runtime.IJavaObject {

		[global::Android.Runtime.Register ("com/melnodex/onboarding/instructions/info/Protocol/InstructionsEvidenceContract$Interactor", DoNotGenerateAcw=true)]
		internal partial class IInteractorInvoker : global::Java.Lang.Object, global::Com.Melnodex.Onboarding.Instructions.Info.Protocol.IInstructionsEvidenceContract.IInteractor {

			/// <summary>
			/// Global reference to the runtime class of the wrapped Java object, which may be a
			/// concrete class rather than the interface; method IDs are resolved against it, so it
			/// stays nonzero from construction until Dispose.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Handle of the Java interface class, read from the static _members; it is static
			/// because Validate uses it before any instance exists.
			/// </summary>
			static IntPtr java_class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Returns the shared static descriptor, so every Interactor proxy uses one member
			/// table keyed by the Java interface name.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

		/// <summary>
		/// Exposes the per-instance class_ref instead of the interface class, so lookups made by
		/// the base type use the object's actual class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Reports the invoker type registered in _members as the managed type for this peer.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Maps a raw JNI handle to a managed IInteractor through the runtime's peer lookup;
		/// transfer states whether the caller's reference is handed over or left with the caller.
		/// </summary>
		public static global::Com.Melnodex.Onboarding.Instructions.Info.Protocol.IInstructionsEvidenceContract.IInteractor GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Instructions.Info.Protocol.IInstructionsEvidenceContract.IInteractor> (handle, transfer);
		}

		/// <summary>
		/// Runs as the argument to the base constructor, so an object that does not implement the
		/// Interactor interface raises InvalidCastException before any peer is created; the message
		/// names both the object's actual Java class and the expected interface.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.melnodex.onboarding.instructions.info.Protocol.InstructionsEvidenceContract.Interactor"));
			return handle;
		}

			/// <summary>
			/// Deletes the global class reference only when it is set, then zeroes it, so a second
			/// Dispose call does not delete the same reference twice; base disposal runs last.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// GetObjectClass returns a local reference that is valid only in the current JNI
			/// frame; it is promoted to a global reference for the life of the proxy, and the local
			/// one is deleted right away so the local reference table does not grow.
			/// </summary>
			public IInteractorInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
				this.class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Caches the Java-to-managed delegate for eventBtnFinish so it is created once and
			/// shared by every instance.
			/// </summary>
			static Delegate cb_eventBtnFinish_Lcom_melnodex_onboarding_commons_entity_step_ObStep_ObStepType_;
#pragma warning disable 0169
			/// <summary>
			/// Handler getter named in IInteractor's Register attribute; on first call it wraps
			/// n_EventBtnFinish in a delegate matching the native signature (environment pointer,
			/// this, one object reference, void return), and later calls return the cached
			/// delegate.
			/// </summary>
			static Delegate GetEventBtnFinish_Lcom_melnodex_onboarding_commons_entity_step_ObStep_ObStepType_Handler ()
			{
				if (cb_eventBtnFinish_Lcom_melnodex_onboarding_commons_entity_step_ObStep_ObStepType_ == null)
					cb_eventBtnFinish_Lcom_melnodex_onboarding_commons_entity_step_ObStep_ObStepType_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_EventBtnFinish_Lcom_melnodex_onboarding_commons_entity_step_ObStep_ObStepType_);
				return cb_eventBtnFinish_Lcom_melnodex_onboarding_commons_entity_step_ObStep_ObStepType_;
			}

			/// <summary>
			/// Entry point for Java calling eventBtnFinish on a managed implementation: both the
			/// receiver and the argument are looked up as managed peers with DoNotTransfer, so the
			/// JNI references stay owned by the Java caller, and the call is then dispatched to the
			/// managed EventBtnFinish.
			/// </summary>
			static void n_EventBtnFinish_Lcom_melnodex_onboarding_commons_entity_step_ObStep_ObStepType_ (IntPtr jnienv, IntPtr native__this, IntPtr native_stepType)
			{
				global::Com.Melnodex.Onboarding.Instructions.Info.Protocol.IInstructionsEvidenceContract.IInteractor __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Instructions.Info.Protocol.IInstructionsEvidenceContract.IInteractor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStep.ObStepType? stepType = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStep.ObStepType> (native_stepType, JniHandleOwnership.DoNotTransfer)!;
				__this.EventBtnFinish (stepType);
			}
#pragma warning restore 0169

			/// <summary>
			/// Per-instance cache of the eventBtnFinish method ID; zero means it has not been
			/// looked up yet.
			/// </summary>
			IntPtr id_eventBtnFinish_Lcom_melnodex_onboarding_commons_entity_step_ObStep_ObStepType_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.instructions.info.Protocol']/interface[@name='InstructionsEvidenceContract.Interactor']/method[@name='eventBtnFinish' and count(parameter)=1 and parameter[1][@type='com.melnodex.onboarding.commons.entity.step.ObStep.ObStepType']]"
			public unsafe void EventBtnFinish (global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStep.ObStepType? stepType)
			{
				// Looks the method up against class_ref on the first call only; the signature
				// string must match the Java declaration exactly (one ObStepType argument, void
				// return) or no method ID is found.
				if (id_eventBtnFinish_Lcom_melnodex_onboarding_commons_entity_step_ObStep_ObStepType_ == IntPtr.Zero)
					id_eventBtnFinish_Lcom_melnodex_onboarding_commons_entity_step_ObStep_ObStepType_ = JNIEnv.GetMethodID (class_ref, "eventBtnFinish", "(Lcom/melnodex/onboarding/commons/entity/step/ObStep$ObStepType;)V");
				// One slot for the single argument; a null stepType is passed as a null Java
				// reference (IntPtr.Zero) rather than dereferenced.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (stepType == null ? IntPtr.Zero : ((global::Java.Lang.Object) stepType).Handle);
				// Invokes the Java method on the wrapped object using the cached ID, so later
				// calls skip the lookup.
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_eventBtnFinish_Lcom_melnodex_onboarding_commons_entity_step_ObStep_ObStepType_, __args);
			}

			/// <summary>
			/// Delegate cache for eventStartView, built and shared the same way as the
			/// eventBtnFinish one.
			/// </summary>
			static Delegate cb_eventStartView_Lcom_melnodex_onboarding_commons_entity_step_ObStep_ObStepType_;
#pragma warning disable 0169
			/// <summary>
			/// Creates the eventStartView delegate on first request and returns the cached one
			/// afterwards.
			/// </summary>
			static Delegate GetEventStartView_Lcom_melnodex_onboarding_commons_entity_step_ObStep_ObStepType_Handler ()
			{
				if (cb_eventStartView_Lcom_melnodex_onboarding_commons_entity_step_ObStep_ObStepType_ == null)
					cb_eventStartView_Lcom_melnodex_onboarding_commons_entity_step_ObStep_ObStepType_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_EventStartView_Lcom_melnodex_onboarding_commons_entity_step_ObStep_ObStepType_);
				return cb_eventStartView_Lcom_melnodex_onboarding_commons_entity_step_ObStep_ObStepType_;
			}

			/// <summary>
			/// Resolves receiver and argument without taking reference ownership, then forwards to
			/// the managed EventStartView.
			/// </summary>
			static void n_EventStartView_Lcom_melnodex_onboarding_commons_entity_step_ObStep_ObStepType_ (IntPtr jnienv, IntPtr native__this, IntPtr native_stepType)
			{
				global::Com.Melnodex.Onboarding.Instructions.Info.Protocol.IInstructionsEvidenceContract.IInteractor __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Instructions.Info.Protocol.IInstructionsEvidenceContract.IInteractor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStep.ObStepType? stepType = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStep.ObStepType> (native_stepType, JniHandleOwnership.DoNotTransfer)!;
				__this.EventStartView (stepType);
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID cache for eventStartView, filled on the first managed call.
			/// </summary>
			IntPtr id_eventStartView_Lcom_melnodex_onboarding_commons_entity_step_ObStep_ObStepType_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.instructions.info.Protocol']/interface[@name='InstructionsEvidenceContract.Interactor']/method[@name='eventStartView' and count(parameter)=1 and parameter[1][@type='com.melnodex.onboarding.commons.entity.step.ObStep.ObStepType']]"
			public unsafe void EventStartView (global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStep.ObStepType? stepType)
			{
				// Same lazy lookup as eventBtnFinish; the two methods share the signature shape,
				// so only the name differs.
				if (id_eventStartView_Lcom_melnodex_onboarding_commons_entity_step_ObStep_ObStepType_ == IntPtr.Zero)
					id_eventStartView_Lcom_melnodex_onboarding_commons_entity_step_ObStep_ObStepType_ = JNIEnv.GetMethodID (class_ref, "eventStartView", "(Lcom/melnodex/onboarding/commons/entity/step/ObStep$ObStepType;)V");
				// A null stepType becomes IntPtr.Zero, the JNI null reference.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (stepType == null ? IntPtr.Zero : ((global::Java.Lang.Object) stepType).Handle);
				// Calls eventStartView on the Java object with the single packed argument.
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_eventStartView_Lcom_melnodex_onboarding_commons_entity_step_ObStep_ObStepType_, __args);
			}

			/// <summary>
			/// Static descriptor binding the Java interface name to this invoker type;
			/// java_class_ref, JniPeerMembers and ThresholdType all read from it.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/instructions/info/Protocol/InstructionsEvidenceContract$Interactor", typeof (IInstructionsEvidenceContract.IInteractorInvoker));
		}

		[Register ("com/melnodex/onboarding/instructions/info/Protocol/InstructionsEvidenceContract$Presenter", DoNotGenerateAcw=true)]
		internal partial class IPresenterInvoker : global::Java.Lang.Object, global::Com.Melnodex.Onboarding.Instructions.Info.Protocol.IInstructionsEvidenceContract.IPresenter {

			/// <summary>
			/// Global reference to the wrapped object's runtime class; used for every Presenter
			/// method lookup and released in Dispose.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Handle of the Presenter interface class, needed statically so Validate can run
			/// before the instance exists.
			/// </summary>
			static IntPtr java_class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Returns the shared Presenter member descriptor.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

		/// <summary>
		/// Uses the object's actual class held in class_ref.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Reports IPresenterInvoker, as registered in _members.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Converts a JNI handle to a managed IPresenter, with transfer deciding ownership of the
		/// reference.
		/// </summary>
		public static global::Com.Melnodex.Onboarding.Instructions.Info.Protocol.IInstructionsEvidenceContract.IPresenter GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Instructions.Info.Protocol.IInstructionsEvidenceContract.IPresenter> (handle, transfer);
		}

		/// <summary>
		/// Rejects handles whose Java object does not implement the Presenter interface, throwing
		/// before the base constructor takes the handle.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.melnodex.onboarding.instructions.info.Protocol.InstructionsEvidenceContract.Presenter"));
			return handle;
		}

			/// <summary>
			/// Releases class_ref once and zeroes it, so repeated disposal leaves nothing to
			/// delete.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Promotes the local class reference to a global one and frees the local reference
			/// immediately.
			/// </summary>
			public IPresenterInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
				this.class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Cached delegate for Java calls to bindView, shared across instances.
			/// </summary>
			static Delegate cb_bindView_Lcom_melnodex_onboarding_instructions_info_Protocol_InstructionsEvidenceContract_View_Landroid_content_Context_Lcom_melnodex_onboarding_instructions_info_View_InstructionsEvidenceActivity_;
#pragma warning disable 0169
			/// <summary>
			/// Wraps n_BindView on first request; its delegate type takes three object references
			/// after the environment and receiver pointers.
			/// </summary>
			static Delegate GetBindView_Lcom_melnodex_onboarding_instructions_info_Protocol_InstructionsEvidenceContract_View_Landroid_content_Context_Lcom_melnodex_onboarding_instructions_info_View_InstructionsEvidenceActivity_Handler ()
			{
				if (cb_bindView_Lcom_melnodex_onboarding_instructions_info_Protocol_InstructionsEvidenceContract_View_Landroid_content_Context_Lcom_melnodex_onboarding_instructions_info_View_InstructionsEvidenceActivity_ == null)
					cb_bindView_Lcom_melnodex_onboarding_instructions_info_Protocol_InstructionsEvidenceContract_View_Landroid_content_Context_Lcom_melnodex_onboarding_instructions_info_View_InstructionsEvidenceActivity_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_BindView_Lcom_melnodex_onboarding_instructions_info_Protocol_InstructionsEvidenceContract_View_Landroid_content_Context_Lcom_melnodex_onboarding_instructions_info_View_InstructionsEvidenceActivity_);
				return cb_bindView_Lcom_melnodex_onboarding_instructions_info_Protocol_InstructionsEvidenceContract_View_Landroid_content_Context_Lcom_melnodex_onboarding_instructions_info_View_InstructionsEvidenceActivity_;
			}

			/// <summary>
			/// Java-to-managed path for bindView: all four handles are resolved with DoNotTransfer;
			/// the context lookup carries no null-forgiving operator and so stays nullable,
			/// matching the interface's Context? parameter, while view and activity are asserted
			/// non-null.
			/// </summary>
			static void n_BindView_Lcom_melnodex_onboarding_instructions_info_Protocol_InstructionsEvidenceContract_View_Landroid_content_Context_Lcom_melnodex_onboarding_instructions_info_View_InstructionsEvidenceActivity_ (IntPtr jnienv, IntPtr native__this, IntPtr native_view, IntPtr native_context, IntPtr native_instructionsEvidenceActivity)
			{
				global::Com.Melnodex.Onboarding.Instructions.Info.Protocol.IInstructionsEvidenceContract.IPresenter __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Instructions.Info.Protocol.IInstructionsEvidenceContract.IPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Com.Melnodex.Onboarding.Instructions.Info.Protocol.IInstructionsEvidenceContract.IView view = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Instructions.Info.Protocol.IInstructionsEvidenceContract.IView> (native_view, JniHandleOwnership.DoNotTransfer)!;
				global::Android.Content.Context? context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
				global::Com.Melnodex.Onboarding.Instructions.Info.View.InstructionsEvidenceActivity? instructionsEvidenceActivity = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Instructions.Info.View.InstructionsEvidenceActivity> (native_instructionsEvidenceActivity, JniHandleOwnership.DoNotTransfer)!;
				__this.BindView (view, context, instructionsEvidenceActivity);
			}
#pragma warning restore 0169

			/// <summary>
			/// Per-instance bindView method ID, zero until the first managed call.
			/// </summary>
			IntPtr id_bindView_Lcom_melnodex_onboarding_instructions_info_Protocol_InstructionsEvidenceContract_View_Landroid_content_Context_Lcom_melnodex_onboarding_instructions_info_View_InstructionsEvidenceActivity_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.instructions.info.Protocol']/interface[@name='InstructionsEvidenceContract.Presenter']/method[@name='bindView' and count(parameter)=3 and parameter[1][@type='com.melnodex.onboarding.instructions.info.Protocol.InstructionsEvidenceContract.View'] and parameter[2][@type='android.content.Context'] and parameter[3][@type='com.melnodex.onboarding.instructions.info.View.InstructionsEvidenceActivity']]"
			public unsafe void BindView (global::Com.Melnodex.Onboarding.Instructions.Info.Protocol.IInstructionsEvidenceContract.IView view, global::Android.Content.Context? context, global::Com.Melnodex.Onboarding.Instructions.Info.View.InstructionsEvidenceActivity instructionsEvidenceActivity)
			{
				// The signature lists View, Context and InstructionsEvidenceActivity in that
				// order, and the argument slots below must follow the same order.
				if (id_bindView_Lcom_melnodex_onboarding_instructions_info_Protocol_InstructionsEvidenceContract_View_Landroid_content_Context_Lcom_melnodex_onboarding_instructions_info_View_InstructionsEvidenceActivity_ == IntPtr.Zero)
					id_bindView_Lcom_melnodex_onboarding_instructions_info_Protocol_InstructionsEvidenceContract_View_Landroid_content_Context_Lcom_melnodex_onboarding_instructions_info_View_InstructionsEvidenceActivity_ = JNIEnv.GetMethodID (class_ref, "bindView", "(Lcom/melnodex/onboarding/instructions/info/Protocol/InstructionsEvidenceContract$View;Landroid/content/Context;Lcom/melnodex/onboarding/instructions/info/View/InstructionsEvidenceActivity;)V");
				// Three JValue slots, one per parameter; for example BindView(view, null,
				// activity) packs view.Handle, IntPtr.Zero and activity.Handle.
				JValue* __args = stackalloc JValue [3];
				// Each argument is checked for null separately, so any of the three may be passed
				// as a Java null without a cast on a null reference.
				__args [0] = new JValue (view == null ? IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
				__args [1] = new JValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [2] = new JValue (instructionsEvidenceActivity == null ? IntPtr.Zero : ((global::Java.Lang.Object) instructionsEvidenceActivity).Handle);
				// Calls bindView on the wrapped Java object with the three packed references.
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_bindView_Lcom_melnodex_onboarding_instructions_info_Protocol_InstructionsEvidenceContract_View_Landroid_content_Context_Lcom_melnodex_onboarding_instructions_info_View_InstructionsEvidenceActivity_, __args);
			}

			/// <summary>
			/// Delegate cache for Java calls to onClickedButton.
			/// </summary>
			static Delegate cb_onClickedButton_Lcom_melnodex_onboarding_commons_entity_step_ObStep_ObStepType_;
#pragma warning disable 0169
			/// <summary>
			/// Creates the onClickedButton delegate once; it has the same native shape as the
			/// step-type methods of the Interactor.
			/// </summary>
			static Delegate GetOnClickedButton_Lcom_melnodex_onboarding_commons_entity_step_ObStep_ObStepType_Handler ()
			{
				if (cb_onClickedButton_Lcom_melnodex_onboarding_commons_entity_step_ObStep_ObStepType_ == null)
					cb_onClickedButton_Lcom_melnodex_onboarding_commons_entity_step_ObStep_ObStepType_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnClickedButton_Lcom_melnodex_onboarding_commons_entity_step_ObStep_ObStepType_);
				return cb_onClickedButton_Lcom_melnodex_onboarding_commons_entity_step_ObStep_ObStepType_;
			}

			/// <summary>
			/// Resolves the Presenter and the step type as managed peers and forwards to the
			/// managed OnClickedButton.
			/// </summary>
			static void n_OnClickedButton_Lcom_melnodex_onboarding_commons_entity_step_ObStep_ObStepType_ (IntPtr jnienv, IntPtr native__this, IntPtr native_stepType)
			{
				global::Com.Melnodex.Onboarding.Instructions.Info.Protocol.IInstructionsEvidenceContract.IPresenter __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Instructions.Info.Protocol.IInstructionsEvidenceContract.IPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStep.ObStepType? stepType = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStep.ObStepType> (native_stepType, JniHandleOwnership.DoNotTransfer)!;
				__this.OnClickedButton (stepType);
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached onClickedButton method ID, looked up on the first managed call.
			/// </summary>
			IntPtr id_onClickedButton_Lcom_melnodex_onboarding_commons_entity_step_ObStep_ObStepType_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.instructions.info.Protocol']/interface[@name='InstructionsEvidenceContract.Presenter']/method[@name='onClickedButton' and count(parameter)=1 and parameter[1][@type='com.melnodex.onboarding.commons.entity.step.ObStep.ObStepType']]"
			public unsafe void OnClickedButton (global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStep.ObStepType? stepType)
			{
				// Resolved against class_ref with a one-argument, void signature.
				if (id_onClickedButton_Lcom_melnodex_onboarding_commons_entity_step_ObStep_ObStepType_ == IntPtr.Zero)
					id_onClickedButton_Lcom_melnodex_onboarding_commons_entity_step_ObStep_ObStepType_ = JNIEnv.GetMethodID (class_ref, "onClickedButton", "(Lcom/melnodex/onboarding/commons/entity/step/ObStep$ObStepType;)V");
				// A null step type is sent as a Java null.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (stepType == null ? IntPtr.Zero : ((global::Java.Lang.Object) stepType).Handle);
				// Invokes onClickedButton on the Java Presenter.
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onClickedButton_Lcom_melnodex_onboarding_commons_entity_step_ObStep_ObStepType_, __args);
			}

			/// <summary>
			/// Delegate cache for Java calls to starViewBam, used under that exact Java name.
			/// </summary>
			static Delegate cb_starViewBam_Lcom_melnodex_onboarding_commons_entity_step_ObStep_ObStepType_;
#pragma warning disable 0169
			/// <summary>
			/// Builds the starViewBam delegate on first request and reuses it afterwards.
			/// </summary>
			static Delegate GetStarViewBam_Lcom_melnodex_onboarding_commons_entity_step_ObStep_ObStepType_Handler ()
			{
				if (cb_starViewBam_Lcom_melnodex_onboarding_commons_entity_step_ObStep_ObStepType_ == null)
					cb_starViewBam_Lcom_melnodex_onboarding_commons_entity_step_ObStep_ObStepType_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_StarViewBam_Lcom_melnodex_onboarding_commons_entity_step_ObStep_ObStepType_);
				return cb_starViewBam_Lcom_melnodex_onboarding_commons_entity_step_ObStep_ObStepType_;
			}

			/// <summary>
			/// Resolves the receiver and the step type, then calls the managed StarViewBam.
			/// </summary>
			static void n_StarViewBam_Lcom_melnodex_onboarding_commons_entity_step_ObStep_ObStepType_ (IntPtr jnienv, IntPtr native__this, IntPtr native_stepType)
			{
				global::Com.Melnodex.Onboarding.Instructions.Info.Protocol.IInstructionsEvidenceContract.IPresenter __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Instructions.Info.Protocol.IInstructionsEvidenceContract.IPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStep.ObStepType? stepType = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStep.ObStepType> (native_stepType, JniHandleOwnership.DoNotTransfer)!;
				__this.StarViewBam (stepType);
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached starViewBam method ID, zero until first use.
			/// </summary>
			IntPtr id_starViewBam_Lcom_melnodex_onboarding_commons_entity_step_ObStep_ObStepType_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.instructions.info.Protocol']/interface[@name='InstructionsEvidenceContract.Presenter']/method[@name='starViewBam' and count(parameter)=1 and parameter[1][@type='com.melnodex.onboarding.commons.entity.step.ObStep.ObStepType']]"
			public unsafe void StarViewBam (global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStep.ObStepType? stepType)
			{
				// The lookup string must keep the Java name starViewBam exactly, since JNI matches
				// by name and signature.
				if (id_starViewBam_Lcom_melnodex_onboarding_commons_entity_step_ObStep_ObStepType_ == IntPtr.Zero)
					id_starViewBam_Lcom_melnodex_onboarding_commons_entity_step_ObStep_ObStepType_ = JNIEnv.GetMethodID (class_ref, "starViewBam", "(Lcom/melnodex/onboarding/commons/entity/step/ObStep$ObStepType;)V");
				// One slot for the step type; a null becomes IntPtr.Zero.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (stepType == null ? IntPtr.Zero : ((global::Java.Lang.Object) stepType).Handle);
				// Invokes starViewBam on the wrapped Java object.
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_starViewBam_Lcom_melnodex_onboarding_commons_entity_step_ObStep_ObStepType_, __args);
			}

			/// <summary>
			/// Delegate cache for Java calls to unbindView.
			/// </summary>
			static Delegate cb_unbindView;
#pragma warning disable 0169
			/// <summary>
			/// Wraps n_UnbindView on first request; its delegate type carries only the environment
			/// and receiver pointers.
			/// </summary>
			static Delegate GetUnbindViewHandler ()
			{
				if (cb_unbindView == null)
					cb_unbindView = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_UnbindView);
				return cb_unbindView;
			}

			/// <summary>
			/// Only the receiver needs resolving, since unbindView takes no arguments.
			/// </summary>
			static void n_UnbindView (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Melnodex.Onboarding.Instructions.Info.Protocol.IInstructionsEvidenceContract.IPresenter __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Instructions.Info.Protocol.IInstructionsEvidenceContract.IPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.UnbindView ();
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached unbindView method ID, zero until the first managed call.
			/// </summary>
			IntPtr id_unbindView;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.instructions.info.Protocol']/interface[@name='InstructionsEvidenceContract.Presenter']/method[@name='unbindView' and count(parameter)=0]"
			public void UnbindView ()
			{
				// Looked up with the no-argument, void signature "()V".
				if (id_unbindView == IntPtr.Zero)
					id_unbindView = JNIEnv.GetMethodID (class_ref, "unbindView", "()V");
				// With no arguments there is no JValue array, so this method needs no unsafe
				// context and uses the CallVoidMethod overload that takes only the object and
				// method ID.
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_unbindView);
			}

			/// <summary>
			/// Static descriptor for the Presenter interface, read by java_class_ref,
			/// JniPeerMembers and ThresholdType.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/instructions/info/Protocol/InstructionsEvidenceContract$Presenter", typeof (IInstructionsEvidenceContract.IPresenterInvoker));
		}

		[Register ("com/melnodex/onboarding/instructions/info/Protocol/InstructionsEvidenceContract$View", DoNotGenerateAcw=true)]
		internal partial class IViewInvoker : global::Java.Lang.Object, global::Com.Melnodex.Onboarding.Instructions.Info.Protocol.IInstructionsEvidenceContract.IView {

			/// <summary>
			/// Global class reference for the wrapped View object; this invoker declares no
			/// interface methods, so the reference is only exposed through ThresholdClass and
			/// released in Dispose.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// View interface class handle used by Validate.
			/// </summary>
			static IntPtr java_class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Returns the shared View member descriptor.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

		/// <summary>
		/// Exposes the object's runtime class through class_ref.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Reports IViewInvoker as the managed peer type.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Maps a JNI handle to a managed IView; BindView calls on a Presenter pass such a view to
		/// Java.
		/// </summary>
		public static global::Com.Melnodex.Onboarding.Instructions.Info.Protocol.IInstructionsEvidenceContract.IView GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Instructions.Info.Protocol.IInstructionsEvidenceContract.IView> (handle, transfer);
		}

		/// <summary>
		/// Throws InvalidCastException for objects that do not implement the View interface, before
		/// the base constructor accepts the handle.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.melnodex.onboarding.instructions.info.Protocol.InstructionsEvidenceContract.View"));
			return handle;
		}

			/// <summary>
			/// Frees the class reference once and clears it before base disposal.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Obtains the object's class as a local reference, keeps a global copy and deletes the
			/// local one.
			/// </summary>
			public IViewInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
				this.class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Static descriptor naming the Java View interface and tying it to this invoker type.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/instructions/info/Protocol/InstructionsEvidenceContract$View", typeof (IInstructionsEvidenceContract.IViewInvoker));
		}
	}
}
