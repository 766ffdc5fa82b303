/*
 * Completion result for a duplicate card model registration: fee, commission, signature and
 * operation states, and a titled message over BaseFirmaResponse.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.AltaModelo
{
    public class FinalizarAltaModeloDuplicadoTarjetaResponse : BaseFirmaResponse
    {
        /// <summary>
        /// Nullable, unlike the non-duplicate response, so a missing amount stays null.
        /// </summary>
        public decimal? Cuota { get; set; }

        public decimal? Comision { get; set; }

        public EstadoFirmaAltaModeloTarjeta EstadoFirma { get; set; }
        public EstadoOperacionAltaModeloTarjeta EstadoOperacion { get; set; }
        public string Mensaje { get; set; }
        public string Titulo { get; set; }
    }
}
