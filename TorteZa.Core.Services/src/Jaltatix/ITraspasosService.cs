/*
 * Declares a Refit client for traspasos, mapping each method to one HTTP call. It covers iniciar
 * and finalizar endpoints, a dejarPendiente endpoint, a detail lookup by Guid and a receipt
 * lookup.
 */
using System;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Traspasos;
using Refit;

namespace TorteZa.Core.Services.Jaltatix;

public interface ITraspasosService
{
    /// <returns>
    ///     <see cref="GetDetalleMovimientoTraspasoResponse"/>
    /// </returns>
    [Get("/api/traspasos/{idOperacion}")]
    Task<GetDetalleMovimientoTraspasoResponse> GetDetalleMovimientoTraspaso(Guid idOperacion);

    /// <returns>
    ///     <see cref="IniciarOperacionResponse"/>
    /// </returns>
    [Post("/api/traspasos/iniciar")]
    Task<IniciarOperacionResponse> IniciarTraspaso([Body] TraspasosBaseRequest request);

    /// <returns>
    ///     <see cref="FinalizarTraspasoResponse"/>
    /// </returns>
    [Post("/api/traspasos/finalizar")]
    Task<FinalizarTraspasoResponse> FinalizarTraspaso([Body] FinalizarOperacionRequest request);

    /// <summary>
    /// Unlike the Guid taken by GetDetalleMovimientoTraspaso, the receipt id is a string placed in
    /// the path as given.
    /// </summary>
    [Get("/api/traspasos/{idTraspaso}/justificante")]
    Task<JustificanteTraspasoResponse> JustificanteTraspaso(string idTraspaso);
    
    /// <summary>
    /// The request and response types belong to this call alone; only finalizar uses the shared
    /// FinalizarOperacionRequest.
    /// </summary>
    [Post("/api/Traspasos/dejarPendiente")]
    Task<DejarTraspasoPendienteResponse> DejarPendienteTraspaso([Body] DejarTraspasoPendienteRequest request);
}
