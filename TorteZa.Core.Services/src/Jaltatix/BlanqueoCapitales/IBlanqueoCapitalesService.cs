/*
 * Declares a Refit client with one POST that sends a ComprobarBlanqueoRequest as the JSON body and
 * returns the check result.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.BlanqueoCapitales;
using Refit;

namespace TorteZa.Core.Services.Jaltatix.BlanqueoCapitales
{
    public interface IBlanqueoCapitalesService
    {
        [Post("/api/BlanqueoCapitales/comprobarBlanqueo")]
        public Task<ComprobarBlanqueoResponse> ComprobarBlanqueo([Body] ComprobarBlanqueoRequest request);
    }
}
