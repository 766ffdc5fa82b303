/*
 * Carries a single integer count and an error code next to the BaseApiResponse fields.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.BizumID
{
    public class ObtenerNumeroConsentimientosBizumIDResponse : BaseApiResponse
    {
        public int NumeroConsentimientos { get; set; }
        public string CodigoError { get; set; }
    }
}
