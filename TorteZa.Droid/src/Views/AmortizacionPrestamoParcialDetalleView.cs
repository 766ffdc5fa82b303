using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The review of a loan's partial early repayment, with its new figures and schedule, before signing.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.AmortizacionPrestamoParcialDetalleView")]
    public class AmortizacionPrestamoParcialDetalleView : BaseFragment<AmortizacionPrestamoParcialDetalleViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_amortizacion_prestamo_parcial_detalle;
    }
}
