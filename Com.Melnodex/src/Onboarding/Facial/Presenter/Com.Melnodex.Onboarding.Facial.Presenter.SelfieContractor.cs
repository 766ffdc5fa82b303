using System;
using Android.Runtime;

namespace Com.Melnodex.Onboarding.Facial.Presenter;

/// <summary>
/// Defines the <c>com.melnodex.onboarding.facial.presenter.SelfieContractor</c> type. This
/// class will be removed in a future release.
/// </summary>
/// <remarks>
///   <para>Use the <tt>Com.Melnodex.Onboarding.Facial.Presenter.ISelfieContractor</tt>
/// type. This class will be removed in a future release.</para>
/// </remarks>
[Obsolete ("Use the 'Com.Melnodex.Onboarding.Facial.Presenter.ISelfieContractor' type. This class will be removed in a future release.", false)]
[global::Android.Runtime.Register ("com/melnodex/onboarding/facial/presenter/SelfieContractor", DoNotGenerateAcw = true)]
public abstract class SelfieContractor : global::Java.Lang.Object {
	#pragma warning disable 0169
	/// <summary>
	/// Defines the <c>com.melnodex.onboarding.facial.presenter.SelfieContractor.IS_PREVIEW_SELFIE</c> field. This field
	/// will be removed in a future release.
	/// </summary>
	/// <remarks>
	///   <para>Use the <tt>Com.Melnodex.Onboarding.Facial.Presenter.ISelfieContractor.IsPreviewSelfie</tt>
	/// field. This field will be removed in a future release.</para>
	/// </remarks>
	[Obsolete ("Use 'Com.Melnodex.Onboarding.Facial.Presenter.ISelfieContractor.IsPreviewSelfie'. This class will be removed in a future release.", false)]
	[global::Android.Runtime.Register ("IS_PREVIEW_SELFIE")]
	public const string IsPreviewSelfie = (string) "is_preview_selfie";
	#pragma warning restore 0169

	/// <summary>
	/// The internal constructor keeps code outside this assembly from creating or deriving from
	/// this type. The type only carries IsPreviewSelfie, which must hold the same value as
	/// ISelfieContractor.IsPreviewSelfie.
	/// </summary>
	internal SelfieContractor () {}
}
