using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The summary of a QR code payment, opened from its confirmation.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.BizumQRPagoResumenView")]
    public class BizumQRPagoResumenView : BaseFragment<BizumQRPagoResumenViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_bizum_pago_qr_resumen;
    }
}
