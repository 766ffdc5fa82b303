/*
 * Shows AportacionExtraordinariaPensionesResumenViewModel in content_frame of the MainViewModel
 * activity, added to the back stack and given the Inclusive flag for MvvmCross's immediate
 * back-stack pop.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The summary of a one-off contribution to a pension plan.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true,
        popBackStackImmediateFlag: MvxPopBackStack.Inclusive)]
    [Register("torteza.droid.views.AportacionExtraordinariaPensionesResumenView")]
    public class AportacionExtraordinariaPensionesResumenView : BaseFragment<AportacionExtraordinariaPensionesResumenViewModel>
    {
        /// <summary>
        /// The layout file name uses pension in the singular, unlike the class.
        /// </summary>
        protected override int FragmentId => Resource.Layout.fragment_aportacion_extraordinaria_pension_resumen;
    }
}
