using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The summary of a resumed savings goal and its saving methods.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.ReanudarMetaResumenView")]
    public class ReanudarMetaResumenView : BaseFragment<ReanudarMetaResumenViewModel>
    {
        protected override int FragmentId => Resource.Layout.ReanudarMetaResumenView;
    }
}
