/*
 * Carries the DatosSegurosSalud object into the payment-method step.
 */
namespace TorteZa.Core.ViewModels
{
    public class SimulacionSaludFormaPagoViewModelArgs : BaseViewModelArgs
    {

        public DatosSegurosSaludItemViewModel DatosSegurosSalud { get; set; }
    }
}
