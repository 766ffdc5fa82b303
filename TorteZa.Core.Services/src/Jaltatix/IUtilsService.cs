/*
 * Declares a Refit client whose single GET returns the list of currencies.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Utils;
using Refit;

namespace TorteZa.Core.Services.Jaltatix
{
    public interface IUtilsService
    {
        [Get("/api/utils/monedas")]
        public Task<ObtenerMonedasResponse> ObtenerMonedas();
    }
}
