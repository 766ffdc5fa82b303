/*
 * Onboarding fragment showing the personal data declaration, opened before signing, hosted by
 * OnBoardingMainViewModel's activity in onBoardingInterior and added to the back stack.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The personal data declaration, opened before it is signed.
    /// </summary>
    [MvxFragmentPresentation(typeof(OnBoardingMainViewModel), Resource.Id.onBoardingInterior, true)]
    [Register("torteza.droid.views.OnBoardingDocumentacionDeclaracionDatosView")]
    public class OnBoardingDocumentacionDeclaracionDatosView : BaseFragment<OnBoardingDocumentacionDeclaracionDatosViewModel>
    {
        /// <summary>
        /// This constant is generated from the declaration layout's file name.
        /// </summary>
        protected override int FragmentId => Resource.Layout.on_boarding_documentacion_declaracion_datos_view;
    }
}
