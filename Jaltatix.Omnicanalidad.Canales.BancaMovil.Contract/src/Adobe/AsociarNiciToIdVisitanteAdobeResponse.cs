/*
 * Response that extends BaseApiResponse with the visitor identifier and an integer lifetime
 * measured in seconds.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Adobe
{
    public class AsociarNiciToIdVisitanteAdobeResponse: BaseApiResponse
    {
        #region Propiedades
        public string IdVisitante { get; set; }
        public int TimeToLiveInSeconds { get; set; }
        #endregion
    }
}
