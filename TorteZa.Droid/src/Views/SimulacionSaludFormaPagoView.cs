using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The health insurance simulation's payment method and start date step.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.SimulacionSaludFormaPagoView")]
    public class SimulacionSaludFormaPagoView : BaseFragment<SimulacionSaludFormaPagoViewModel>
    {
        protected override int FragmentId => Resource.Layout.view_simulacion_salud_forma_pago;
    }
}
