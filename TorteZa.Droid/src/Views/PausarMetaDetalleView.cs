using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The savings goal's pause, before signing, opened from the goal's dashboard.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.PausarMetaDetalleView")]
    public class PausarMetaDetalleView : BaseFragment<PausarMetaDetalleViewModel>
    {
        protected override int FragmentId => Resource.Layout.PausarMetaDetalleView;
    }
}
