using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The details of a pension plan, opened from the pension plans.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.PensionDetailView")]
    public class PensionDetailView : BaseMenuOperarFragment<PensionDetailViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_pension_detail;
    }
}
