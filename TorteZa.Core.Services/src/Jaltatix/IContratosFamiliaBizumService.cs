/*
 * Refit client contract for Bizum family contracts. Three POSTs read the Bizum permissions on an
 * account, and the Bizum products and limits by login. Even though these calls only read data,
 * each one sends its request as a body and gets its own response type.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.ContratosFamilia;
using Refit;

namespace TorteZa.Core.Services.Jaltatix
{
    public interface IContratosFamiliaBizumService
    {
        [Post("/api/contratosFamilia/obtenerBizumPermisosEnCuenta")]
        Task<ObtenerBizumPermisosEnCuentaResponse> ObtenerBizumPermisosEnCuenta([Body] ObtenerBizumPermisosEnCuentaRequest request);

        [Post("/api/contratosFamilia/obtenerProductosBizumByLogin")]
        Task<ObtenerProductosBizumByLoginResponse> ObtenerProductosBizumByLogin([Body] ObtenerProductosBizumByLoginRequest request);

        [Post("/api/contratosFamilia/obtenerLimitesBizumByLogin")]
        Task<ObtenerLimitesBizumByLoginResponse> ObtenerLimitesBizumByLogin([Body] ObtenerLimitesBizumByLoginRequest request);
    }
}
