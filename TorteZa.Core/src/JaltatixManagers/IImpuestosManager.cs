using System;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Impuestos;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Impuestos.AEAT;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Impuestos.AnulacionTasasTributosRecibos;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Impuestos.SeguridadSocial;

namespace TorteZa.Core.JaltatixManagers;

/// <summary>
/// Contract for tax, fee and receipt payments. Payment and cancellation follow an Iniciar/Finalizar
/// pair, and a payment can also be left pending and resumed later. Reads, receipts and deletion are
/// keyed by the operation Guid. Separate detail calls exist for Social Security and AEAT payments
/// and for their cancellations, each returning its own response type. GetOperacionesImpuestos lists
/// operations across all of these kinds.
/// </summary>
public interface IImpuestosManager
{
        /// <summary>
        /// Impuestos: Iniciar operación de Pago Tasas Tributos y Recibos
        /// </summary>
        /// <param name="request">IniciarPagoTasasTributosRecibosRequest</param>
        /// <returns>IniciarOperacionResponse</returns>
        Task<IniciarOperacionResponse> IniciarPagoTasasTributosRecibos(IniciarPagoTasasTributosRecibosRequest request);

        /// <summary>
        /// Impuestos: Finalizar operación de Pago Tasas Tributos y Recibos
        /// </summary>
        /// <param name="request">FinalizarOperacionRequest</param>
        /// <returns>FinalizarPagoTasasTributosRecibosResponse</returns>
        Task<FinalizarPagoTasasTributosRecibosResponse> FinalizarPagoTasasTributosRecibos(
            FinalizarOperacionRequest request);

        /// <summary>
        /// Impuestos: Dejar Pendiente operación de Pago Tasas Tributos y Recibos
        /// </summary>
        /// <param name="request">DejarPendientePagoTasasTributosRecibosRequest</param>
        /// <returns>DejarPendientePagoTasasTributosRecibosResponse</returns>
        Task<DejarPendientePagoTasasTributosRecibosResponse> DejarPendientePagoTasasTributosRecibos(
            DejarPendientePagoTasasTributosRecibosRequest request);

        /// <summary>
        /// Impuestos: Continuar Pago Pendiente de Tasas Tributos y Recibos
        /// </summary>
        /// <param name="request">ContinuarPagoPendienteTasasTributosRecibosRequest</param>
        /// <returns>ContinuarPagoPendienteTasasTributosRecibosResponse</returns>
        Task<ContinuarPagoPendienteTasasTributosRecibosResponse> ContinuarPagoPendienteTasasTributosRecibos(
            ContinuarPagoPendienteTasasTributosRecibosRequest request);

        /// <summary>
        /// Impuestos: Borrar operación Pago Tasas Tributos y Recibos
        /// </summary>
        /// <returns>BorrarPagoTasasTributosRecibosResponse</returns>
        Task<BorrarPagoTasasTributosRecibosResponse> BorrarPagoTasasTributosRecibos(Guid idOperacion);

        /// <summary>
        /// Impuestos: Get justificante de la operacion Pago Tasas Tributos y Recibos
        /// </summary>
        /// <returns>GetJustificantePagoTasasTributosRecibosResponse</returns>
        Task<GetJustificantePagoTasasTributosRecibosResponse> GetJustificantePagoTasasTributosRecibos(Guid idOperacion);

        /// <summary>
        /// Impuestos: Get la lista de operaciones de Impuestos
        /// </summary>
        /// <param name="request">GetOperacionesImpuestosRequest</param>
        /// <returns>GetOperacionesImpuestosResponse</returns>
        Task<GetOperacionesImpuestosResponse> GetOperacionesImpuestos(GetOperacionesImpuestosRequest request);

        /// <summary>
        /// Impuestos: Get detalle operacion de Pago Tasas Tributos y Recibos
        /// </summary>
        /// <returns>GetDetallePagoTasasTributosRecibosImpuestoResponse</returns>
        Task<GetDetallePagoTasasTributosRecibosImpuestoResponse> GetDetallePagoTasasTributosRecibos(Guid idOperacion);

        /// <summary>
        /// Impuestos: Iniciar Anulación Pago Tasas Tributos y Recibos
        /// </summary>
        /// <param name="request">IniciarAnulacionPagoTasasTributosRecibosRequest</param>
        /// <returns>IniciarAnulacionPagoTasasTributosRecibosResponse</returns>
        Task<IniciarAnulacionPagoTasasTributosRecibosResponse> IniciarAnulacionPagoTasasTributosRecibos(
            IniciarAnulacionPagoTasasTributosRecibosRequest request);

        /// <summary>
        /// Impuestos: Finalizar Anulación Pago Tasas Tributos y Recibos
        /// </summary>
        /// <param name="request">FinalizarOperacionRequest</param>
        /// <returns>FinalizarAnulacionPagoTasasTributosRecibosResponse</returns>
        Task<FinalizarAnulacionPagoTasasTributosRecibosResponse> FinalizarAnulacionPagoTasasTributosRecibos(
            FinalizarOperacionRequest request);

        /// <summary>
        /// Impuestos: Get justificante de la operacion de Anulación Pago Tasas Tributos y Recibos
        /// </summary>
        /// <returns>GetJustificanteAnulacionPagoTasasTributosRecibosResponse</returns>
        Task<GetJustificanteAnulacionPagoTasasTributosRecibosResponse> GetJustificanteAnulacionPagoTasasTributosRecibos(
            Guid idOperacion);

        /// <summary>
        /// Impuestos: Get detalle operacion de anulacion operacion Pago Tasas Tributos y Recibos
        /// </summary>
        /// <returns>GetDetalleAnulacionPagoTasasTributosRecibosImpuestoResponse</returns>
        Task<GetDetalleAnulacionPagoTasasTributosRecibosImpuestoResponse> DetalleAnulacionPagoTasasTributosRecibos(
            Guid idOperacion);

        /// <summary>
        /// Impuestos: Get detalle operacion del pago de la seguridad social
        /// </summary>
        /// <returns>GetDetallePagoSeguridadSocialImpuestoResponse</returns>
        Task<GetDetallePagoSeguridadSocialImpuestoResponse> GetDetallePagoSeguridadSocial(Guid idOperacion);

        /// <summary>
        /// Impuestos: Get detalle operacion de anulacion de pago de la seguridad social
        /// </summary>
        /// <returns>GetDetalleAnulacionPagoSeguridadSocialImpuestoResponse</returns>
        Task<GetDetalleAnulacionPagoSeguridadSocialImpuestoResponse> GetDetalleAnulacionPagoSeguridadSocial(
            Guid idOperacion);

        /// <summary>
        /// Impuestos: Get detalle operacion del pago de la AEAT
        /// </summary>
        /// <returns>GetDetallePagoAEATResponse</returns>
        Task<GetDetallePagoAEATResponse> GetDetalleOperacionAEAT(Guid idOperacion);

        /// <summary>
        /// Impuestos: Get detalle operacion de anulacion de pago de la AEAT
        /// </summary>
        /// <returns>GetDetalleAnulacionPagoAEATResponse</returns>
        Task<GetDetalleAnulacionPagoAEATResponse> DetalleAnulacionPagoAEAT(Guid idOperacion);
}
