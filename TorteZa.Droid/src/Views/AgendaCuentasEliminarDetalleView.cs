/*
 * A fragment placed in the main screen's tabs content frame and added to the back stack, whose
 * layout resource is given through FragmentId.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The review of a saved payee before its removal.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.mainTabsContentFrame, true)]
    [Register("torteza.droid.views.AgendaCuentasEliminarDetalleView")]
    public class AgendaCuentasEliminarDetalleView : BaseFragment<AgendaCuentasEliminarDetalleViewModel>
    {
        /// <summary>
        /// This is its own layout, not the detail screen's agenda_cuentas_detalle_view, though both
        /// share the same frame.
        /// </summary>
        protected override int FragmentId => Resource.Layout.agenda_cuentas_eliminar_detalle_view;
    }
}
