using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The details of a fund's movement, opened from the fund's movements.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.MovimientoFondoDetailView")]
    public class MovimientoFondoDetailView : BaseFragment<MovimientoFondoDetailViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_movimiento_fondo_detail;
    }
}
