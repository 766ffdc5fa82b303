using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The detail step of a fund sale, opened with the simulated sale.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.VenderFondoInversionDetalleView")]
    public class VenderFondoInversionDetalleView : BaseFragment<VenderFondoInversionDetalleViewModel>
    {
        protected override int FragmentId => Resource.Layout.vender_fondo_inversion_detalle_view;
    }
}
