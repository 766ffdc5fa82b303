/*
 * Declares direct-debit modification for a single debit and for several at once. Each flow starts
 * an operation that returns the shared IniciarOperacionResponse, then either finalizes it with
 * FinalizarOperacionRequest or leaves it pending with its own request type. Details are fetched by
 * operation Guid. The single flow also offers a receipt lookup. MappingDomiciliaciones is the
 * synchronous step that turns view-model rows into single-modification start requests.
 */
using TorteZa.Core.ViewModels;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Domiciliaciones.Responses;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Domiciliaciones;
using Refit;

namespace TorteZa.Core.JaltatixManagers.Domiciliaciones
{
    public interface IDomiciliacionesModificarManager
    {
        Task<IniciarOperacionResponse> IniciarOperacionModificarDomiciliacion(IniciarOperacionModificarDomiciliacionRequest request);
        Task<FinalizarOperacionModificarDomiciliacionResponse> FinalizarOperacionModificarDomiciliacion(FinalizarOperacionRequest request);
        Task<GetJustificanteOperacionModificarDomiciliacionResponse> GetJustificanteModificarDomiciliacion(Guid idOperacion);
        Task<DejarPendienteOperacionModificarDomiciliacionResponse> DejarPendienteModificarDomiciliaciones(DejarPendienteOperacionModificarDomiciliacionRequest request);
        /// <summary>
        /// Refit's AliasAs keeps the wire name idOperacion, matching the parameter name.
        /// </summary>
        Task<GetDetalleOperacionModificarDomiciliacionResponse> GetDetalleOperacion([AliasAs("idOperacion")] Guid idOperacion);
        Task<IniciarOperacionResponse> IniciarOperacionFirmaModificacionMultiple(IniciarOperacionModificarDomiciliacionesMultiplesRequest request);
        Task<FinalizarOperacionModificarDomiciliacionesMultiplesResponse> FinalizarOperacionFirmaModificacionMultiple(FinalizarOperacionRequest request);
        Task<DejarPendienteOperacionModificarMultiplesDomiciliacionesResponse> DejarPendienteModificarMultiplesDomiciliaciones(
           DejarPendienteOperacionModificarMultiplesDomiciliacionesRequest request);
        /// <summary>
        /// Same AliasAs naming as the single-debit detail lookup, applied here to the
        /// multiple-modification detail.
        /// </summary>
        Task<GetDetalleOperacionModificarDomiciliacionesMultiplesResponse> GetDetalleOperacionModificarDomiciliacionesMultiples([AliasAs("idOperacion")] Guid idOperacion);
        /// <summary>
        /// Takes view-model rows, a source account and a destination account, and returns
        /// single-modification start requests. The destination is declared nullable, so callers may
        /// pass null for it.
        /// </summary>
        List<IniciarOperacionModificarDomiciliacionRequest> MappingDomiciliaciones(List<DomiciliacionInfoViewModel> domiciliaciones, string cuentaOrigen, string? cuentaDestino);
    }
}
