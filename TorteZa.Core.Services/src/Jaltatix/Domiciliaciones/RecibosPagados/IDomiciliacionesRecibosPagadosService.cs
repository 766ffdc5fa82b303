/*
 * Refit client for paid direct-debit receipts: a POST listing, a detail lookup by account and
 * receipt number, and a refund operation with start, finish, receipt and detail calls keyed by the
 * operation's Guid. The refund start returns the shared IniciarOperacionResponse, and its finish
 * takes the shared FinalizarOperacionRequest.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Domiciliaciones.RecibosPagados;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Domiciliaciones.RecibosPagados.Devoluciones;
using Refit;

namespace TorteZa.Core.Services.Jaltatix.Domiciliaciones.RecibosPagados;

public interface IDomiciliacionesRecibosPagadosService
{
    [Post("/api/domiciliaciones/recibos-pagados/listado")]
    Task<ListadoRecibosPagadosResponse> ListadoRecibosPagados(ListadoRecibosPagadosRequest request);
    
    /// <summary>
    /// Both strings fill their placeholders by parameter name and are URL-escaped, so a slash
    /// inside either one is encoded and does not create an extra path segment.
    /// </summary>
    [Get("/api/domiciliaciones/recibos-pagados/detalle/{cuenta}/{numeroRecibo}")]
    Task<DetalleRecibosPagadosResponse> DetalleRecibosPagados(
        string cuenta, string numeroRecibo);
    
    [Post("/api/domiciliaciones/recibos-pagados/devolucion/iniciar")]
    Task<IniciarOperacionResponse> IniciarOperacionFirmaDevolucionRecibo(
        DevolucionReciboInicioFirmaDomiciliacionRequest request);
    
    [Post("/api/domiciliaciones/recibos-pagados/devolucion/finalizar")]
    Task<DevolucionReciboFinalizacionDomiciliacionReciboResponse> FinalizarOperacoinFirmaDevolucionRecibo(
        FinalizarOperacionRequest request);
    
    [Get("/api/domiciliaciones/recibos-pagados/{idOperacion}/devolucion/justificante")]
    Task<GetJustificanteDevolucionReciboDomiciliacionResponse>
        DevolucionReciboObtenerJustificanteDomiciliaciones(Guid idOperacion);

    [Get("/api/domiciliaciones/recibos-pagados/{idOperacion}/devolucion/detalle")]
    Task<GetDetalleOperacionDevolucionReciboPagadoResponse> DetalleOperacionDevolucionReciboPagado(
        [AliasAs("idOperacion")] Guid idOperacion);
}
