/*
 * Declares direct-debit cancellation for a single debit and for several at once. Each variant
 * starts an operation, then either finalizes it or leaves it pending, and fetches its detail by
 * operation Guid; a receipt lookup is declared only for the single variant. Both start methods
 * return the shared IniciarOperacionResponse, while the other calls return flow-specific types.
 * MappingDomiciliaciones is the only synchronous member.
 */
using TorteZa.Core.ViewModels;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Domiciliaciones;


namespace TorteZa.Core.JaltatixManagers.Domiciliaciones
{
    public interface IDomiciliacionesCancelarManager
    {
        Task<IniciarOperacionResponse> IniciarOperacionCancelarDomiciliacion(IniciarOperacionCancelarDomiciliacionRequest request);
        Task<FinalizarOperacionCancelarDomiciliacionResponse> FinalizarOperacionCancelarDomiciliacion(FinalizarOperacionRequest request);
        Task<DejarPendienteOperacionCancelarDomiciliacionResponse> DejarPendienteOperacionCancelarDomiciliacion(DejarPendienteOperacionCancelarDomiciliacionRequest request);
        Task<GetJustificanteOperacionCancelarDomiciliacionResponse> GetJustificanteCancelarDomiciliacion(Guid idOperacion);
        /// <summary>
        /// The response type is written fully qualified because it sits in the Responses
        /// sub-namespace, which this file does not import.
        /// </summary>
        Task<Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Domiciliaciones.Responses.GetDetalleOperacionCancelarDomiciliacionResponse> GetDetalleOperacionCancelarDomiciliacion(Guid idOperacion);
        Task<IniciarOperacionResponse> IniciarOperacionCancelarMultiplesDomiciliaciones(IniciarOperacionCancelarMultiplesDomiciliacionesRequest request);
        /// <summary>
        /// Finalizing a multiple cancellation takes the same FinalizarOperacionRequest as the
        /// single-debit finalization.
        /// </summary>
        Task<FinalizarOperacionCancelarMultiplesDomiciliacionesResponse> FinalizarOperacionCancelarMultiplesDomiciliaciones(FinalizarOperacionRequest request);
        Task<DejarPendienteOperacionCancelarMultiplesDomiciliacionesResponse> DejarPendienteOperacionCancelarMultiplesDomiciliaciones(DejarPendienteOperacionCancelarMultiplesDomiciliacionesRequest request);
        Task<GetDetalleOperacionCancelarMultiplesDomiciliacionesResponse> GetDetalleOperacionMultiplesDomiciliaciones(Guid idOperacion);
        /// <summary>
        /// Takes the view-model rows and a source account and yields single-debit start requests,
        /// not a multiple-cancellation request.
        /// </summary>
        List<IniciarOperacionCancelarDomiciliacionRequest> MappingDomiciliaciones(List<DomiciliacionInfoViewModel> domiciliaciones, string cuentaOrigen);
    }
}
