/*
 * Asks whether to add a help video to the favourites, presented in the main host's nav host
 * container rather than in its content frame, and added to the back stack.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// Asks to add a help video to the favourites.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.FragmentNavHostContentMain, true)]
    [Register("torteza.droid.views.AsiDeFacilAgregarFavoritoView")]
    public class AsiDeFacilAgregarFavoritoView : BaseFragment<AsiDeFacilAgregarFavoritoViewModel>
    {
        /// <summary>
        /// Layout resource for the add-favourite prompt.
        /// </summary>
        protected override int FragmentId => Resource.Layout.asi_de_facil_agregar_favorito_fragment;
    }
}
