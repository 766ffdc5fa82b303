/*
 * Refit contract for the MultiFirma routes: an iniciar/finalizar pair for operations, queries for
 * operations with and without lote, pending and signed operations, counters and user filters, a
 * justificante download and a delete. The finalizar route has two client methods that differ only
 * in an API-version header and the response type they deserialize into.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.MultiFirma;
using Refit;

namespace TorteZa.Core.Services.Jaltatix
{
    public interface IMultifirmasService
    {
        [Post("/api/MultiFirma/iniciar")]
        Task<IniciarOperacionMultifirmasResponse> IniciarOperacionMultifirmas(IniciarOperacionMultifirmasRequest request);

        [Post("/api/MultiFirma/finalizar")]
        Task<FinalizarOperacionMultifirmasResponse> FinalizarOperacionMultifirmas(FinalizarOperacionRequest request);

        /// <summary>
        /// Same route as the method above, but it sends the x-api-version: 2.0 header and reads the
        /// body as FinalizarOperacionMultifirmasV2Response, so callers choose the version by
        /// choosing the method.
        /// </summary>
        [Post("/api/MultiFirma/finalizar")]
        [Headers("x-api-version: 2.0")]
        Task<FinalizarOperacionMultifirmasV2Response> FinalizarOperacionMultifirmasV2(FinalizarOperacionRequest request);

        [Get("/api/MultiFirma/consulta/lotes")]
        Task<GetOperacionesLoteMultifirmasResponse> GetOperacionesLoteMultifirmas([Query] GetOperacionesLoteMultifirmasRequest request);

        [Get("/api/MultiFirma/consulta/operaciones")]
        Task<GetOperacionesSinLoteMultifirmasResponse> GetOperacionesSinLoteMultifirmas();

        [Get("/api/MultiFirma/{idOperacion}/justificante")]
        Task<GetJustificanteMultifirmasResponse> GetJustificanteMultifirmas(Guid idOperacion);

        [Post("/api/MultiFirma/consulta/contadores")]
        Task<GetContadoresResponse> GetContadores(GetContadoresRequest request);

        [Get("/api/MultiFirma/consulta/filtros")]
        Task<GetFiltrosUsuarioResponse> GetFiltrosUsuario();

        [Get("/api/MultiFirma/consulta/operaciones/pendientes")]
        Task<GetOperacionesPendientesResponse> GetOperacionesPendientesMultifirma();

        [Post("/api/MultiFirma/consulta/operaciones/firmadas")]
        Task<GetOperacionesFirmadasResponse> GetOperacionesFirmadasMultifirma(GetOperacionesFirmadasRequest request);

        /// <summary>
        /// POST with both a body and the Guid filling {idOperacion}; Refit matches the path
        /// placeholder by parameter name, not by position.
        /// </summary>
        [Post("/api/MultiFirma/{idOperacion}/borrar")]
        Task<BorrarOperacionMultifirmaResponse> BorrarOperacionMultifirma(BorrarOperacionMultifirmaRequest request, Guid idOperacion);
    }
}
