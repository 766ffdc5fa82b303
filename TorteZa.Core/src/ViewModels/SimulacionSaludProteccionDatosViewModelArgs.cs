/*
 * Carries the health-insurance data item passed to the data-protection simulation step.
 */
using TorteZa.Core.ViewModels;

namespace TorteZa.Core.ViewModels
{
    public class SimulacionSaludProteccionDatosViewModelArgs : BaseViewModelArgs
    {
        public DatosSegurosSaludItemViewModel DatosSegurosSalud { get; set; }
    }
}
