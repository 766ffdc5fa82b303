/*
 * Result of finishing a balance assignment to a goal; its signing state uses the EstadoFirma type,
 * plus a message and a title.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas
{
    public class FinalizarOperacionAsignarSaldoToMetaResponse : BaseApiResponse
    {
        public EstadoFirma EstadoFirma { get; set; }
        public string Mensaje { get; set; }
        public string Titulo { get; set; }
    }
}
