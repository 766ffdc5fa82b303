/*
 * Declares asynchronous calls for paid direct-debit receipts: listing and detail queries, and a
 * receipt return split into a start call and a finish call. The finish call takes the shared
 * FinalizarOperacionRequest, and the return's receipt and detail are fetched by Guid operation id.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Domiciliaciones.RecibosPagados;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Domiciliaciones.RecibosPagados.Devoluciones;

namespace TorteZa.Core.JaltatixManagers
{
    public interface IRecibosManager
    {
        Task<ListadoRecibosPagadosResponse> ListadoRecibosPagados(ListadoRecibosPagadosRequest request);
        /// <summary>
        /// Identifies a receipt by account and receipt number strings instead of by a request
        /// object.
        /// </summary>
        Task<DetalleRecibosPagadosResponse> DetalleRecibosPagados(string cuenta, string numeroRecibo);
        Task<IniciarOperacionResponse> IniciarOperacionFirmaDevolucionRecibo(DevolucionReciboInicioFirmaDomiciliacionRequest request);
        Task<DevolucionReciboFinalizacionDomiciliacionReciboResponse> FinalizarOperacoinFirmaDevolucionRecibo(FinalizarOperacionRequest request);
        Task<GetJustificanteDevolucionReciboDomiciliacionResponse> DevolucionReciboObtenerJustificanteDomiciliaciones(Guid idOperacion);
        Task<GetDetalleOperacionDevolucionReciboPagadoResponse> DetalleOperacionDevolucionReciboPagado(Guid idOperacion);
    }
}
