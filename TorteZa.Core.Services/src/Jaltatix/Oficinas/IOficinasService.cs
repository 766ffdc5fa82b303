/*
 * Refit client for locating offices by area or the nearest ones, both through POSTs with a JSON
 * body.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Oficinas;
using Refit;

namespace TorteZa.Core.Services.Jaltatix.Oficinas;

public interface IOficinasService
{
    /// <summary>
    /// This adds a fixed "Anonymous: true" header to the request, and the interface does nothing
    /// else with it, so its effect depends on the HTTP pipeline behind the client.
    /// </summary>
    [Headers("Anonymous: true")]
    [Post("/api/oficinas/localizacion/porArea")]
    Task<ObtenerLocalizacionOficinasAreaResponse> ObtenerLocalizacionOficinasPorArea(
        [Body] ObtenerLocalizacionDeOficinasAreaRequest request);

    [Headers("Anonymous: true")]
    [Post("/api/oficinas/localizacion/masCercanas")]
    Task<ObtenerLocalizacionDeOficinasMasCercanasResponse> ObtenerLocalizacionOficinasMasCercanas(
        [Body] ObtenerLocalizacionDeOficinasMasCercanasRequest request);
}
