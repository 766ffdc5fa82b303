using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The request of a new device, shown on the old one from its notification, to accept or reject.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.home_content, true)]
    [Register("torteza.droid.views.GestionDispositivosAgregarConfirmarAntiguoSolicitudView")]
    public class GestionDispositivosAgregarConfirmarAntiguoSolicitudView : BaseFragment<GestionDispositivosAgregarConfirmarAntiguoSolicitudViewModel>
    {
        protected override int FragmentId => Resource.Layout.gestion_dispositivos_agregar_confirmar_antiguo_solicitud_view;
    }
}
