/*
 * Fragment for choosing states in the multi-signature filter, shown in content_frame under
 * MainViewModel and added to the back stack.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The states picked for the multi-signature filter.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.MultiFirmaFiltroEstadoView")]
    public class MultiFirmaFiltroEstadoView : BaseFragment<MultiFirmaFiltroEstadoViewModel>
    {
        /// <summary>
        /// The layout here is named like the class.
        /// </summary>
        protected override int FragmentId => Resource.Layout.MultiFirmaFiltroEstadoView;
    }
}
