/*
 * Returns the operation id of a V2 payment-mode change simulation.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas
{
    public class SimularCambioModalidadPagoV2Response: BaseApiResponse
    {
        public System.Guid IdOperacion { get; set; }
    
    }
}
