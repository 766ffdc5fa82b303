/*
 * Fetches particular and GDPR terms for Bizum Pay; version is optional and is null when callers
 * omit it.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.Configuracion;

namespace TorteZa.Core.JaltatixManagers.Bizum.ConfiguracionBizum
{
    public interface IConfiguracionBizumManager
    {
        Task<ObtenerTerminosParticularesPayResponse> ObtenerTerminosParticularesPay(int? version = null);
        Task<ObtenerTerminosGdprPayResponse> ObtenerTerminosGdprPay(int? version = null);
    }
}
