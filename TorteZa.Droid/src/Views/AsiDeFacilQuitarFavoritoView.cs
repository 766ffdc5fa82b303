/*
 * Asks whether to remove a help video from the favourites, presented in the main host's nav host
 * container, as the other help video screens are, and added to the back stack.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// Asks to remove a help video from the favourites.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.FragmentNavHostContentMain, true)]
    [Register("torteza.droid.views.AsiDeFacilQuitarFavoritoView")]
    public class AsiDeFacilQuitarFavoritoView : BaseFragment<AsiDeFacilQuitarFavoritoViewModel>
    {
        /// <summary>
        /// Layout resource for the remove-favourite prompt.
        /// </summary>
        protected override int FragmentId => Resource.Layout.asi_de_facil_quitar_favorito_fragment;
    }
}
