/*
 * Completion result for deferring a movement: signature state plus title and message over
 * BaseApiResponse.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Financiacion
{
    public class FinalizarFinanciacionMovimientoAplazarResponse : BaseApiResponse
    {
        public EstadoFirmaTarjeta EstadoFirma { get; set; }
        public string Mensaje { get; set; }
        public string Titulo { get; set; }
    }
}
