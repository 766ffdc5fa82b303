using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The detail of a saved payee account, with its edit, removal and trust options.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.mainTabsContentFrame, true)]
    [Register("torteza.droid.views.AgendaCuentasDetalleView")]
    public class AgendaCuentasDetalleView : BaseFragment<AgendaCuentasDetalleViewModel>
    {
        protected override int FragmentId => Resource.Layout.agenda_cuentas_detalle_view;
    }
}
