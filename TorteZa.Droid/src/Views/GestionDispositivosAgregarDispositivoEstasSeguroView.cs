using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The question whether to go on adding this device as the trusted one.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.home_content, true)]
    [Register("torteza.droid.views.GestionDispositivosAgregarDispositivoEstasSeguroView")]
    public class GestionDispositivosAgregarDispositivoEstasSeguroView : BaseFragment<GestionDispositivosAgregarDispositivoEstasSeguroViewModel>
    {
        protected override int FragmentId => Resource.Layout.gestion_dispositivos_agregar_dispositivo_estas_seguro_view;
    }
}
