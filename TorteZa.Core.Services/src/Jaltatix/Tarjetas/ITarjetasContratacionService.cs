/*
 * Declares a Refit client for two parallel card flows: the route family under /contratar and the
 * one under /contratar/altaModelo. Each family offers simulate, iniciar, precontrato firmar and
 * finalizar calls. Each also offers document fetches (precontrato, contrato or anexo-datos,
 * documento-ine, justificante) keyed by the operation Guid in the path. The altaModelo family
 * additionally has a duplicado iniciar/finalizar pair. The finish calls of the flows all take the
 * shared FinalizarOperacionRequest. The interface enforces no call order; each method is one
 * independent HTTP request.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.AltaModelo;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Contratacion;
using Refit;

namespace TorteZa.Core.Services.Jaltatix.Tarjetas;

public interface ITarjetasContratacionService
{
    #region GET

    /// <summary>
    /// A parameterless GET; it sends neither a query string nor a body.
    /// </summary>
    [Get("/api/tarjetas/contratar/datosMaestrosTarjetas")]
    Task<GetDatosMaestrosTarjetaResponse> GetDatosMaestrosTarjetas();

    /// <summary>
    /// The product string is URL-escaped into the path segment via AliasAs.
    /// </summary>
    [Get("/api/tarjetas/contratar/{producto}/datosBasicosTarjetas")]
    Task<GetDatosBasicosTarjetaResponse> GetDatosBasicosProducto([AliasAs("producto")] string producto);

    /// <summary>
    /// This POST sends the simulation request as a serialized body.
    /// </summary>
    [Post("/api/tarjetas/contratar/simular")]
    Task<SimularContratacionTarjetaResponse> SimularContratacionTarjeta([Body] SimularContratacionTarjetaRequest request);

    /// <summary>
    /// The Guid is written into the path. The document fetches that follow use the same pattern and
    /// differ only in the final segment.
    /// </summary>
    [Get("/api/tarjetas/contratar/{idOperacion}/precontrato")]
    Task<ObtenerPrecontratoContratacionTarjetaResponse> ObtenerPrecontratoContratacionTarjeta(
        [AliasAs("idOperacion")] Guid idOperacion);

    [Get("/api/tarjetas/contratar/{idOperacion}/contrato")]
    Task<ObtenerContratoContratacionTarjetaResponse> ObtenerContratoContratacionTarjeta(
        [AliasAs("idOperacion")] Guid idOperacion);

    [Get("/api/tarjetas/contratar/{idOperacion}/anexo-datos")]
    Task<ObtenerAnexoDatosContratacionTarjetaResponse> ObtenerAnexoDatosContratacionTarjeta(
        [AliasAs("idOperacion")] Guid idOperacion);

    [Get("/api/tarjetas/contratar/{idOperacion}/documento-ine")]
    Task<ObtenerDocumentoIneContratacionTarjetaResponse> ObtenerDocumentoIneContratacionTarjeta(
        [AliasAs("idOperacion")] Guid idOperacion);

    /// <summary>
    /// The card number string is URL-escaped into its own path segment.
    /// </summary>
    [Get("/api/tarjetas/contratar/{nTarjeta}/caracteristicasTarjeta")]
    Task<GetCaracteristicasTarjetaResponse> GetCaracteristicasTarjeta([AliasAs("nTarjeta")] string nTarjeta);

    /// <summary>
    /// Same shape as the /contratar justificante call below, but under the altaModelo prefix and
    /// with a different response type. Choosing the wrong method hits the other flow's route.
    /// </summary>
    [Get("/api/tarjetas/contratar/altaModelo/{idOperacion}/justificante")]
    Task<ObtenerJustificanteAltaModeloTarjetaResponse> ObtenerJustificanteAltaModeloTarjeta(
        [AliasAs("idOperacion")] Guid idOperacion);

    [Get("/api/tarjetas/contratar/{idOperacion}/justificante")]
    Task<ObtenerJustificanteContratacionTarjetaResponse> ObtenerJustificanteContratacionTarjeta(
        [AliasAs("idOperacion")] Guid idOperacion);

    [Get("/api/tarjetas/contratar/altaModelo/{idOperacion}/precontrato")]
    Task<ObtenerPrecontratoAltaModeloTarjetaResponse> ObtenerPrecontratoAltaModeloTarjeta(
        [AliasAs("idOperacion")] Guid idOperacion);

    [Get("/api/tarjetas/contratar/altaModelo/{idOperacion}/documento-ine")]
    Task<ObtenerDocumentoIneAltaModeloTarjetaResponse> ObtenerDocumentoIneAltaModeloTarjeta(
        [AliasAs("idOperacion")] Guid idOperacion);

    [Get("/api/tarjetas/contratar/altaModelo/{idOperacion}/anexo-datos")]
    Task<ObtenerAnexoDatosAltaModeloTarjetaResponse> ObtenerAnexoDatosAltaModeloTarjeta(
        [AliasAs("idOperacion")] Guid idOperacion);

    #endregion


    #region POST

    /// <summary>
    /// Combines a path-bound Guid with a serialized body, so the operation id travels in the URL
    /// and the signature data in the body.
    /// </summary>
    [Post("/api/tarjetas/contratar/{idOperacion}/precontrato/firmar")]
    Task<FirmarPrecontratoContratacionTarjetaResponse> FirmarPrecontratoContratacionTarjeta(
        [AliasAs("idOperacion")] Guid idOperacion,
        [Body] FirmarPrecontratoContratacionTarjetaRequest request);

    /// <summary>
    /// Starts the contracting flow with a body-only request; no operation id appears in the route.
    /// </summary>
    [Post("/api/tarjetas/contratar/iniciar")]
    Task<IniciarContratacionTarjetaResponse> IniciarContratacionTarjeta(
        [Body] IniciarContratacionTarjetaRequest request);

    /// <summary>
    /// Takes the shared FinalizarOperacionRequest, just like the altaModelo and duplicado finish
    /// calls below.
    /// </summary>
    [Post("/api/tarjetas/contratar/finalizar")]
    Task<FinalizarContratacionTarjetaResponse> FinalizarContratacionTarjeta([Body] FinalizarOperacionRequest request);

    [Post("/api/tarjetas/contratar/altaModelo/simular")]
    Task<SimularAltaModeloTarjetaResponse> SimularAltaModeloTarjeta([Body] SimularAltaModeloTarjetaRequest request);

    [Post("/api/tarjetas/contratar/altaModelo/{idOperacion}/precontrato/firmar")]
    Task<FirmarPrecontratoAltaModeloTarjetaResponse> FirmarPrecontratoAltaModeloTarjeta(
        [AliasAs("idOperacion")] Guid idOperacion,
        [Body] FirmarPrecontratoAltaModeloTarjetaRequest request);

    [Post("/api/tarjetas/contratar/altaModelo/iniciar")]
    Task<IniciarAltaModeloTarjetaResponse> IniciarAltaModeloTarjeta([Body] IniciarAltaModeloTarjetaRequest request);

    /// <summary>
    /// Shares its request type with the other finish calls, so only the route and the response type
    /// distinguish them.
    /// </summary>
    [Post("/api/tarjetas/contratar/altaModelo/finalizar")]
    Task<FinalizarAltaModeloTarjetaResponse> FinalizarAltaModeloTarjeta([Body] FinalizarOperacionRequest request);

    /// <summary>
    /// The duplicado pair sits under the altaModelo prefix, with its own start request and the
    /// shared finish request.
    /// </summary>
    [Post("/api/tarjetas/contratar/altaModelo/duplicado/iniciar")]
    Task<IniciarAltaModeloDuplicadoTarjetaResponse> IniciarAltaModeloDuplicadoTarjeta(
        [Body] IniciarAltaModeloDuplicadoTarjetaRequest request);

    [Post("/api/tarjetas/contratar/altaModelo/duplicado/finalizar")]
    Task<FinalizarAltaModeloDuplicadoTarjetaResponse> FinalizarAltaModeloDuplicadoTarjeta(
        [Body] FinalizarOperacionRequest request);

    #endregion
}
