/*
 * Result of finishing the removal of a card round-up: an EstadoFirmaOperacionesMeta signing state
 * with a message and a title.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas
{
    public class FinalizarEliminacionRedondeoTarjetaResponse : BaseApiResponse
    {
        public string Mensaje { get; set; }
        public string Titulo { get; set; }
        public EstadoFirmaOperacionesMeta EstadoFirma { get; set; }
    }
}
