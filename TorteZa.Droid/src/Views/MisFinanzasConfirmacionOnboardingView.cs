using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The confirmation of my finances' sign-up, on to my finances.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.frameLayoutMainView, true)]
    [Register("torteza.droid.views.MisFinanzasConfirmacionOnboardingView")]
    public class MisFinanzasConfirmacionOnboardingView : BaseFragment<MisFinanzasConfirmacionOnboardingViewModel>
    {
        protected override int FragmentId => Resource.Layout.MisFinanzasConfirmacionOnboardingView;
    }
}
