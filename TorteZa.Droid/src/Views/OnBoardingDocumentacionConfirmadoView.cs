using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The documents confirmed: the new account number, the contracts and the keys to set up.
    /// </summary>
    [MvxFragmentPresentation(typeof(OnBoardingMainViewModel), Resource.Id.onBoardingInterior, true)]
    [Register("torteza.droid.views.OnBoardingDocumentacionConfirmadoView")]
    public class OnBoardingDocumentacionConfirmadoView : BaseFragment<OnBoardingDocumentacionConfirmadoViewModel>
    {
        protected override int FragmentId => Resource.Layout.on_boarding_documentacion_confirmado_view;
    }
}
