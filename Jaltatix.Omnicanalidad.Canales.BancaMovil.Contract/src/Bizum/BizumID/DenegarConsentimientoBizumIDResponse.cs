/*
 * Adds an error code and its description to the fields inherited from BaseApiResponse.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.BizumID
{
    public class DenegarConsentimientoBizumIDResponse : BaseApiResponse
    {
        public string CodigoError { get; set; }
        public string DescripcionError { get; set; }
    }
}
