/*
 * Declares four asynchronous detail lookups for receipt operations, covering authorization,
 * rejection and the annulment of each. All are keyed by operation Guid and return a response type
 * per operation kind.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Domiciliaciones.Recibos;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.JaltatixManagers.Domiciliaciones
{
    public interface IDomiciliacionesRecibosManager
    {
        Task<GetDetalleOperacionAnulacionAutorizacionReciboResponse> GetDetalleOperacionAnulacionAutorizacionRecibo(Guid idOperacion);
        /// <summary>
        /// Here and in the next method the operation kind comes before GetDetalle in the name, so
        /// the response type is the surer guide to which lookup this is.
        /// </summary>
        Task<GetDetalleOperacionAnulacionRechazoReciboResponse> AnulacionRechazoReciboGetDetalleDomiciliaciones(Guid idOperacion);
        Task<GetDetalleOperacionAutorizacionReciboResponse> AutorizacionReciboGetDetalleDomiciliaciones(Guid idOperacion);
        Task<GetDetalleOperacionRechazoReciboResponse> GetDetalleOperacionRechazoReciboDomiciliaciones(Guid idOperacion);
    }
}
