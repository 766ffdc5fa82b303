/*
 * Carries the dental insurance data into the summary step.
 */
namespace TorteZa.Core.ViewModels
{
    public class ContratacionDentalResumenViewModelArgs : BaseViewModelArgs
    {
        public DatosSegurosDentalItemViewModel DatosSeguroDental { get; set; }
    }
}
