/*
 * Response extending BaseApiResponse with a visitor identifier, its remaining lifetime in seconds,
 * and an accompanying metadata blob.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Adobe
{
    public class GetIdVisitanteAdobeResponse: BaseApiResponse
    {
        #region Propiedades
        public string IdVisitante { get; set; }
        public int TimeToExpireInSeconds { get; set; }
        public string BlobMetadata { get; set; }
        #endregion
    }
}
