/*
 * Fragment for choosing products in the multi-signature filter, shown under MainViewModel in
 * content_frame and added to the back stack.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The products picked for the multi-signature filter.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.MultiFirmaFiltroProductoView")]
    public class MultiFirmaFiltroProductoView : BaseFragment<MultiFirmaFiltroProductoViewModel>
    {
        /// <summary>
        /// The layout id is generated from a file named after this class.
        /// </summary>
        protected override int FragmentId => Resource.Layout.MultiFirmaFiltroProductoView;
    }
}
