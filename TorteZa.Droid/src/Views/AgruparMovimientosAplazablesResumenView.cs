/*
 * Shows AgruparMovimientosAplazablesResumenViewModel with the same presentation as its signing
 * view: content_frame, a back-stack entry and the PopToTop option.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The summary of the movements deferred together.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, addToBackStack: true, popBackStack: MvxPopBackStack.PopToTop)]
    [Register("torteza.droid.views.AgruparMovimientosAplazablesResumenView")]
    public class AgruparMovimientosAplazablesResumenView : BaseFragment<AgruparMovimientosAplazablesResumenViewModel>
    {
        /// <summary>
        /// The layout is named exactly as the class, like the signing view's.
        /// </summary>
        protected override int FragmentId => Resource.Layout.AgruparMovimientosAplazablesResumenView;
    }
}
