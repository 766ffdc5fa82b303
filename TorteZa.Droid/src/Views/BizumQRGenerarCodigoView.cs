using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The start of a Bizum QR code to be paid: asks for the code, then shows it.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.BizumQRGenerarCodigoView")]
    public class BizumQRGenerarCodigoView : BaseFragment<BizumQRGenerarCodigoViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_bizum_generar_codigo;
    }
}
