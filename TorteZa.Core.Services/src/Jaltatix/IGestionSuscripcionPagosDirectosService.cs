/*
 * Refit contract for the suscripcionesCobrosDirectos routes. Approval, denial and cancellation
 * each run as an iniciar call that returns the shared IniciarOperacionResponse, then a finalizar
 * call that takes the shared FinalizarOperacionRequest and returns a response type specific to
 * that operation. A separate consultar route queries a payment. Refit builds the implementation
 * and sends each request object as the POST body.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.SuscripcionesCobrosDirectos;
using Refit;

namespace TorteZa.Core.Services.Jaltatix
{
    public interface IGestionSuscripcionPagosDirectosService
    {
        [Post("/api/suscripcionesCobrosDirectos/aprobacion/iniciar")]
        Task<IniciarOperacionResponse> IniciarOperacionAprobacionPagoSuscripcion(IniciarAprobacionPagoSuscripcionRequest request);

        [Post("/api/suscripcionesCobrosDirectos/aprobacion/finalizar")]
        Task<FinalizarAprobacionPagoSuscripcionResponse> FinalizarOperacionAprobacionPagoSuscripcion(FinalizarOperacionRequest request);

        /// <summary>
        /// Denial also has this single-step route beside its iniciar/finalizar pair below; it takes
        /// its own request type and returns DenegarOperacionPagoSuscripcionResponse rather than the
        /// shared iniciar response.
        /// </summary>
        [Post("/api/suscripcionesCobrosDirectos/denegacion")]
        Task<DenegarOperacionPagoSuscripcionResponse> DenegarOperacionDenegacionPagoSuscripcion(DenegarOperacionPagoSuscripcionRequest request);

        [Post("/api/suscripcionesCobrosDirectos/denegacion/iniciar")]
        Task<IniciarOperacionResponse> IniciarOperacionDenegacionPagoSuscripcion(IniciarDenegacionPagoSuscripcionRequest request);

        [Post("/api/suscripcionesCobrosDirectos/denegacion/finalizar")]
        Task<FinalizarDenegacionPagoSuscripcionResponse> FinalizarOperacionDenegacionPagoSuscripcion(FinalizarOperacionRequest request);

        [Post("/api/suscripcionesCobrosDirectos/cancelacion/iniciar")]
        Task<IniciarOperacionResponse> IniciarOperacionCancelacionPagoSuscripcion(IniciarCancelarPagoSuscripcionRequest request);

        [Post("/api/suscripcionesCobrosDirectos/cancelacion/finalizar")]
        Task<FinalizarCancelacionPagoSuscripcionResponse> FinalizarOperacionCancelacionPagoSuscripcion(FinalizarOperacionRequest request);

        [Post("/api/suscripcionesCobrosDirectos/consultar")]
        Task<ConsultarPagoSuscripcionCobrosDirectosResponse> ConsultarPagoSuscripcionCobrosDirectos(ConsultarPagoSuscripcionCobrosDirectosRequest request);
    }

}
