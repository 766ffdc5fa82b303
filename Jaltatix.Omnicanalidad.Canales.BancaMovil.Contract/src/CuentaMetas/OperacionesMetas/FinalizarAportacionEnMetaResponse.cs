/*
 * Result of finishing a contribution to a goal: an EstadoFirmaAportacionEnMeta signing state plus
 * a message and a title.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas
{
    public class FinalizarAportacionEnMetaResponse : BaseApiResponse
    {
        public EstadoFirmaAportacionEnMeta EstadoFirma { get; set; }
        public string Mensaje { get; set; }
        public string Titulo { get; set; }
    }
}
