/*
 * Upload result that adds an error code to BaseApiResponse.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum
{
    public class CargarContenidoBizumResponse  : BaseApiResponse
    {
        public string CodigoError { get; set; }
    }
}
