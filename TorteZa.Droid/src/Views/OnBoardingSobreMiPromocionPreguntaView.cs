/*
 * Presents the promotion question's view model as a fragment inside onBoardingInterior under
 * OnBoardingMainViewModel's host, and adds it to the back stack so Back returns here.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// Whether the customer comes with a promotion.
    /// </summary>
    [MvxFragmentPresentation(typeof(OnBoardingMainViewModel), Resource.Id.onBoardingInterior, true)]
    [Register("torteza.droid.views.OnBoardingSobreMiPromocionPreguntaView")]
    public class OnBoardingSobreMiPromocionPreguntaView : BaseFragment<OnBoardingSobreMiPromocionPreguntaViewModel>
    {
        protected override int FragmentId => Resource.Layout.on_boarding_sobre_mi_promocion_pregunta_view;
    }
}
