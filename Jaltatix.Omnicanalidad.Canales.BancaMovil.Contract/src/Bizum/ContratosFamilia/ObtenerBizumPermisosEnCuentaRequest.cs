/*
 * Pairs a user login with the account number string NumCuentaCCC.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.ContratosFamilia
{
    public class ObtenerBizumPermisosEnCuentaRequest
    {
        public string UserLogin { get; set; }
        public string NumCuentaCCC { get; set; }
    }
}
