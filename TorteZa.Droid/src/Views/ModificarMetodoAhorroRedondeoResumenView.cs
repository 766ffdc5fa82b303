/*
 * Fragment summarising the round-up saving change, hosted under MainViewModel in content_frame,
 * with the back-stack flag named explicitly.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The summary of the goal's round-up saving change.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, addToBackStack: true)]
    [Register("torteza.droid.views.ModificarMetodoAhorroRedondeoResumenView")]
    public class ModificarMetodoAhorroRedondeoResumenView : BaseFragment<ModificarMetodoAhorroRedondeoResumenViewModel>
    {
        /// <summary>
        /// The layout id is generated from the round-up summary layout's file name.
        /// </summary>
        protected override int FragmentId => Resource.Layout.fragment_modificarmetodoahorro_redondeo_resumen;
    }
}
