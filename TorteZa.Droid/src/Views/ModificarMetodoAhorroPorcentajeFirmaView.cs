/*
 * Fragment for signing the goal's percentage saving change; it sets addToBackStack by name, which
 * matches the positional true used elsewhere, in MainViewModel's content_frame.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The signing of the goal's percentage saving change.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, addToBackStack: true)]
    [Register("torteza.droid.views.ModificarMetodoAhorroPorcentajeFirmaView")]
    public class ModificarMetodoAhorroPorcentajeFirmaView : BaseFragment<ModificarMetodoAhorroPorcentajeFirmaViewModel>
    {
        /// <summary>
        /// BaseFragment gets the percentage signing layout through this override.
        /// </summary>
        protected override int FragmentId => Resource.Layout.fragment_modificarmetodoahorro_porcentaje_firma;
    }
}
