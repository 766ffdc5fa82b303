/*
 * Shows AltaTarjetaConModeloReemplazarResumenViewModel in main_content rather than content_frame,
 * so the MainViewModel activity's layout must provide that container whenever this view is shown.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using TorteZa.Core.ViewModels.Tarjetas.AltaTarjetaConModeloReemplazar;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The summary of a card's replacement.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.main_content, true)]
    [Register("torteza.droid.views.AltaTarjetaConModeloReemplazarResumenView")]
    public class AltaTarjetaConModeloReemplazarResumenView : BaseFragment<AltaTarjetaConModeloReemplazarResumenViewModel>
    {
        /// <summary>
        /// The layout is named exactly as the class, like the signing view's.
        /// </summary>
        protected override int FragmentId => Resource.Layout.AltaTarjetaConModeloReemplazarResumenView;
    }
}
