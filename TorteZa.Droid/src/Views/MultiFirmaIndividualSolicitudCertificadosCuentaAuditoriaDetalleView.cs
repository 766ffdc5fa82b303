using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The details of an audit certificate request to sign on its own, before its signature.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.MultiFirmaIndividualSolicitudCertificadosCuentaAuditoriaDetalleView")]
    public class MultiFirmaIndividualSolicitudCertificadosCuentaAuditoriaDetalleView : BaseFragment<MultiFirmaIndividualSolicitudCertificadosCuentaAuditoriaDetalleViewModel>
    {
        protected override int FragmentId => Resource.Layout.MultiFirmaIndividualSolicitudCertificadosCuentaAuditoriaDetalleView;
    }
}
