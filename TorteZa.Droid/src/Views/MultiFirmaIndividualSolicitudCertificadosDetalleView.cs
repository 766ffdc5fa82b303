using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The details of a certificate request to sign on its own, before its signature.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.MultiFirmaIndividualSolicitudCertificadosDetalleView")]
    public class MultiFirmaIndividualSolicitudCertificadosDetalleView : BaseFragment<MultiFirmaIndividualSolicitudCertificadosDetalleViewModel>
    {
        protected override int FragmentId => Resource.Layout.MultiFirmaIndividualSolicitudCertificadosDetalleView;
    }
}
