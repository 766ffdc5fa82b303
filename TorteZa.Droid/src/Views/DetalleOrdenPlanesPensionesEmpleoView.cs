using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The details of an order of an employment pension plan.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.DetalleOrdenPlanesPensionesEmpleoView")]
    public class DetalleOrdenPlanesPensionesEmpleoView : BaseFragment<DetalleOrdenPlanesPensionesEmpleoViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_detalle_orden_planes_pensiones_empleo;
    }
}
