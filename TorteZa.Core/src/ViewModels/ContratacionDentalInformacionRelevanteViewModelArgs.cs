/*
 * Carries the dental insurance data into the relevant-information step.
 */
namespace TorteZa.Core.ViewModels
{
    public class ContratacionDentalInformacionRelevanteViewModelArgs : BaseViewModelArgs
    {
        public DatosSegurosDentalItemViewModel DatosSeguroDental { get; set; }
    }
}
