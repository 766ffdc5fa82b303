/*
 * Result of finishing a transfer between goals: an EstadoFirmaTraspasoEntreMetas signing state, a
 * message and a title.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas
{
    public class FinalizarTraspasoEntreMetasResponse : BaseApiResponse
    {
        public EstadoFirmaTraspasoEntreMetas EstadoFirma { get; set; }
        public string Mensaje { get; set; }
        public string Titulo { get; set; }
    }
}
