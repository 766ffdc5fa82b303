using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The details of an account certificate, to sign or to annul.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.ConsultarCertificadoCuentaDetalleView")]
    public class ConsultarCertificadoCuentaDetalleView : BaseFragment<ConsultarCertificadoCuentaDetalleViewModel>
    {
        protected override int FragmentId => Resource.Layout.consultarcertificadocuenta_detalle;
    }
}
