using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.SuscripcionesCobrosDirectos;
using System.Threading.Tasks;

namespace TorteZa.Core.JaltatixManagers;

/// <summary>
/// Contract for direct-debit subscription payments; approve, cancel and deny each run as a two-step
/// operation, where the Iniciar call opens it and a FinalizarOperacionRequest closes it.
/// DenegarOperacionPagoSuscripcion is a single call with its own request type, and
/// ConsultarPagoSuscripcionCobrosDirectos only reads one subscription.
/// </summary>
public interface IGestionSuscripcionPagosDirectosManager
{
        /// <summary>
        /// Aprobar suscripción de pago
        /// </summary>
        /// <param name="request">IniciarAprobacionPagoSuscripcionRequest</param>
        /// <returns>IniciarOperacionResponse</returns>
        Task<IniciarOperacionResponse> IniciarOperacionAprobacionPagoSuscripcion(
            IniciarAprobacionPagoSuscripcionRequest request);

        /// <summary>
        /// Aprobación de suscripción de pago
        /// Finalizar
        /// </summary>
        /// <param name="request">FinalizarOperacionRequest</param>
        /// <returns>FinalizarAprobacionPagoSuscripcionResponse</returns>
        Task<FinalizarAprobacionPagoSuscripcionResponse> FinalizarOperacionAprobacionPagoSuscripcion(
            FinalizarOperacionRequest request);

        /// <param name="request">DenegarOperacionPagoSuscripcionRequest</param>
        /// <returns>DenegarOperacionPagoSuscripcionResponse</returns>
        Task<DenegarOperacionPagoSuscripcionResponse> DenegarOperacionPagoSuscripcion(
            DenegarOperacionPagoSuscripcionRequest request);

        /// <summary>
        /// Cancelar suscripción de pago
        /// </summary>
        /// <param name="request">IniciarCancelarPagoSuscripcionRequest</param>
        /// <returns>IniciarOperacionResponse</returns>
        Task<IniciarOperacionResponse> IniciarOperacionCancelacionPagoSuscripcion(
            IniciarCancelarPagoSuscripcionRequest request);

        /// <summary>
        /// Cancelación de suscripción de pago
        /// Finalizar
        /// </summary>
        /// <param name="request">FinalizarOperacionRequest</param>
        /// <returns>FinalizarCancelacionPagoSuscripcionResponse</returns>
        Task<FinalizarCancelacionPagoSuscripcionResponse> FinalizarOperacionCancelacionPagoSuscripcion(
            FinalizarOperacionRequest request);

        /// <summary>
        /// Denegar suscripción de pago
        /// </summary>
        /// <param name="request">IniciarDenegacionPagoSuscripcionRequest</param>
        /// <returns>IniciarOperacionResponse</returns>
        Task<IniciarOperacionResponse> IniciarOperacionDenegacionPagoSuscripcion(
            IniciarDenegacionPagoSuscripcionRequest request);

        /// <summary>
        /// Autogestion de Denegación de Pagos en Operaciones Directo
        /// Finalizar
        /// </summary>
        /// <param name="request">FinalizarOperacionRequest</param>
        /// <returns>FinalizarDenegacionPagoSuscripcionResponse</returns>
        Task<FinalizarDenegacionPagoSuscripcionResponse> FinalizarOperacionDenegacionPagoSuscripcion(
            FinalizarOperacionRequest request);

        /// <summary>
        /// Consultar una suscripción de pago
        /// </summary>
        /// <param name="request">ConsultarPagoSuscripcionCobrosDirectosRequest</param>
        /// <returns>ConsultarPagoSuscripcionCobrosDirectosResponse</returns>
        Task<ConsultarPagoSuscripcionCobrosDirectosResponse> ConsultarPagoSuscripcionCobrosDirectos(
            ConsultarPagoSuscripcionCobrosDirectosRequest request);
}
