/*
 * Gives the detail of a receipt authorisation cancellation: the operation id and state, the debit
 * and mandate references, the charge account and holder, and the receipt's due date, reference,
 * amount, time limit and current state. It also holds signer data, the action, an authorisation
 * number and the creditor data. Unlike the other detail responses, almost every enum, date and
 * amount here is nullable, so callers must check HasValue before they use one.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Domiciliaciones.Recibos
{
    using RecibosPagados;
    using System;

    public class GetDetalleOperacionAnulacionAutorizacionReciboResponse : BaseApiResponse
    {
        public RequestStatus Status { get; set; }

        public string Message { get; set; }

        public Guid IdOperacion { get; set; }

        public DateTime? FechaOperacion { get; set; }

        public string Emisora { get; set; }

        public string ReferenciaDomiciliacion { get; set; }

        public string ReferenciaMandato { get; set; }

        public string CuentaCargo { get; set; }

        public string Titular { get; set; }

        public TipoDomiciliacion? TipoDomiciliacion { get; set; }

        public DateTime? FechaVencimiento { get; set; }

        public string ReferenciaRecibo { get; set; }

        public decimal? Importe { get; set; }

        public DateTime? FechaHoraLimiteAutorizacion { get; set; }

        public TipoSituacionRecibo? SituacionActualRecibo { get; set; }

        /// <summary>
        /// This is a single DatosFirma object, not the list of Firmante used by the other detail
        /// responses.
        /// </summary>
        public DatosFirma Firmantes { get; set; }

        public EstadoOperacionDomiciliaciones? Estado { get; set; }

        public string Concepto { get; set; }

        public TipoOperacionDomiciliacion? TipoOperacion { get; set; }

        /// <summary>
        /// This is separate from Importe: it holds the authorisation ceiling, not the receipt
        /// amount.
        /// </summary>
        public decimal? ImporteMaximoAutorizacion { get; set; }

        public TipoAccionRecibo? Accion { get; set; }

        /// <summary>
        /// This is a nullable int, so a missing number arrives as null, not 0.
        /// </summary>
        public int? NumeroAutorizacion { get; set; }

        public string BicEntidadAcreedor { get; set; }

        public string NumeroServicio { get; set; }

        public string ReferenciaAbonado { get; set; }

        public string ClalfOrdenante { get; set; }

        public string IdentificacionAcreedor { get; set; }
    }
}
