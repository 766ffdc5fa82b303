using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The review of a periodic contribution to a pension plan, before signing.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.AportacionPeriodicaPensionesDetalleView")]
    public class AportacionPeriodicaPensionesDetalleView : BaseFragment<AportacionPeriodicaPensionesDetalleViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_aportacion_periodica_pensiones_detalle;
    }
}
