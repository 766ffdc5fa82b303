/*
 * Onboarding fragment for the SMS code that signs the documents, shown in onBoardingInterior of
 * the OnBoardingMainViewModel host with a back-stack entry.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The SMS code that signs the documents.
    /// </summary>
    [MvxFragmentPresentation(typeof(OnBoardingMainViewModel), Resource.Id.onBoardingInterior, true)]
    [Register("torteza.droid.views.OnBoardingDocumentacionFirmaSmsView")]
    public class OnBoardingDocumentacionFirmaSmsView : BaseFragment<OnBoardingDocumentacionFirmaSmsViewModel>
    {
        /// <summary>
        /// BaseFragment gets the SMS signing layout through this override.
        /// </summary>
        protected override int FragmentId => Resource.Layout.on_boarding_documentacion_firma_sms_view;
    }
}
