/*
 * Carries the dental insurance data into the dental detail step.
 */
namespace TorteZa.Core.ViewModels
{
    public class ContratacionDentalDetalleViewModelArgs : BaseViewModelArgs
    {
        public DatosSegurosDentalItemViewModel DatosSeguroDental { get; set; }
    }
}
