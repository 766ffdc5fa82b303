/*
 * Employment pension plan details screen, in content_frame of MainViewModel's host and added to
 * the back stack.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The details of an employment pension plan.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.DetallePlanPensionesEmpleoView")]
    public class DetallePlanPensionesEmpleoView : BaseFragment<DetallePlanPensionesEmpleoViewModel>
    {
        /// <summary>
        /// Layout resource BaseFragment receives for this screen.
        /// </summary>
        protected override int FragmentId => Resource.Layout.fragment_detalle_plan_pensiones_empleo;
    }
}
