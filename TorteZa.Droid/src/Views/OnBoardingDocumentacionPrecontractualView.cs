/*
 * Onboarding fragment listing the pre-contract documents, each opened before signing, placed in
 * the OnBoardingMainViewModel host's onBoardingInterior and kept on the back stack.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The pre-contract documents, each opened before signing.
    /// </summary>
    [MvxFragmentPresentation(typeof(OnBoardingMainViewModel), Resource.Id.onBoardingInterior, true)]
    [Register("torteza.droid.views.OnBoardingDocumentacionPrecontractualView")]
    public class OnBoardingDocumentacionPrecontractualView : BaseFragment<OnBoardingDocumentacionPrecontractualViewModel>
    {
        /// <summary>
        /// BaseFragment takes the pre-contract layout from this override.
        /// </summary>
        protected override int FragmentId => Resource.Layout.on_boarding_documentacion_precontractual_view;
    }
}
