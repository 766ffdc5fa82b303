/*
 * Shows AgendaTarjetasEditarFirmaViewModel in content_frame of the MainViewModel activity; the
 * Register attribute exposes the fragment to Java under the given lowercase package name.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The signing of a saved card's change.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.AgendaTarjetasEditarFirmaView")]
    public class AgendaTarjetasEditarFirmaView : BaseFragment<AgendaTarjetasEditarFirmaViewModel>
    {
        /// <summary>
        /// The layout file name must match this reference, or the build fails.
        /// </summary>
        protected override int FragmentId => Resource.Layout.fragment_agenda_tarjetas_editar_firma;
    }
}
