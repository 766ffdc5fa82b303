using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The signing step of paying a scanned Bizum QR code.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.BizumQRSolicitudFirmaView")]
    public class BizumQRSolicitudFirmaView : BaseFragment<BizumQRSolicitudFirmaViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_bizum_solicitud_qr_firma;
    }
}
