using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The summary of a paid Bizum QR code, opened from its confirmation.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.BizumQRSolicitudResumenView")]
    public class BizumQRSolicitudResumenView : BaseFragment<BizumQRSolicitudResumenViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_bizum_solicitud_qr_resumen;
    }
}
