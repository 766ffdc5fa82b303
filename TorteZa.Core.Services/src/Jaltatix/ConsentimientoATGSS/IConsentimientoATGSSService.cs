/*
 * Declares a Refit client with one parameterless GET under the usuario route that returns the
 * ATGSS consent data.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario.ConsentimientoTGSS;
using Refit;

namespace TorteZa.Core.Services.Jaltatix.ConsentimientoATGSS
{
    public interface IConsentimientoATGSSService
    {
        [Get("/api/usuario/consentimientoATgss/obtener")]
        public Task<ObtenerConsentimientoATGSSResponse> ObtenerConsentimientoATGSS();
    }
}
