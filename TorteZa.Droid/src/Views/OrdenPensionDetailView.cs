using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The details of a pension plan's order, opened from the plan's orders.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.OrdenPensionDetailView")]
    public class OrdenPensionDetailView : BaseFragment<OrdenPensionDetailViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_orden_pension_detail;
    }
}
