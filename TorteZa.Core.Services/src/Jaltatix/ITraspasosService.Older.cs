/*
 * Refit client contract in which every method sends an HTTP POST to a /Traspasos route and
 * deserializes the reply into its returned type.
 */
using System;
using System.Threading.Tasks;
using Refit;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Traspasos;

namespace TorteZa.Core.Services.Jaltatix
{
    public interface ITraspasosService
    {
        /// <summary>
        /// The Guid fills the query-string placeholder, so this POST carries no request body.
        /// </summary>
        [Post("/Traspasos/GetDetalleMovimientoTraspaso?idOperacion={idOperacion}")]
        Task<GetDetalleMovimientoTraspasoResponse> GetDetalleMovimientoTraspaso(Guid idOperacion);

        /// <summary>
        /// The request object is serialized as the POST body.
        /// </summary>
        [Post("/Traspasos/IniciarTraspaso")]
        Task<IniciarOperacionResponse> IniciarTraspaso(TraspasosBaseRequest request);

        [Post("/Traspasos/FinalizarTraspaso")]
        Task<FinalizarTraspasoResponse> FinalizarTraspaso(FinalizarOperacionRequest request);

        /// <summary>
        /// Refit URL-encodes the string into the query.
        /// </summary>
        [Post("/Traspasos/JustificanteTraspaso?idTraspaso={idTraspaso}")]
        Task<JustificanteTraspasoResponse> JustificanteTraspaso(string idTraspaso);

        [Post("/Traspasos/DejarPendienteTraspaso")]
        Task<DejarTraspasoPendienteResponse> DejarPendienteTraspaso(DejarTraspasoPendienteRequest request);
    }
}
