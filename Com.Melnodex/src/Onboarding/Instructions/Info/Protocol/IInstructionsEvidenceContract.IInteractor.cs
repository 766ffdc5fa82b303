#pragma warning disable 1591

namespace Com.Melnodex.Onboarding.Instructions.Info.Protocol {
	public partial interface IInstructionsEvidenceContract {

		/// <java-name>com/melnodex/onboarding/instructions/info/Protocol/InstructionsEvidenceContract$Interactor</java-name>
		[global::Android.Runtime.Register ("com/melnodex/onboarding/instructions/info/Protocol/InstructionsEvidenceContract$Interactor", "", "Com.Melnodex.Onboarding.Instructions.Info.Protocol.IInstructionsEvidenceContract/IInteractorInvoker")]
		public partial interface IInteractor : global::Android.Runtime.IJavaObject {

			/// <java-name>eventBtnFinish</java-name>
			[global::Android.Runtime.Register ("eventBtnFinish", "(Lcom/melnodex/onboarding/commons/entity/step/ObStep$ObStepType;)V", "GetEventBtnFinish_Lcom_melnodex_onboarding_commons_entity_step_ObStep_ObStepType_Handler:Com.Melnodex.Onboarding.Instructions.Info.Protocol.IInstructionsEvidenceContract/IInteractorInvoker, OnBoardingSDK")]
			void EventBtnFinish (global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStep.ObStepType? stepType);

			/// <java-name>eventStartView</java-name>
			[global::Android.Runtime.Register ("eventStartView", "(Lcom/melnodex/onboarding/commons/entity/step/ObStep$ObStepType;)V", "GetEventStartView_Lcom_melnodex_onboarding_commons_entity_step_ObStep_ObStepType_Handler:Com.Melnodex.Onboarding.Instructions.Info.Protocol.IInstructionsEvidenceContract/IInteractorInvoker, OnBoardingSDK")]
			void EventStartView (global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStep.ObStepType? stepType);

		}
	}
}
