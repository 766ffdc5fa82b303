/*
 * Refit client for health-insurance quoting and contracting. GETs read phone numbers, master data,
 * coverages and stored simulations, while POSTs send their request object as a serialized body.
 * Calls about one operation put its Guid in the {idOperacion} path segment, which selects that
 * operation's simulation, proof document or pre-contract.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Salud;
using Refit;

namespace TorteZa.Core.Services.Jaltatix;

public interface ISegurosSaludService
{
    [Get("/api/seguros/salud/telefonos")]
    Task<GetSaludTelefonosResponse> GetTelefonos();

    [Get("/api/seguros/salud/contratacion/datosMaestros")]
    Task<GetDatosMaestrosSeguroSaludResponse> GetDatosMaestros();

    [Get("/api/seguros/salud/contratacion/coberturas")]
    Task<GetCoberturasSeguroSaludResponse> GetCoberturas();

    [Post("/api/seguros/salud/contratacion/modalidad")]
    Task<GetModalidadSeguroSaludResponse> GetModalidad([Body] GetModalidadSeguroSaludRequest request);

    [Post("/api/seguros/salud/contratacion/simulacion")]
    Task<SimularOperacionSeguroSaludResponse> SimularSeguroSalud([Body] SimularOperacionSeguroSaludRequest request);

    /// <summary>
    /// Starting and finishing are separate POSTs, and finishing takes FinalizarOperacionRequest
    /// from the shared Contract namespace, the same type the life-insurance client uses.
    /// </summary>
    [Post("/api/seguros/salud/contratacion/iniciar")]
    Task<IniciarOperacionResponse> IniciarSeguroSalud([Body] IniciarSeguroSaludRequest request);

    [Post("/api/seguros/salud/contratacion/finalizar")]
    Task<FinalizarSeguroSaludResponse> FinalizarSeguroSalud([Body] FinalizarOperacionRequest request);

    /// <summary>
    /// AliasAs maps the Guid parameter to {idOperacion}, and Refit writes the Guid into the path as
    /// text.
    /// </summary>
    [Get("/api/seguros/salud/contratacion/{idOperacion}/simulacion")]
    Task<GetSimulacionSeguroSaludResponse> GetSimulacion([AliasAs("idOperacion")] Guid idOperacion);

    [Get("/api/seguros/salud/contratacion/simulaciones")]
    Task<GetSimulacionesSaludResponse> GetSimulacionesSalud();

    [Post("/api/seguros/salud/contratacion/guardar-proyecto")]
    Task<GuardarProyectoSeguroSaludResponse> GuardarProyecto([Body] GuardarProyectoSeguroSaludRequest request);

    [Get("/api/seguros/salud/contratacion/{idOperacion}/justificante")]
    Task<ObtenerJustificanteSeguroSaludResponse> GetJustificante([AliasAs("idOperacion")] Guid idOperacion);

    [Get("/api/seguros/salud/contratacion/{idOperacion}/precontrato")]
    Task<ObtenerPrecontratoSeguroSaludResponse> ObtenerPrecontratoSeguroSalud([AliasAs("idOperacion")] Guid idOperacion);

    /// <summary>
    /// Signing the pre-contractual documents is a POST with the signing data in the body, while
    /// fetching the pre-contract above is a GET keyed only by the operation id.
    /// </summary>
    [Post("/api/seguros/salud/contratacion/precontractual/firmar")]
    Task<FirmarPrecontratoSeguroSaludResponse> FirmarPrecontractualSeguroSalud([Body] FirmarPrecontratoSeguroSaludRequest request);
}
