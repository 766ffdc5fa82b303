using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The access key taken, before the signing key is asked.
    /// </summary>
    [MvxFragmentPresentation(typeof(OnBoardingMainViewModel), Resource.Id.onBoardingInterior, true)]
    [Register("torteza.droid.views.OnBoardingClavesGenialView")]
    public class OnBoardingClavesGenialView : BaseFragment<OnBoardingClavesGenialViewModel>
    {
        protected override int FragmentId => Resource.Layout.on_boarding_claves_genial_view;
    }
}
