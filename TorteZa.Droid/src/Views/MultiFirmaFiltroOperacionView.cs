/*
 * Fragment for choosing operation kinds in the multi-signature filter, in content_frame of the
 * MainViewModel host and on the back stack.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The operation kinds picked for the multi-signature filter.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.MultiFirmaFiltroOperacionView")]
    public class MultiFirmaFiltroOperacionView : BaseFragment<MultiFirmaFiltroOperacionViewModel>
    {
        /// <summary>
        /// BaseFragment takes the operation picker layout from this override.
        /// </summary>
        protected override int FragmentId => Resource.Layout.MultiFirmaFiltroOperacionView;
    }
}
