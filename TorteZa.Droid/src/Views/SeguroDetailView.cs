using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The detail of an insurance policy, opened from the policies.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.SeguroDetailView")]
    public class SeguroDetailView : BaseFragment<SeguroDetailViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_seguro_detail;
    }
}
