/*
 * Presents the payroll promotion view model as a fragment in the onBoardingInterior container of
 * OnBoardingMainViewModel's host, and pushes it onto the back stack.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The payroll promotion, with the salary the customer declares.
    /// </summary>
    [MvxFragmentPresentation(typeof(OnBoardingMainViewModel), Resource.Id.onBoardingInterior, true)]
    [Register("torteza.droid.views.OnBoardingSobreMiPromocionNominaView")]
    public class OnBoardingSobreMiPromocionNominaView : BaseFragment<OnBoardingSobreMiPromocionNominaViewModel>
    {
        /// <summary>
        /// The layout resource BaseFragment gets for this step.
        /// </summary>
        protected override int FragmentId => Resource.Layout.on_boarding_sobre_mi_promocion_nomina_view;
    }
}
