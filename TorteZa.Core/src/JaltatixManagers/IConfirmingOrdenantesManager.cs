/*
 * Fetches the detail of six kinds of confirming operation by operation Guid. The kinds are
 * amortization, cancellation and modification of financing, financing itself, invoice repurchase
 * and its annulment. Each is a single asynchronous lookup with its own response type.
 */
using System;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Confirming;
using System.Threading.Tasks;

namespace TorteZa.Core.JaltatixManagers
{
    public interface IConfirmingOrdenantesManager
    {
        Task<GetDetalleAmortizacionFinanciacionResponse> DetalleAmortizacionFinanciacion(Guid idOperacion);
        Task<GetDetalleAnulacionRecompraFacturasResponse> DetalleAnulacionRecompraFacturas(Guid idOperacion);
        Task<GetDetalleCancelarFinanciacionResponse> DetalleCancelarFinanciacion(Guid idOperacion);
        Task<GetDetalleFinanciacionResponse> DetalleFinanciacion(Guid idOperacion);
        Task<GetDetalleModificacionFinanciacionResponse> DetalleModificacionFinanciacion(Guid idOperacion);
        Task<GetDetalleRecompraFacturasResponse> DetalleRecompraFacturas(Guid idOperacion);
    }
}
