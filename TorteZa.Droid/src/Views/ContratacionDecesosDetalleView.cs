/*
 * Presented in the main view model's content frame and added to the back stack.
 * isCacheableFragment false keeps the presenter from reusing a cached instance, so each visit
 * builds a fresh fragment.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The summary of a funeral insurance before it is signed.
    /// </summary>
    [MvxFragmentPresentation(
        typeof(MainViewModel),
        Resource.Id.content_frame,
        true,
        isCacheableFragment: false
    )]
    [Register("torteza.droid.views.ContratacionDecesosDetalleView")]
    public class ContratacionDecesosDetalleView : BaseFragment<ContratacionDecesosDetalleViewModel>
    {
        /// <summary>
        /// Generated layout constant; this screen's content lives in that layout, not in code.
        /// </summary>
        protected override int FragmentId => Resource.Layout.fragment_contratacion_decesos_detalle;
    }
}
