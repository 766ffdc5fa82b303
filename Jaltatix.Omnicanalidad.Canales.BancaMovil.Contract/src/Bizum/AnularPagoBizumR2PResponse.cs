/*
 * Response with only a boolean outcome and an error code, on top of BaseApiResponse.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum
{
    public class AnularPagoBizumR2PResponse : BaseApiResponse
    {
        public bool Resultado { get; set; }
        public string CodigoError { get; set; }

    }
}
