/*
 * Presents AgruparMovimientosAplazablesFirmaViewModel in content_frame with addToBackStack true
 * and a PopToTop back-stack option; only this view and its summary are configured that way.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The signing of the movements deferred together.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, addToBackStack: true, popBackStack: MvxPopBackStack.PopToTop)]
    [Register("torteza.droid.views.AgruparMovimientosAplazablesFirmaView")]
    public class AgruparMovimientosAplazablesFirmaView : BaseFragment<AgruparMovimientosAplazablesFirmaViewModel>
    {
        /// <summary>
        /// The layout is named in PascalCase after the class itself.
        /// </summary>
        protected override int FragmentId => Resource.Layout.AgruparMovimientosAplazablesFirmaView;
    }
}
