/*
 * Onboarding fragment for picking the customer's main branch, placed in onBoardingInterior of the
 * OnBoardingMainViewModel host and added to the back stack.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The branch picked as the customer's main branch.
    /// </summary>
    [MvxFragmentPresentation(typeof(OnBoardingMainViewModel), Resource.Id.onBoardingInterior, true)]
    [Register("torteza.droid.views.OnBoardingSobreMiOficinaView")]
    public class OnBoardingSobreMiOficinaView : BaseFragment<OnBoardingSobreMiOficinaViewModel>
    {
        /// <summary>
        /// This layout id is generated from the branch layout's file name.
        /// </summary>
        protected override int FragmentId => Resource.Layout.on_boarding_sobre_mi_oficina_view;
    }
}
