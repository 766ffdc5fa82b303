/*
 * Fragment for signing the account certificate request, hosted under MainViewModel in
 * content_frame with a back-stack entry.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The signing of the account certificate request.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.NuevoCertificadoCuentaFirmaView")]
    public class NuevoCertificadoCuentaFirmaView : BaseFragment<NuevoCertificadoCuentaFirmaViewModel>
    {
        /// <summary>
        /// This constant is generated from the certificate signing layout's file name.
        /// </summary>
        protected override int FragmentId => Resource.Layout.fragment_nuevo_certificado_cuenta_firma;
    }
}
