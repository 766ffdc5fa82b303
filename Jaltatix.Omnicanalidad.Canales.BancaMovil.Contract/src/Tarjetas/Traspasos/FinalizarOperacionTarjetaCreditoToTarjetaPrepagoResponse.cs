/*
 * Finishing a credit-to-prepaid-card transfer returns the signing state, a message and a title,
 * along with the base response fields.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Traspasos
{
    public class FinalizarOperacionTarjetaCreditoToTarjetaPrepagoResponse : BaseApiResponse
    {
        public EstadoFirmaTarjeta EstadoFirma { get; set; }
        public string Mensaje { get; set; }
        public string Titulo { get; set; }
    }
}
