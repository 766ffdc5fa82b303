using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The detail of a money request received through Bizum, before accepting it.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.BizumAceptarSolicitudDetalleView")]
    public class BizumAceptarSolicitudDetalleView : BaseFragment<BizumAceptarSolicitudDetalleViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_bizum_aceptar_solicitud_detalle;
    }
}
