/*
 * Presents AltaTarjetaConModeloReemplazarFirmaViewModel, imported from its own Tarjetas namespace,
 * in the main_content container of the MainViewModel activity with a back-stack entry.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using TorteZa.Core.ViewModels.Tarjetas.AltaTarjetaConModeloReemplazar;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The signing of a card's replacement.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.main_content, true)]
    [Register("torteza.droid.views.AltaTarjetaConModeloReemplazarFirmaView")]
    public class AltaTarjetaConModeloReemplazarFirmaView : BaseFragment<AltaTarjetaConModeloReemplazarFirmaViewModel>
    {
        /// <summary>
        /// The layout is named exactly as the class.
        /// </summary>
        protected override int FragmentId => Resource.Layout.AltaTarjetaConModeloReemplazarFirmaView;
    }
}
