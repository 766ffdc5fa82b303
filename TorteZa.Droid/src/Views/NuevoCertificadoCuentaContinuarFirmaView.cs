using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The signing of a pending account certificate request, opened from the certificate's detail.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.NuevoCertificadoCuentaContinuarFirmaView")]
    public class NuevoCertificadoCuentaContinuarFirmaView : BaseFragment<NuevoCertificadoCuentaContinuarFirmaViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_nuevo_certificado_cuenta_continuar_firma;
    }
}
