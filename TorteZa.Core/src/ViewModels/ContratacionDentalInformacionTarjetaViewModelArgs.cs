/*
 * Carries the dental insurance data into the card information step.
 */
namespace TorteZa.Core.ViewModels
{
    public class ContratacionDentalInformacionTarjetaViewModelArgs : BaseViewModelArgs
    {
        public DatosSegurosDentalItemViewModel DatosSeguroDental { get; set; }
    }
}
