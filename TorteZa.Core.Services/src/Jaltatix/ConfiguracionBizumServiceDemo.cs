/*
 * Serves fixed answers for the payment-service configuration calls in demo mode. Each method first
 * awaits PreExecute from BaseServiceDemo, then builds a new response without any backend call;
 * only the version is taken from the caller.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.Configuracion;
using Refit;

namespace TorteZa.Core.Services.Jaltatix
{
    /// <summary>
    /// Demo answers of the Bizum pay configuration: the service is available and the terms are
    /// those of the version asked for, or the first.
    /// </summary>
    public class ConfiguracionBizumServiceDemo : BaseServiceDemo, IConfiguracionBizumService
    {
        /// <summary>
        /// Echoes the requested version, possibly null, and sets every flag false: no unavailable
        /// page, no error, no login block, not all versions shown.
        /// </summary>
        public async Task<ObtenerDisponibilidadServicioPayResponse> ObtenerDisponibilidadPay(string version)
        {
            await PreExecute();
            return new ObtenerDisponibilidadServicioPayResponse
            {
                Version = version,
                MostrarPaginaNoDisponibilidad = false,
                IsError = false,
                BloqueoLogin = false,
                MostrarTodasVersiones = false
            };
        }

        /// <summary>
        /// A null request or a null Version falls back to 1; a request for version 3 gets Version 3
        /// back with the same HTML.
        /// </summary>
        public async Task<ObtenerTerminosParticularesPayResponse> ObtenerTerminosParticularesPay([Body] ObtenerTerminosParticularesPayRequest request)
        {
            await PreExecute();
            return new ObtenerTerminosParticularesPayResponse
            {
                Version = request?.Version ?? 1,
                Html = "<p>Condiciones particulares del servicio de pagos (modo demo).</p>"
            };
        }

        /// <summary>
        /// Same version rule as the particular terms, with its own fixed HTML.
        /// </summary>
        public async Task<ObtenerTerminosGdprPayResponse> ObtenerTerminosGdprPay([Body] ObtenerTerminosGdprPayRequest request)
        {
            await PreExecute();
            return new ObtenerTerminosGdprPayResponse
            {
                Version = request?.Version ?? 1,
                Html = "<p>Información sobre el tratamiento de datos personales (modo demo).</p>"
            };
        }
    }
}
