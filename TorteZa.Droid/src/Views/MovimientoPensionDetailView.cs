using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The details of a pension plan's movement, opened from the plan's movements.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.MovimientoPensionDetailView")]
    public class MovimientoPensionDetailView : BaseFragment<MovimientoPensionDetailViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_movimiento_pension_detail;
    }
}
