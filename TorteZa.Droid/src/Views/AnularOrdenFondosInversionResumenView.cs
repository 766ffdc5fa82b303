/*
 * Presents AnularOrdenFondosInversionResumenViewModel in content_frame of the MainViewModel
 * activity, with the same back-stack setting as its signing step.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The summary of a cancelled fund order.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.AnularOrdenFondosInversionResumenView")]
    public class AnularOrdenFondosInversionResumenView : BaseFragment<AnularOrdenFondosInversionResumenViewModel>
    {
        /// <summary>
        /// The class adds no behaviour beyond choosing this layout.
        /// </summary>
        protected override int FragmentId => Resource.Layout.anular_orden_fondos_inversion_resumen_view;
    }
}
