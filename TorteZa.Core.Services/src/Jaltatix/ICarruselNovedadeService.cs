/*
 * Declares a Refit client for the news carousel: fetching it, marking a version as read and
 * reading back the read state.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CarruselNovedades;
using Refit;

namespace TorteZa.Core.Services.Jaltatix;

[Headers("x-api-version: 2.0", "x-api-operation-group: login")]
public interface ICarruselNovedadeService
{
    [Get("/api/CarruselNovedades")]
    Task<GetCarruselNovedadesResponse> GetCarruselNovedades();
    
    /// <summary>
    /// The version string is placed in the path and escaped by Refit; marking as read is done with
    /// a GET.
    /// </summary>
    [Get("/api/CarruselNovedades/{version}/marcarLeidas")]
    Task<MarcarNovedadesComoLeidasResponse> MarcarNovedadesComoLeidas([AliasAs("version")] string version);
    
    [Get("/api/CarruselNovedades/carruselLeidas")]
    Task<GetCarruselLeidoResponse> GetCarruselLeido();
}
