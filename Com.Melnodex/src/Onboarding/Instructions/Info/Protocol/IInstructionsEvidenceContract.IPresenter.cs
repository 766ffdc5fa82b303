#pragma warning disable 1591

namespace Com.Melnodex.Onboarding.Instructions.Info.Protocol {
	public partial interface IInstructionsEvidenceContract {

		/// <java-name>com/melnodex/onboarding/instructions/info/Protocol/InstructionsEvidenceContract$Presenter</java-name>
		[global::Android.Runtime.Register ("com/melnodex/onboarding/instructions/info/Protocol/InstructionsEvidenceContract$Presenter", "", "Com.Melnodex.Onboarding.Instructions.Info.Protocol.IInstructionsEvidenceContract/IPresenterInvoker")]
		public partial interface IPresenter : global::Android.Runtime.IJavaObject {

			/// <java-name>bindView</java-name>
			[global::Android.Runtime.Register ("bindView", "(Lcom/melnodex/onboarding/instructions/info/Protocol/InstructionsEvidenceContract$View;Landroid/content/Context;Lcom/melnodex/onboarding/instructions/info/View/InstructionsEvidenceActivity;)V", "GetBindView_Lcom_melnodex_onboarding_instructions_info_Protocol_InstructionsEvidenceContract_View_Landroid_content_Context_Lcom_melnodex_onboarding_instructions_info_View_InstructionsEvidenceActivity_Handler:Com.Melnodex.Onboarding.Instructions.Info.Protocol.IInstructionsEvidenceContract/IPresenterInvoker, OnBoardingSDK")]
			void BindView (global::Com.Melnodex.Onboarding.Instructions.Info.Protocol.IInstructionsEvidenceContract.IView view, global::Android.Content.Context? context, global::Com.Melnodex.Onboarding.Instructions.Info.View.InstructionsEvidenceActivity instructionsEvidenceActivity);

			/// <java-name>onClickedButton</java-name>
			[global::Android.Runtime.Register ("onClickedButton", "(Lcom/melnodex/onboarding/commons/entity/step/ObStep$ObStepType;)V", "GetOnClickedButton_Lcom_melnodex_onboarding_commons_entity_step_ObStep_ObStepType_Handler:Com.Melnodex.Onboarding.Instructions.Info.Protocol.IInstructionsEvidenceContract/IPresenterInvoker, OnBoardingSDK")]
			void OnClickedButton (global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStep.ObStepType? stepType);

			/// <java-name>starViewBam</java-name>
			[global::Android.Runtime.Register ("starViewBam", "(Lcom/melnodex/onboarding/commons/entity/step/ObStep$ObStepType;)V", "GetStarViewBam_Lcom_melnodex_onboarding_commons_entity_step_ObStep_ObStepType_Handler:Com.Melnodex.Onboarding.Instructions.Info.Protocol.IInstructionsEvidenceContract/IPresenterInvoker, OnBoardingSDK")]
			void StarViewBam (global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStep.ObStepType? stepType);

			/// <java-name>unbindView</java-name>
			[global::Android.Runtime.Register ("unbindView", "()V", "GetUnbindViewHandler:Com.Melnodex.Onboarding.Instructions.Info.Protocol.IInstructionsEvidenceContract/IPresenterInvoker, OnBoardingSDK")]
			void UnbindView ();

		}
	}
}
