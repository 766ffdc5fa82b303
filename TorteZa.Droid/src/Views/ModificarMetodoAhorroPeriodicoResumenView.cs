/*
 * Fragment summarising the periodic saving change, placed in the nav_home container of the
 * MainViewModel host and added to the back stack.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The summary of the goal's periodic saving change.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.nav_home, true)]
    [Register("torteza.droid.views.ModificarMetodoAhorroPeriodicoResumenView")]
    public class ModificarMetodoAhorroPeriodicoResumenView : BaseFragment<ModificarMetodoAhorroPeriodicoResumenViewModel>
    {
        /// <summary>
        /// BaseFragment takes the summary layout from this override.
        /// </summary>
        protected override int FragmentId => Resource.Layout.modificarmetodoahorroperiodico_resumen_fragment;
    }
}
