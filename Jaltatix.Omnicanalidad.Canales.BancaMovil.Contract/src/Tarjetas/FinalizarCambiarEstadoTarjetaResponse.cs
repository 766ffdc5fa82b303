/*
 * Finishing a card state change returns the signing state enum, a message and a title.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas
{
    public class FinalizarCambiarEstadoTarjetaResponse : BaseApiResponse
    {
        public EstadoFirmaTarjeta EstadoFirma { get; set; }
        public string Mensaje { get; set; }
        public string Titulo { get; set; }
    }
}
