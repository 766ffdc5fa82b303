/*
 * Shows AgendaCuentasEditarFirmarViewModel as a fragment in mainTabsContentFrame of the
 * MainViewModel activity, added to the back stack like the other saved-payee screens.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The signing of a saved payee's change.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.mainTabsContentFrame, true)]
    [Register("torteza.droid.views.AgendaCuentasEditarFirmarView")]
    public class AgendaCuentasEditarFirmarView : BaseFragment<AgendaCuentasEditarFirmarViewModel>
    {
        /// <summary>
        /// The layout name ends in firmar, matching the class rather than the firma spelling of
        /// sibling views.
        /// </summary>
        protected override int FragmentId => Resource.Layout.agenda_cuentas_editar_firmar_view;
    }
}
