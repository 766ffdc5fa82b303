using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The detail of a pending fund order, from which its cancellation starts.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.AnularOrdenFondosInversionDetalleView")]
    public class AnularOrdenFondosInversionDetalleView : BaseFragment<AnularOrdenFondosInversionDetalleViewModel>
    {
        protected override int FragmentId => Resource.Layout.anular_orden_fondos_inversion_detalle_view;
    }
}
