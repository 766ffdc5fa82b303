/*
 * Declares a Refit client for the Jaltatix periodic transfer endpoints. Alta, modificar and baja
 * are each split into an iniciar call and a finalizar call that takes the shared
 * FinalizarOperacionRequest. GET routes return the transfer list for an account, receipts,
 * concepts, the commissions document and operation detail, and one POST validates alta
 * documentation.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias;
using Refit;

namespace TorteZa.Core.Services.Jaltatix;

public interface ITransferenciasPeriodicasJaltatixService
{
    [Get("/api/transferencias/periodicas/{idOrdenPeriodica}/justificante")]
    Task<GetJustificantePeriodicaResponse> ObtenerJustificantePeriodica([AliasAs("idOrdenPeriodica")] string idOrdenPeriodica);

    /// <summary>
    /// Unlike the card flows, each iniciar here returns its own response type rather than the
    /// shared IniciarOperacionResponse.
    /// </summary>
    [Post("/api/transferencias/periodicas/alta/iniciar")]
    Task<IniciarAltaPeriodicaResponse> IniciarAlta([Body] IniciarAltaPeriodicaRequest request);

    [Post("/api/transferencias/periodicas/alta/finalizar")]
    Task<FinalizarAltaPeriodicaResponse> FinalizarAlta([Body] FinalizarOperacionRequest request);

    [Post("/api/transferencias/periodicas/modificar/iniciar")]
    Task<IniciarModificacionPeriodicaResponse> IniciarModificacionPeriodica([Body] IniciarModificacionPeriodicaRequest request);

    [Post("/api/transferencias/periodicas/modificar/finalizar")]
    Task<FinalizarModificacionPeriodicaResponse> FinalizarModificacionPeriodica([Body] FinalizarOperacionRequest request);

    [Post("/api/transferencias/periodicas/baja/iniciar")]
    Task<IniciarBajaPeriodicaResponse> IniciarBaja([Body] IniciarBajaPeriodicaRequest request);

    [Post("/api/transferencias/periodicas/baja/finalizar")]
    Task<FinalizarBajaPeriodicaResponse> FinalizarBaja([Body] FinalizarOperacionRequest request);

    /// <summary>
    /// numeroCuenta fills the last path segment, so an account value of listadoConceptos would
    /// produce the same URL as ObtenerListadoConceptos.
    /// </summary>
    [Get("/api/transferencias/periodicas/{numeroCuenta}")]
    Task<ObtenerTransferenciasPeriodicasResponse> ObtenerTransferenciasPeriodicas([AliasAs("numeroCuenta")] string numeroCuenta);

    [Get("/api/transferencias/periodicas/listadoConceptos")]
    Task<ObtenerConceptosPeriodicasResponse> ObtenerListadoConceptos();

    [Get("/api/transferencias/periodicas/documentoComisiones")]
    Task<ObtenerDocumentoComisionesResponse> ObtenerDocumentoComisiones();

    /// <summary>
    /// This call sends a body and receives a typed validation result, separate from the iniciar and
    /// finalizar steps of the alta.
    /// </summary>
    [Post("/api/transferencias/periodicas/validarDocumentacion")]
    Task<ValidarDocumentacionAltaPeriodicaResponse> ValidarDocumentacionAltaPeriodica([Body] ValidarDocumentacionAltaPeriodicaRequest request);

    /// <summary>
    /// Detail is looked up by an operation id passed as a string, while the receipt route above
    /// uses the periodic order id.
    /// </summary>
    [Get("/api/transferencias/periodicas/{idOperacion}/detalle")]
    Task<GetDetallePeriodicaResponse> GetDetallePeriodica([AliasAs("idOperacion")] string idOperacion);
}
