/*
 * Outcome of finishing a CVV lookup on a card: the signing state, a title, a message and the CVV
 * itself.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas
{

    public class FinalizarOperacionConsultarCvvTarjetaResponse
    {
        public EstadoFirmaTarjeta EstadoFirma { get; set; }

        public string Mensaje { get; set; }

        public string Titulo { get; set; }

        public string CVV { get; set; }
    }
}
