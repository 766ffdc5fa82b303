/*
 * Fragment for choosing expiry dates in the multi-signature filter, placed in the MainViewModel
 * host's content_frame with a back-stack entry.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The expiry dates picked for the multi-signature filter.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.MultiFirmaFiltroFechaCaducidadView")]
    public class MultiFirmaFiltroFechaCaducidadView : BaseFragment<MultiFirmaFiltroFechaCaducidadViewModel>
    {
        /// <summary>
        /// BaseFragment receives this layout, named like the class, through this override.
        /// </summary>
        protected override int FragmentId => Resource.Layout.MultiFirmaFiltroFechaCaducidadView;
    }
}
