/*
 * Declares a Refit client for opening a securities account through the remote API. It covers a
 * simulation call, document fetches and a pre-signing step addressed by operation Guid, start and
 * finish calls that post request bodies, and lookups of account information and a receipt. Refit
 * builds the implementation, so the route templates, HTTP verbs and parameter bindings here are
 * the whole contract.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Valores;
using Refit;

namespace TorteZa.Core.Services.Jaltatix;

/// <summary>
/// Refit sends both headers on every method of the interface, since no method declares its own.
/// </summary>
[Headers("x-api-version: 2.0", "x-api-operation-group: login")]
public interface IAltaCuentaValoresService
{
    [Post("/api/Valores/simular")]
    Task<SimularAltaCuentaValoresResponse> SimularAltaCuentaValores(
        [Body] SimularAltaCuentaValoresRequest request);

    [Get("/api/Valores/{idOperacion}/precontrato")]
    Task<ObtenerDocumentoAltaCuentaValoresResponse> ObtenerPreContratoAltaCuentaValores(
        [AliasAs("idOperacion")] Guid idOperacion);

    [Get("/api/Valores/{idOperacion}/preanexo")]
    Task<ObtenerDocumentoAltaCuentaValoresResponse> ObtenerPreAnexoAltaCuentaValores(
        [AliasAs("idOperacion")] Guid idOperacion);

    /// <summary>
    /// Despite the signing route, this is a GET with no body; only the operation Guid travels, in
    /// the path.
    /// </summary>
    [Get("/api/Valores/{idOperacion}/firmar/documentosPrevios")]
    Task<FirmarDocumentosPrevioAltaCuentaValoresResponse> FirmarDocumentosPrevioAltaCuentaValores(
        [AliasAs("idOperacion")] Guid idOperacion);

    [Get("/api/Valores/{idOperacion}/contrato")]
    Task<ObtenerDocumentoAltaCuentaValoresResponse> ObtenerContratoAltaCuentaValores(
        [AliasAs("idOperacion")] Guid idOperacion);

    [Get("/api/Valores/{idOperacion}/anexo")]
    Task<ObtenerDocumentoAltaCuentaValoresResponse> ObtenerAnexoAltaCuentaValores(
        [AliasAs("idOperacion")] Guid idOperacion);

    [Post("/api/Valores/iniciar")]
    Task<IniciarOperacionResponse> IniciarAltaCuentaValores([Body] IniciarAltaCuentaValoresRequest request);

    [Post("/api/Valores/finalizar")]
    Task<FinalizarAltaCuentaValoresResponse> FinalizarAltaCuentaValores([Body] FinalizarOperacionRequest request);

    [Get("/api/Valores/{idCuentaValor}/informacion")]
    Task<GetInformacionCuentaValoresResponse> GetInformacionCuentaValores(
        [AliasAs("idCuentaValor")] string idCuentaValor);
    
    /// <summary>
    /// With [Query] on an object, Refit flattens its properties into query-string parameters
    /// instead of sending a body.
    /// </summary>
    [Get("/api/Valores/Justificante")]
    Task<GetJustificanteValoresResponse> GetJustificanteCuentaValores([Query]  GetJustificanteValoresRequest request);

}
