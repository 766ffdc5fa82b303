/*
 * Shows the paused goal summary in content_frame under MainViewModel's host as a fragment on the
 * back stack, so Back returns to the screen before it.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The summary of the paused savings goal.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.PausarMetaResumenView")]
    public class PausarMetaResumenView : BaseFragment<PausarMetaResumenViewModel>
    {
        protected override int FragmentId => Resource.Layout.PausarMetaResumenView;
    }
}
