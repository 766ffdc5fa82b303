/*
 * Returns the detail of an operation that cancels the rejection of a direct-debit receipt. It
 * carries the status and message, the debit and mandate references, the charge account and holder,
 * the receipt amount and due date, the signers and the creditor data.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Domiciliaciones.RecibosPagados;
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Domiciliaciones.Recibos
{
    public class GetDetalleOperacionAnulacionRechazoReciboResponse: BaseApiResponse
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
        /// IdOperacion and Estado are non-nullable, so when unset they read as Guid.Empty and as
        /// the enum's zero value.
        /// </summary>
        public Guid IdOperacion { get; set; }
        public DateTime? FechaOperacion { get; set; }
        public string Emisora { get; set; }
        public EstadoOperacionDomiciliaciones Estado { get; set; }
        public string ReferenciaDomiciliacion { get; set; }
        public string ReferenciaMandato { get; set; }
        public string CuentaCargo { get; set; }
        public string Titular { get; set; }
        /// <summary>
        /// The enums from here on are nullable, so null means the value was not given, rather than
        /// the enum's first member.
        /// </summary>
        public TipoDomiciliacion? TipoDomiciliacion { get; set; }
        public DateTime? FechaVencimiento { get; set; }
        public string ReferenciaRecibo { get; set; }
        public decimal? Importe { get; set; }
        public DateTime? FechaHoraLimiteAutorizacion { get; set; }
        public TipoSituacionRecibo? SituacionActualRecibo { get; set; }
        public DatosFirma Firmantes { get; set; }
        public string Concepto { get; set; }
        public TipoOperacionDomiciliacion? TipoOperacion { get; set; }
        /// <summary>
        /// Importe and ImporteMaximoAutorizacion are separate nullable decimals, and nothing in
        /// this type checks one against the other.
        /// </summary>
        public decimal? ImporteMaximoAutorizacion { get; set; }
        public TipoAccionRecibo? Accion { get; set; }
        public int? NumeroAutorizacion { get; set; }
        public string BicEntidadAcreedor { get; set; }
        public string NumeroServicio { get; set; }
        public string ReferenciaAbonado { get; set; }
        public string ClalfOrdenante { get; set; }
        public string IdentificacionAcreedor { get; set; }
    }
}
