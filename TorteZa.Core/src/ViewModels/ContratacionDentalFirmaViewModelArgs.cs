/*
 * Carries the collected dental insurance data into the signing step.
 */
namespace TorteZa.Core.ViewModels
{
    public class ContratacionDentalFirmaViewModelArgs : BaseViewModelArgs
    {
        public DatosSegurosDentalItemViewModel DatosSeguroDental { get; set; }
    }
}
