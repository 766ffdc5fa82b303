/*
 * Queries Bizum data for a login: its products, its limits, and its permissions on one account,
 * which needs both account and login strings.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.ContratosFamilia;
using System.Threading.Tasks;

namespace TorteZa.Core.JaltatixManagers
{
    public interface IContratosFamiliaBizumManager
    {
        Task<ObtenerBizumPermisosEnCuentaResponse> ObtenerBizumPermisosEnCuenta(string cuenta, string login);
        Task<ObtenerProductosBizumByLoginResponse> ObtenerProductosBizumByLogin(string login);
        Task<ObtenerLimitesBizumByLoginResponse> ObtenerLimitesBizumByLogin(ObtenerLimitesBizumByLoginRequest request);
    }
}
