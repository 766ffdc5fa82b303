using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The documents of a partial sign-up confirmed: the contracts and the keys to set up.
    /// </summary>
    [MvxFragmentPresentation(typeof(OnBoardingMainViewModel), Resource.Id.onBoardingInterior, true)]
    [Register("torteza.droid.views.OnBoardingDocumentacionConfirmadoAltaParcialView")]
    public class OnBoardingDocumentacionConfirmadoAltaParcialView : BaseFragment<OnBoardingDocumentacionConfirmadoAltaParcialViewModel>
    {
        protected override int FragmentId => Resource.Layout.on_boarding_documentacion_confirmado_alta_parcial_view;
    }
}
