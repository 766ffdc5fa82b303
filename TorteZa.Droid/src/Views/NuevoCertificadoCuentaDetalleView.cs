/*
 * Fragment summarising the account certificate request before signing, shown in content_frame of
 * the MainViewModel host and added to the back stack.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The account certificate request's summary, before signing.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.NuevoCertificadoCuentaDetalleView")]
    public class NuevoCertificadoCuentaDetalleView : BaseFragment<NuevoCertificadoCuentaDetalleViewModel>
    {
        /// <summary>
        /// BaseFragment reads the certificate detail layout through this override.
        /// </summary>
        protected override int FragmentId => Resource.Layout.fragment_nuevo_certificado_cuenta_detalle;
    }
}
