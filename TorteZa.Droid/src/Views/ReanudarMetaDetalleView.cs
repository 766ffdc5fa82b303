using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The review step of resuming a paused savings goal, before signing.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.ReanudarMetaDetalleView")]
    public class ReanudarMetaDetalleView : BaseFragment<ReanudarMetaDetalleViewModel>
    {
        protected override int FragmentId => Resource.Layout.ReanudarMetaDetalleView;
    }
}
