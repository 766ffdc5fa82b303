/*
 * Refit client contract for the Pay configuration endpoints: an availability check keyed by a
 * version string, plus two POSTs that send a request body and return the particular terms and the
 * GDPR terms.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.Configuracion;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Configuracion;
using Refit;

namespace TorteZa.Core.Services.Jaltatix
{
    public interface IConfiguracionBizumService
    {
        /// <summary>
        /// The version string becomes the last path segment, and Refit attaches the static
        /// Anonymous: true header to every call of this method.
        /// </summary>
        [Get("/api/ConfiguracionPay/disponibilidadServicioPay/{version}")]
        [Headers("Anonymous: true")]
        Task<ObtenerDisponibilidadServicioPayResponse> ObtenerDisponibilidadPay(string version);

        [Post("/api/ConfiguracionPay/terminosParticulares")]
        Task<ObtenerTerminosParticularesPayResponse> ObtenerTerminosParticularesPay([Body] ObtenerTerminosParticularesPayRequest request);

        [Post("/api/ConfiguracionPay/terminosGdpr")]
        Task<ObtenerTerminosGdprPayResponse> ObtenerTerminosGdprPay([Body] ObtenerTerminosGdprPayRequest request);
    }
}
