/*
 * Refit client with four GETs that fetch operation details for receipt authorizations and
 * rejections and for the annulment of each. All four share the route shape
 * /api/domiciliaciones/recibos/{idOperacion}/…/detalle and differ only in the segment that names
 * the operation kind. Each one binds the Guid through AliasAs.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Domiciliaciones;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Domiciliaciones.Recibos;
using Refit;

namespace TorteZa.Core.Services.Jaltatix.Domiciliaciones;

public interface IDomiciliacionesRecibosService
{
    [Get("/api/domiciliaciones/recibos/{idOperacion}/anulacion-autorizacion-recibo/detalle")]
    Task<GetDetalleOperacionAnulacionAutorizacionReciboResponse> GetDetalleOperacionAnulacionAutorizacionRecibo([AliasAs("idOperacion")] Guid idOperacion);
    
    /// <summary>
    /// This method name starts with the operation kind, unlike its neighbours, but its route
    /// follows the same pattern.
    /// </summary>
    [Get("/api/domiciliaciones/recibos/{idOperacion}/anulacion-rechazo-recibo/detalle")]
    Task<GetDetalleOperacionAnulacionRechazoReciboResponse> AnulacionRechazoReciboGetDetalleDomiciliaciones([AliasAs("idOperacion")] Guid idOperacion);
    
    [Get("/api/domiciliaciones/recibos/{idOperacion}/autorizacion-recibo/detalle")]
    Task<GetDetalleOperacionAutorizacionReciboResponse> AutorizacionReciboGetDetalleDomiciliaciones([AliasAs("idOperacion")] Guid idOperacion);
    
    [Get("/api/domiciliaciones/recibos/{idOperacion}/rechazo-recibo/detalle")]
    Task<GetDetalleOperacionRechazoReciboResponse> GetDetalleOperacionRechazoReciboDomiciliaciones([AliasAs("idOperacion")] Guid idOperacion);
}
