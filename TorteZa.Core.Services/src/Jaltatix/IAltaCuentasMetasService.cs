/*
 * Declares a Refit client for opening a goal-savings account. Simulate, start and finish calls
 * post request bodies, while receipt and document fetches address an existing operation by its
 * Guid in the path. Signing is the one call that combines a path Guid with a body, and the
 * parametrization call takes no arguments at all.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas;
using Refit;

namespace TorteZa.Core.Services.Jaltatix;

[Headers("x-api-version: 2.0", "x-api-operation-group: login")]
public interface IAltaCuentasMetasService
{
    [Post("/api/CuentaMetas/SimularAlta")]
    Task<SimularAltaCuentaMetasResponse> SimularAltaCuentaMetas([Body] SimularAltaCuentaMetasRequest request);
    
    /// <summary>
    /// Start returns its own response type here rather than the shared IniciarOperacionResponse
    /// used by other clients, while finishing still takes the shared FinalizarOperacionRequest.
    /// </summary>
    [Post("/api/CuentaMetas/IniciarAlta")]
    Task<IniciarAltaCuentaMetasResponse> IniciarAltaCuentaMetas([Body] IniciarAltaCuentaMetasRequest request);
    
    [Post("/api/CuentaMetas/FinalizarAlta")]
    Task<FinalizarAltaCuentaMetasResponse> FinalizarAltaCuentaMetas([Body] FinalizarOperacionRequest request);
    
    [Get("/api/CuentaMetas/{idOperacion}/justificante")]
    Task<GetJustificanteAltaCuentaMetasResponse> GetJustificanteAltaCuentaMetas([AliasAs("idOperacion")] Guid idOperacion);
    
    [Get("/api/CuentaMetas/{idOperacion}/documento/preContrato")]
    Task<ObtenerPreContratoAltaCuentaMetasResponse> ObtenerPreContratoAltaCuentaMetas([AliasAs("idOperacion")] Guid idOperacion);
    
    [Get("/api/CuentaMetas/{idOperacion}/documento/preAnexo")]
    Task<ObtenerPreAnexoAltaCuentaMetasResponse> ObtenerPreAnexoAltaCuentaMetas([AliasAs("idOperacion")] Guid idOperacion);
    
    [Get("/api/CuentaMetas/{idOperacion}/documento/Anexo")]
    Task<ObtenerAnexoAltaCuentaMetasResponse> ObtenerAnexoAltaCuentaMetas([AliasAs("idOperacion")] Guid idOperacion);
    
    /// <summary>
    /// Refit binds idOperacion into the route and serializes request as the JSON body, so the
    /// operation identity travels in the URL, not in the body.
    /// </summary>
    [Post("/api/CuentaMetas/{idOperacion}/documentos/firmar")]
    Task<FirmarPreContratoAltaCuentaMetasResponse> FirmarPreDocumentosAltaCuentaMetas([AliasAs("idOperacion")] Guid idOperacion, [Body] FirmarPreContratoAltaCuentaMetasRequest request);
    
    [Get("/api/CuentaMetas/{idOperacion}/documento/contrato")]
    Task<ObtenerContratoAltaCuentaMetasResponse> ObtenerContratoAltaCuentaMetas([AliasAs("idOperacion")] Guid idOperacion);
    
    /// <summary>
    /// Takes no parameters, so the request is a bare GET carrying only the interface headers.
    /// </summary>
    [Get("/api/cuentaMetas/parametrizacion")]
    Task<GetParametrizacionCuentaMetasResponse> GetParametrizacionCuentaMetas();
}
