using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The details of a loan, opened from the loans.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.PrestamoDetailView")]
    public class PrestamoDetailView : BaseFragment<PrestamoDetailViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_prestamo_detail;
    }
}
