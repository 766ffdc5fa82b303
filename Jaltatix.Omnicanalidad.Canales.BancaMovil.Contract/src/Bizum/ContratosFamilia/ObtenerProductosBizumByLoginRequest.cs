/*
 * Same shape as ObtenerLimitesBizumByLoginRequest: a single UserLogin string.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.ContratosFamilia
{
    public class ObtenerProductosBizumByLoginRequest
    {
        public string UserLogin { get; set; }
    }
}
