using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The signing step of resuming a paused savings goal.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.ReanudarMetaFirmaView")]
    public class ReanudarMetaFirmaView : BaseFragment<ReanudarMetaFirmaViewModel>
    {
        protected override int FragmentId => Resource.Layout.ReanudarMetaFirmaView;
    }
}
