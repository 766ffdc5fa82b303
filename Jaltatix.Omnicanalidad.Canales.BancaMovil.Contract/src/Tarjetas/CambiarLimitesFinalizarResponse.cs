/*
 * Result of finishing a limit change: three limits, the signing state, a message and a title.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas
{
    public class CambiarLimitesFinalizarResponse : BaseApiResponse
    {
        /// <summary>
        /// Each limit is a nullable decimal, so any one of them can be absent from the result
        /// instead of reading as 0.
        /// </summary>
        public decimal? LimiteCredito { get; set; }
        public decimal? LimiteDiarioCompras { get; set; }
        public decimal? LimiteDiarioCajero { get; set; }
        public EstadoFirmaTarjeta EstadoFirma { get; set; }
        public string Mensaje { get; set; }
        public string Titulo { get; set; }
    }
}
