/*
 * Result of finishing changes to a goal's periodic transfers, with an EstadoFirmaCuentasMetas
 * signing state, a message and a title.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas
{
    public class FinalizarOperacionModificarTransferenciasAsociadasResponse : BaseApiResponse
    {
        public EstadoFirmaCuentasMetas EstadoFirma { get; set; }
        public string Mensaje { get; set; }
        public string Titulo { get; set; }
    }
}
