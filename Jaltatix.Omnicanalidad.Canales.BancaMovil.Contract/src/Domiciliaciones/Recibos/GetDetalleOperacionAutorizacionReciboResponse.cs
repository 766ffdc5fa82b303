/*
 * Returns the detail of an operation that authorises a direct-debit receipt. It carries the same
 * fields as the rejection and rejection-cancellation detail responses: status, message,
 * references, amounts, deadline, signers and creditor identification.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Domiciliaciones.RecibosPagados;
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Domiciliaciones.Recibos
{
    public class GetDetalleOperacionAutorizacionReciboResponse: BaseApiResponse
    {
        /// <summary>
        /// OK | KO
        /// </summary>
        public RequestStatus Status { get; set; }
        /// <summary>
        /// Mensaje devuelto  por Magic
        /// </summary>
        public string Message { get; set; }
        /// <summary>
        /// IdOperacion is a Guid and Estado a non-nullable enum, so when unset IdOperacion is
        /// Guid.Empty and Estado is the enum's zero value.
        /// </summary>
        public Guid IdOperacion { get; set; }
        public DateTime? FechaOperacion { get; set; }
        public string Emisora { get; set; }
        public EstadoOperacionDomiciliaciones Estado { get; set; }
        public string ReferenciaDomiciliacion { get; set; }
        public string ReferenciaMandato { get; set; }
        public string CuentaCargo { get; set; }
        public string Titular { get; set; }
        public TipoDomiciliacion? TipoDomiciliacion { get; set; }
        public DateTime? FechaVencimiento { get; set; }
        public string ReferenciaRecibo { get; set; }
        public decimal? Importe { get; set; }
        /// <summary>
        /// FechaHoraLimiteAutorizacion holds a date-and-time limit and, being nullable, may be
        /// absent.
        /// </summary>
        public DateTime? FechaHoraLimiteAutorizacion { get; set; }
        public TipoSituacionRecibo? SituacionActualRecibo { get; set; }
        public DatosFirma Firmantes { get; set; }
        public string Concepto { get; set; }
        public TipoOperacionDomiciliacion? TipoOperacion { get; set; }
        public decimal? ImporteMaximoAutorizacion { get; set; }
        /// <summary>
        /// Accion is nullable, like the other enums after Estado.
        /// </summary>
        public TipoAccionRecibo? Accion { get; set; }
        /// <summary>
        /// NumeroAutorizacion is a nullable int, so zero and a missing value stay distinct.
        /// </summary>
        public int? NumeroAutorizacion { get; set; }
        public string BicEntidadAcreedor { get; set; }
        public string NumeroServicio { get; set; }
        public string ReferenciaAbonado { get; set; }
        public string ClalfOrdenante { get; set; }
        public string IdentificacionAcreedor { get; set; }
    }
}
