/*
 * Presents AgendaCuentasFiltroViewModel as a back-stacked fragment inside mainTabsContentFrame, so
 * leaving the filter with Back returns to the fragment that was beneath it.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The saved payees' filter: ordinary or trusted accounts.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.mainTabsContentFrame, true)]
    [Register("torteza.droid.views.AgendaCuentasFiltroView")]
    public class AgendaCuentasFiltroView : BaseFragment<AgendaCuentasFiltroViewModel>
    {
        /// <summary>
        /// The only override; everything else comes from the base fragment and the view model.
        /// </summary>
        protected override int FragmentId => Resource.Layout.agenda_cuentas_filtro_view;
    }
}
