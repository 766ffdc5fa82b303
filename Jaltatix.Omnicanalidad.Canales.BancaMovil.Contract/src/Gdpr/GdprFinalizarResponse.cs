/*
 * Ends a GDPR flow with a receipt reference code, or error details split into a numeric Error, a
 * code, a message and a title.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Gdpr
{
    public class GdprFinalizarResponse
    {
        public string CodigoReferenciaJustificante { get; set; }
        public int Error { get; set; }
        public string ErrorCode { get; set; }
        public string ErrorMessage { get; set; }
        public string ErrorTituloMessage { get; set; }
    }
}
