/*
 * AgendaCuentasEliminarViewModel gets this fragment, shown in mainTabsContentFrame of the
 * MainViewModel activity and kept on the back stack so Back returns to the list.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The signing of a saved payee's removal.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.mainTabsContentFrame, true)]
    [Register("torteza.droid.views.AgendaCuentasEliminarView")]
    public class AgendaCuentasEliminarView : BaseFragment<AgendaCuentasEliminarViewModel>
    {
        /// <summary>
        /// The class has no other member, so this id alone determines what the screen contains.
        /// </summary>
        protected override int FragmentId => Resource.Layout.agenda_cuentas_eliminar_view;
    }
}
