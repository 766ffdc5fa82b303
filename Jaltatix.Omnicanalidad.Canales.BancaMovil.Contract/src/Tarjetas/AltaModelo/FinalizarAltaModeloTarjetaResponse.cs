/*
 * Completion result for a card model registration, adding fee, commission, states and a titled
 * message.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.AltaModelo
{
    public class FinalizarAltaModeloTarjetaResponse : BaseFirmaResponse
    {
        /// <summary>
        /// Non-nullable: an unset fee or commission reads as 0, not null.
        /// </summary>
        public decimal Cuota { get; set; }

        public decimal Comision { get; set; }

        public EstadoFirmaAltaModeloTarjeta EstadoFirma { get; set; }
        public EstadoOperacionAltaModeloTarjeta EstadoOperacion { get; set; }
        public string Mensaje { get; set; }
        public string Titulo { get; set; }
    }
}
