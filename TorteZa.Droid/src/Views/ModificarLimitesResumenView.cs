/*
 * Fragment summarising the card limits change, shown in content_frame under MainViewModel so Back
 * returns to signing.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The summary of the card limits' change.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.ModificarLimitesResumenView")]
    public class ModificarLimitesResumenView : BaseFragment<ModificarLimitesResumenViewModel>
    {
        /// <summary>
        /// BaseFragment reads the summary layout through this override.
        /// </summary>
        protected override int FragmentId => Resource.Layout.fragment_modificar_limites_resumen;
    }
}
