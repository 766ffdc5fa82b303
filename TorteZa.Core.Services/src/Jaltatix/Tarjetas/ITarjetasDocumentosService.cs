/*
 * Declares a Refit client with two GET calls that place a card number in the URL path. The first
 * fetches info about a document and the second fetches the document itself.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Documentos;
using Refit;

namespace TorteZa.Core.Services.Jaltatix.Tarjetas;

public interface ITarjetasDocumentosService
{
    #region GET

    /// <summary>
    /// There is no AliasAs here: Refit binds the parameter to {numeroTarjeta} by its name. Renaming
    /// the parameter without updating the route makes Refit reject the method.
    /// </summary>
    [Get("/api/tarjetas/{numeroTarjeta}/documentos/ine/info")]
    Task<GetInfoDocumentoIneTarjetaResponse> GetInfoDocumentoIne(string numeroTarjeta);

    [Get("/api/tarjetas/{numeroTarjeta}/documentos/ine")]
    Task<GetDocumentoIneTarjetaResponse> GetDocumentoIne(string numeroTarjeta);

    #endregion
}
