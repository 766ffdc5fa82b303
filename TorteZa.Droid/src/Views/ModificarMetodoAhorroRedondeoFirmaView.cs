/*
 * Fragment for signing the goal's round-up saving change, placed in MainViewModel's content_frame,
 * with addToBackStack set by name so Back returns to the previous step.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The signing of the goal's round-up saving change.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, addToBackStack: true)]
    [Register("torteza.droid.views.ModificarMetodoAhorroRedondeoFirmaView")]
    public class ModificarMetodoAhorroRedondeoFirmaView : BaseFragment<ModificarMetodoAhorroRedondeoFirmaViewModel>
    {
        /// <summary>
        /// BaseFragment reads the round-up signing layout through this override.
        /// </summary>
        protected override int FragmentId => Resource.Layout.fragment_modificarmetodoahorro_redondeo_firma;
    }
}
