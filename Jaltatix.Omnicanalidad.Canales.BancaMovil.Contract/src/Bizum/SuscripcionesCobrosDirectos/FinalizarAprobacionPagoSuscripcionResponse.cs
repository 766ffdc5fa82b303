/*
 * Signature outcome as EstadoFirmaOperacionesBizum with title, message and error code. Unlike the
 * consent acceptance finish response, it extends BaseApiResponse.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.SuscripcionesCobrosDirectos
{
    public class FinalizarAprobacionPagoSuscripcionResponse : BaseApiResponse
    {
        public string Mensaje { get; set; }
        public string Titulo { get; set; }
        public EstadoFirmaOperacionesBizum EstadoFirma { get; set; }
        public string CodigoError { get; set; }
    }
}
