/*
 * Presents AportacionExtraordinariaPlanPensionesEmpleoResumenViewModel with the same settings as
 * the pensions summary: content_frame of the MainViewModel activity, a back-stack entry and the
 * Inclusive immediate-pop flag.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The summary of an extra contribution to a workplace pension plan.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true,
        popBackStackImmediateFlag: MvxPopBackStack.Inclusive)]
    [Register("torteza.droid.views.AportacionExtraordinariaPlanPensionesEmpleoResumenView")]
    public class AportacionExtraordinariaPlanPensionesEmpleoResumenView : BaseFragment<AportacionExtraordinariaPlanPensionesEmpleoResumenViewModel>
    {
        /// <summary>
        /// The only member; the layout defines the whole summary screen.
        /// </summary>
        protected override int FragmentId => Resource.Layout.fragment_aportacion_extraordinaria_plan_pensiones_empleo_resumen;
    }
}
