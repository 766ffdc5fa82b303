/*
 * Refit client for life-insurance quoting, contracting and document retrieval. Rate and contract
 * simulations, contract signing and questionnaire signing are POSTs with a serialized body.
 * Saved-form checks, pre-contractual documents, the proof document and policy detail are GETs
 * keyed by a path segment. Contract signing and questionnaire signing each run as an
 * iniciar/finalizar pair, and both finalizar calls take FinalizarOperacionRequest.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Vida;
using Refit;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.Services.Jaltatix;

public interface ISegurosVidaService
{
    [Get("/api/seguros/vida/datosMaestros")]
    Task<GetDatosMaestrosResponse> GetDatosMaestros();

    [Post("/api/seguros/vida/simularTarifa")]
    Task<SimularTarifaResponse> SimularTarifa([Body] SimularTarifaRequest request);
    /// <summary>
    /// There is no AliasAs here, so Refit matches the parameter name CaseId to the {CaseId}
    /// placeholder, and renaming the parameter would break the route.
    /// </summary>
    [Get("/api/seguros/vida/checkFormularioGuardado/{CaseId}")]
    Task<ComprobarEstadoFormularioResponse> CheckFormularioGuardado(string CaseId);

    [Post("/api/seguros/vida/simularContratacion")]
    Task<SimularContratacionResponse> SimularContratacion([Body] SimularContratacionRequest request);

    [Post("/api/seguros/vida/iniciarContratacion")]
    Task<IniciarContratacionResponse> IniciarFirmaContratacion([Body] IniciarContratacionRequest request);

    [Post("/api/seguros/vida/finalizarContratacion")]
    Task<FinalizarContratacionResponse> FinalizarFirmaContratacion([Body] FinalizarOperacionRequest request);

    /// <summary>
    /// Combines a path id and a body: the Guid fills {idOperacion} and the request object is sent
    /// as the POST body.
    /// </summary>
    [Post("/api/seguros/vida/{idOperacion}/firmarDocumentosPrecontractuales")]
    Task<FirmarDocumentosPrecontractualesResponse> FirmarDocumentosPrecontractuales([AliasAs("idOperacion")] Guid idOperacion, [Body] FirmarDocumentosPrecontractualesRequest request);

    [Get("/api/seguros/vida/{idOperacion}/justificante")]
    Task<GetJustificanteContratacionSeguroResponse> GetJustificanteContratacionSeguro([AliasAs("idOperacion")] Guid idOperacion);

    [Get("/api/seguros/vida/documentosPreContractuales/{idOperacion}/informacionPrecontractual")]
    Task<GetDocumentoInformacionPrecontractualResponse> GetDocumentoInformacionPrecontractual([AliasAs("idOperacion")] Guid idOperacion);

    [Get("/api/seguros/vida/documentosPreContractuales/{idOperacion}/informacionPreviaContrato")]
    Task<GetDocumentoInformacionPreviaContratoResponse> GetDocumentoInformacionPreviaContrato([AliasAs("idOperacion")] Guid idOperacion);

    /// <summary>
    /// The string caseId, not a Guid, is bound to the {idOperacion} segment through AliasAs, so any
    /// text passed goes into the path after URL encoding.
    /// </summary>
    [Get("/api/seguros/vida/documentosPreContractuales/{idOperacion}/cuestionarioSalud")]
    Task<GetDocumentoCuestionarioSaludResponse> GetDocumentoCuestionarioSalud([AliasAs("idOperacion")] string caseId);

    [Get("/api/seguros/vida/documentosPreContractuales/{idOperacion}/condiciones")]
    Task<GetDocumentoCondicionesResponse> GetDocumentoCondiciones([AliasAs("idOperacion")] Guid idOperacion);

    [Post("/api/seguros/vida/firmaCuestionarioIniciar")]
    Task<FirmarCuestionarioSuscripcionIniciarResponse> FirmarCuestionarioSuscripcionIniciar([Body] FirmarCuestionarioSuscripcionIniciarRequest request);

    [Post("/api/seguros/vida/firmaCuestionariofinalizar")]
    Task<FirmarCuestionarioSuscripcionFinalizarResponse> FirmarCuestionarioSuscripcionFinalizar([Body] FinalizarOperacionRequest request);

    /// <summary>
    /// numSeguro is a string path segment, so the policy number keeps its exact text form.
    /// </summary>
    [Get("/api/seguros/vida/{numSeguro}/detalleVida")]
    Task<ObtenerDetalleSeguroVidaResponse> ObtenerDetalleSeguroVida([AliasAs("numSeguro")] string numSeguro);
}
