/*
 * Refit client for card information. Economic data is fetched by a POST with a body. Per-card
 * lookups (extended economic data, general information, plastic, printing information and limit
 * restrictions) are GETs that put a card identifier string in the path through AliasAs. Listing
 * the user's own cards is a plain GET.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas;
using Refit;
using System.Security.Cryptography;

namespace TorteZa.Core.Services.Jaltatix;

public interface ITarjetasInformacionService
{
    [Post("/api/tarjetas/obtenerdatoseconomicos")]
    Task<GetDatosEconomicosResponse> GetDatosEconomicos([Body] GetDatosEconomicosRequest request);

    /// <summary>
    /// The pan string is inserted into the URL path, where Refit URL-encodes it.
    /// </summary>
    [Get("/api/tarjetas/{pan}/obtenerdatoseconomicosampliados")]
    Task<GetDatosEconomicosAmpliadosResponse> GetDatosEconomicosAmpliados([AliasAs("pan")] string pan);

    [Get("/api/tarjetas/{numeroTarjeta}/informaciongeneral")]
    Task<GetTarjetasInformacionGeneralResponse> GetTarjetaInformacionGeneral([AliasAs("numeroTarjeta")] string numeroTarjeta);

    [Get("/api/tarjetas/{numeroTarjeta}/plastico")]
    Task<GetPlasticoTarjetaResponse> GetPlasticoTarjeta([AliasAs("numeroTarjeta")] string numeroTarjeta);

    [Get("/api/tarjetas/{numeroTarjeta}/informacionImpresion")]
    Task<GetInformacionImpresionTarjetaResponse> GetInformacionImpresionTarjeta([AliasAs("numeroTarjeta")] string numeroTarjeta);

    /// <summary>
    /// ampliarInformacion has no attribute and no path placeholder, so Refit sends it as a query
    /// parameter, and it stays false unless the caller asks for extended information.
    /// </summary>
    [Get("/api/Tarjetas")]
    Task<GetTarjetasResponse> GetMisTarjetas(bool ampliarInformacion = false);


    /// <summary>
    /// Obtiene los parámetros necesarios para cambiar los límites de una tarjeta (libretón y reintegros)
    /// </summary>
    /// <param name="tarjeta">Identificador de la tarjeta (PAN o idTarjeta)</param>
    /// <returns>Restricciones y parámetros para cambiar límites</returns>
    [Get("/api/tarjetas/{tarjeta}/restriccioneslimites")]
    Task<GetRestriccionesCambiarLimitesTarjetaResponse> ObtenerRestriccionesCambiarLimitesTarjeta([AliasAs("tarjeta")] string tarjeta);
}
