using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The dental insurance simulation's payment method and start date step.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame_main, true)]
    [Register("torteza.droid.views.SimulacionDentalFormaPagoView")]
    public class SimulacionDentalFormaPagoView : BaseFragment<SimulacionDentalFormaPagoViewModel>
    {
        protected override int FragmentId => Resource.Layout.simulacion_dental_forma_pago_fragment;
    }
}
