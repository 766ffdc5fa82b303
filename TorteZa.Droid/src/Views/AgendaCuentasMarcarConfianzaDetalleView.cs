using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The review of a saved payee before it is marked as trusted.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.mainTabsContentFrame, true)]
    [Register("torteza.droid.views.AgendaCuentasMarcarConfianzaDetalleView")]
    public class AgendaCuentasMarcarConfianzaDetalleView : BaseFragment<AgendaCuentasMarcarConfianzaDetalleViewModel>
    {
        protected override int FragmentId => Resource.Layout.agenda_cuentas_marcar_confianza_detalle_view;
    }
}
