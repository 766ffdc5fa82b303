using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The review of paying a scanned Bizum QR code, before signing.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.BizumQRSolicitudDetalleView")]
    public class BizumQRSolicitudDetalleView : BaseFragment<BizumQRSolicitudDetalleViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_bizum_solicitud_qr_detalle;
    }
}
