/*
 * Declares a Refit HTTP client for accepting online-store payments: Refit generates the
 * implementation, and each method maps to one route under the compile-time constant
 * BizumHelper.BANCOMOVIL_OPERACIONES, with each POST sending its request object as the body.
 */
using System;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.OperacionesPagoEnComercioOnLine;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Refit;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum;

namespace TorteZa.Core.Services.Jaltatix
{
    public interface IPagoComercioOnlineService
    {
        [Post(BizumHelper.BANCOMOVIL_OPERACIONES + "PagoEnComercioOnline/iniciarOperacionEnComercioOnline")]
        Task<IniciarOperacionResponse> IniciarAceptacionPagoEnComercioOnLine(IniciarAceptacionPagoEnComercioOnlineRequest request);

        [Post(BizumHelper.BANCOMOVIL_OPERACIONES + "PagoEnComercioOnline/finalizarOperacionEnComercioOnline")]
        Task<FinalizarAceptacionPagoEnComercioOnlineResponse> FinalizarAceptacionPagoEnComercioOnLine(FinalizarOperacionRequest request);

        /// <summary>
        /// Refit fills the {idOperacion} placeholder by matching the parameter name, so renaming
        /// either one breaks the route.
        /// </summary>
        [Get(BizumHelper.BANCOMOVIL_OPERACIONES + "PagoEnComercioOnline/getJustificanteOperacion/{idOperacion}")]
        Task<ObtenerJustificanteAceptacionPagoEnComercioOnlineResponse> ObtenerJustificanteAceptacionPagoEnComercioOnline(Guid idOperacion);

        /// <summary>
        /// Unlike the other routes, this one adds a Bizum/ segment after the prefix and uses the
        /// R2P cancellation request and response types.
        /// </summary>
        [Post(BizumHelper.BANCOMOVIL_OPERACIONES + "Bizum/PagoEnComercioOnline/anular")]
        Task<AnularPagoBizumR2PResponse> AnularPagoComercioOnline(AnularPagoBizumR2PRequest request);
    }
}
