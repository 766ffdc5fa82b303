using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The funeral insurance simulation's payment frequency and start date step.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true, isCacheableFragment: false)]
    [Register("torteza.droid.views.SimulacionDecesosFormaPagoView")]
    public class SimulacionDecesosFormaPagoView : BaseFragment<SimulacionDecesosFormaPagoViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_simulacion_decesos_forma_pago;
    }
}
