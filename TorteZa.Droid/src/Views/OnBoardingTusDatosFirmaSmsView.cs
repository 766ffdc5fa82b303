using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The signing code sent to the customer, to enter or have sent again.
    /// </summary>
    [MvxFragmentPresentation(typeof(OnBoardingMainViewModel), Resource.Id.onBoardingInterior, true)]
    [Register("torteza.droid.views.OnBoardingTusDatosFirmaSmsView")]
    public class OnBoardingTusDatosFirmaSmsView : BaseFragment<OnBoardingTusDatosFirmaSmsViewModel>
    {
        protected override int FragmentId => Resource.Layout.on_boarding_tus_datos_firma_sms_view;
    }
}
