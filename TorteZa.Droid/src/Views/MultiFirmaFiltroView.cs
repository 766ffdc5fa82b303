using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The filter of the multi-signature operation lists (product, operation, creator, amount, expiry, state); closes with the filter chosen.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.MultiFirmaFiltroView")]
    public class MultiFirmaFiltroView : BaseFragment<MultiFirmaFiltroViewModel>
    {
        protected override int FragmentId => Resource.Layout.MultiFirmaFiltroView;
    }
}
