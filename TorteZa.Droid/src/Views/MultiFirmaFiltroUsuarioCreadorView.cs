/*
 * Fragment for choosing creating users in the multi-signature filter, placed in the MainViewModel
 * host's content_frame with back-stack entry.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The creating users picked for the multi-signature filter.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.MultiFirmaFiltroUsuarioCreadorView")]
    public class MultiFirmaFiltroUsuarioCreadorView : BaseFragment<MultiFirmaFiltroUsuarioCreadorViewModel>
    {
        /// <summary>
        /// BaseFragment reads the creating-user picker layout through this override.
        /// </summary>
        protected override int FragmentId => Resource.Layout.MultiFirmaFiltroUsuarioCreadorView;
    }
}
