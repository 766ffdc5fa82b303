using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The review of an extra contribution to a workplace pension plan, before signing.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true,
        popBackStackImmediateFlag: MvxPopBackStack.Inclusive)]
    [Register("torteza.droid.views.AportacionExtraordinariaPlanPensionesEmpleoDetalleView")]
    public class AportacionExtraordinariaPlanPensionesEmpleoDetalleView : BaseFragment<AportacionExtraordinariaPlanPensionesEmpleoDetalleViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_aportacion_extraordinaria_plan_pensiones_empleo_detalle;
    }
}
