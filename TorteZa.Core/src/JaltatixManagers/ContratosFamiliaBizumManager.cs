/*
 * Reads family-contract Bizum data: permissions on an account for a login, the products linked to
 * a login, and the limits for a login. Each method resolves the cache and family-contract services
 * at call time and routes the service call through GetDataNoCacheJaltatix. The first two build
 * their request from string arguments, while the limits call passes the caller's request through
 * unchanged.
 */
using TorteZa.Core.Services;
using TorteZa.Core.Services.Jaltatix;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.ContratosFamilia;
using MvvmCross;
using System.Threading.Tasks;

namespace TorteZa.Core.JaltatixManagers
{
    public class ContratosFamiliaBizumManager : IContratosFamiliaBizumManager
    {
        public async Task<ObtenerBizumPermisosEnCuentaResponse> ObtenerBizumPermisosEnCuenta(string cuenta, string login)
        {
            var _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var contratosFamiliaService = Mvx.IoCProvider.Resolve<IContratosFamiliaBizumService>();

            // cuenta goes into NumCuentaCCC and login into UserLogin. Neither is checked for null
            // or empty here.
            var obtenerBizumPermisosEnCuentaRequest = new ObtenerBizumPermisosEnCuentaRequest() { NumCuentaCCC = cuenta, UserLogin = login };
            return await _cacheService.GetDataNoCacheJaltatix<ObtenerBizumPermisosEnCuentaResponse>(async () =>
            {
                return await contratosFamiliaService.ObtenerBizumPermisosEnCuenta(obtenerBizumPermisosEnCuentaRequest);
            });
        }

        public async Task<ObtenerProductosBizumByLoginResponse> ObtenerProductosBizumByLogin(string login)
        {
            var _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var contratosFamiliaService = Mvx.IoCProvider.Resolve<IContratosFamiliaBizumService>();

            // Only the login is sent, so the products returned depend on nothing else passed from
            // this layer.
            var obtenerProductosBizumByLoginRequest = new ObtenerProductosBizumByLoginRequest() { UserLogin = login };
            return await _cacheService.GetDataNoCacheJaltatix<ObtenerProductosBizumByLoginResponse>(async () =>
            {
                return await contratosFamiliaService.ObtenerProductosBizumByLogin(obtenerProductosBizumByLoginRequest);
            });
        }

        public async Task<ObtenerLimitesBizumByLoginResponse> ObtenerLimitesBizumByLogin(ObtenerLimitesBizumByLoginRequest request)
        {
            var _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var contratosFamiliaService = Mvx.IoCProvider.Resolve<IContratosFamiliaBizumService>();

            // No request is built here, so filling ObtenerLimitesBizumByLoginRequest is left
            // entirely to the caller.
            return await _cacheService.GetDataNoCacheJaltatix<ObtenerLimitesBizumByLoginResponse>(async () =>
            {
                return await contratosFamiliaService.ObtenerLimitesBizumByLogin(request);
            });
        }
    }
}
