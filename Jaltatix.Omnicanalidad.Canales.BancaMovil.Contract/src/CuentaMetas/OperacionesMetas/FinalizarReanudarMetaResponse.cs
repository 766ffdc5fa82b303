/*
 * Result of finishing a goal resume: an EstadoFirmaCuentasMetas signing state plus a message and a
 * title.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas
{
    public class FinalizarReanudarMetaResponse : BaseApiResponse
    {
        public EstadoFirmaCuentasMetas EstadoFirma { get; set; }
        public string Mensaje { get; set; }
        public string Titulo { get; set; }
    }
}
