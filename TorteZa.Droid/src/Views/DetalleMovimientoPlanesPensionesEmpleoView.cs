using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The details of a movement of an employment pension plan.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.DetalleMovimientoPlanesPensionesEmpleoView")]
    public class DetalleMovimientoPlanesPensionesEmpleoView : BaseFragment<DetalleMovimientoPlanesPensionesEmpleoViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_detalle_movimiento_planes_pensiones_empleo;
    }
}
