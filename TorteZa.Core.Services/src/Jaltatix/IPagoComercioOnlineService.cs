/*
 * Declares a Refit client for a pago en comercio online in two POSTs, iniciar and then finalizar
 * with the shared FinalizarOperacionRequest, plus a GET for the justificante keyed by the
 * operation Guid.
 */
using System;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.OperacionesPagoEnComercioOnLine;
using Refit;

namespace TorteZa.Core.Services.Jaltatix
{
    public interface IPagoComercioOnlineService
    {
        [Post("/api/pagoencomerciononline/iniciar")]
        Task<IniciarOperacionResponse>
            IniciarAceptacionPagoEnComercioOnLine([Body] IniciarAceptacionPagoEnComercioOnlineRequest request);
        
        [Post("/api/pagoencomerciononline/finalizar")]
        Task<FinalizarAceptacionPagoEnComercioOnlineResponse> FinalizarAceptacionPagoEnComercioOnLine([Body] FinalizarOperacionRequest request);
        
        [Get("/api/pagoencomerciononline/{idOperacion}/justificante")]
        Task<ObtenerJustificanteAceptacionPagoEnComercioOnlineResponse> ObtenerJustificanteAceptacionPagoEnComercioOnline(
            [AliasAs("idOperacion")] Guid idOperacion);
        
        /// <summary>
        /// Posts to /api/bizum/anularpagor2p, outside the pagoencomerciononline prefix, and takes
        /// its own request body instead of an operation id.
        /// </summary>
        [Post("/api/bizum/anularpagor2p")]
        Task<AnularPagoBizumR2PResponse> AnularPagoComercioOnline([Body] AnularPagoBizumR2PRequest request);
    }
}
