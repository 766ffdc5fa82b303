/*
 * Signature state with title, message and error code; it does not extend BaseApiResponse, so it
 * lacks whatever that base type contributes.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.BizumID
{
    public class FinalizarAceptacionConsentimientoBizumIDResponse
    {
        public EstadoFirmaOperacionesBizum EstadoFirma { get; set; }
        public string Mensaje { get; set; }
        public string Titulo { get; set; }
        public string CodigoError { get; set; }
    }
}
