using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The signing step of cancelling an extra contribution to a workplace pension plan.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true,
        popBackStackImmediateFlag: MvxPopBackStack.Inclusive)]
    [Register("torteza.droid.views.AnularAportacionExtraordinariaPlanPensionesEmpleoFirmaView")]
    public class AnularAportacionExtraordinariaPlanPensionesEmpleoFirmaView : BaseFragment<AnularAportacionExtraordinariaPlanPensionesEmpleoFirmaViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_anular_aportacion_extraordinaria_pension_firma;
    }
}
