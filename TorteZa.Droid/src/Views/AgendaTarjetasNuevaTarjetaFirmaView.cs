/*
 * Presents AgendaTarjetasNuevaTarjetaFirmaViewModel in content_frame of the MainViewModel activity
 * with a back-stack entry, under a fixed Java name set by Register.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The signing of a new saved card.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.AgendaTarjetasNuevaTarjetaFirmaView")]
    public class AgendaTarjetasNuevaTarjetaFirmaView : BaseFragment<AgendaTarjetasNuevaTarjetaFirmaViewModel>
    {
        /// <summary>
        /// Renaming the layout file means changing this reference to match.
        /// </summary>
        protected override int FragmentId => Resource.Layout.fragment_agenda_tarjetas_nueva_tarjeta_firma;
    }
}
