using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The SMS code that confirms the new access and signing keys.
    /// </summary>
    [MvxFragmentPresentation(typeof(OnBoardingMainViewModel), Resource.Id.onBoardingInterior, true)]
    [Register("torteza.droid.views.OnBoardingClavesFirmaSmsView")]
    public class OnBoardingClavesFirmaSmsView : BaseFragment<OnBoardingClavesFirmaSmsViewModel>
    {
        protected override int FragmentId => Resource.Layout.on_boarding_claves_firma_sms_view;
    }
}
