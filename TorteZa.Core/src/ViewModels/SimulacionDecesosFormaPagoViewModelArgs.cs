/*
 * Carries the policyholder and insured data into the payment-method simulation step.
 */
using TorteZa.Core.Helpers;

namespace TorteZa.Core.ViewModels
{
    public class SimulacionDecesosFormaPagoViewModelArgs : BaseViewModelArgs
    {
        public DatosSegurosDecesosItemViewModel DatosSegurosDecesos { get; set; }
    }
}
