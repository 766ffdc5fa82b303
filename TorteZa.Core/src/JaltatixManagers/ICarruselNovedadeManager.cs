/*
 * Declares the news carousel calls: fetching items, fetching read status, and marking items read
 * for a given version string.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CarruselNovedades;
using Refit;

namespace TorteZa.Core.JaltatixManagers
{
	public interface ICarruselNovedadeManager
    {
        Task<GetCarruselNovedadesResponse> GetCarruselNovedades();
        Task<MarcarNovedadesComoLeidasResponse> MarcarNovedadesComoLeidas(string version);
        Task<GetCarruselLeidoResponse> GetCarruselLeido();

    }
}
