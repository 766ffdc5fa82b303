using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The details of a pension plan account, opened from the pension plans screen.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.CuentaPensionDetailView")]
    public class CuentaPensionDetailView : BaseFragment<CuentaPensionDetailViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_cuenta_pension_detail;
    }
}
