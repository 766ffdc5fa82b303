using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The summary of a signed partial early repayment of a loan.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.AmortizacionPrestamoParcialResumenView")]
    public class AmortizacionPrestamoParcialResumenView : BaseFragment<AmortizacionPrestamoParcialResumenViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_amortizacion_prestamo_parcial_resumen;
    }
}
