using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The review of a one-off contribution to a pension plan, before signing.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true,
        popBackStackImmediateFlag: MvxPopBackStack.Inclusive)]
    [Register("torteza.droid.views.AportacionExtraordinariaPensionesDetalleView")]
    public class AportacionExtraordinariaPensionesDetalleView : BaseFragment<AportacionExtraordinariaPensionesDetalleViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_aportacion_extraordinaria_pension_detalle;
    }
}
