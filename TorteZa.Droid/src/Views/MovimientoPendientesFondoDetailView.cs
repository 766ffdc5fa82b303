using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The details of a fund's pending movement, opened from the fund's movements.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.MovimientoPendientesFondoDetailView")]
    public class MovimientoPendientesFondoDetailView : BaseFragment<MovimientoPendientesFondoDetailViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_movimiento_pendientes_fondo_detail;
    }
}
