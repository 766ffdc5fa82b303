/*
 * Presents AmortizacionPrestamoParcialFirmaViewModel as a fragment in content_frame of the
 * MainViewModel activity, added to the back stack and registered under a fixed Java name.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The signing step of a loan's partial early repayment.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.AmortizacionPrestamoParcialFirmaView")]
    public class AmortizacionPrestamoParcialFirmaView : BaseFragment<AmortizacionPrestamoParcialFirmaViewModel>
    {
        /// <summary>
        /// The layout id is generated from the resource file name.
        /// </summary>
        protected override int FragmentId => Resource.Layout.fragment_amortizacion_prestamo_parcial_firma;
    }
}
