/*
 * Carries only a user login string as the lookup key.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.ContratosFamilia
{
    public class ObtenerLimitesBizumByLoginRequest
    {
        public string UserLogin { get; set; }

    }
}
