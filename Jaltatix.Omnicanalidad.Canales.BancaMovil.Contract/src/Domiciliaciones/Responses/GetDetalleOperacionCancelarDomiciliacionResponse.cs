/*
 * Gives the detail of a single debit cancellation: the operation id, type and state, the debit's
 * issuer, references, charge account and holder, its last receipt date, and the signing data such
 * as the orderer, the order and signature dates, the accepted count and the signers. It lives in
 * the Responses sub-namespace, not next to the multi-debit cancellation detail.
 */
using System;
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Domiciliaciones.Responses
{
    public class GetDetalleOperacionCancelarDomiciliacionResponse : BaseApiResponse
    {
        public RequestStatus Status { get; set; }

        public string Message { get; set; }

        /// <summary>
        /// Guid is a value type, so if it is never set it holds Guid.Empty.
        /// </summary>
        public Guid IdOperacion { get; set; }

        public TipoOperacionDomiciliacion TipoOperacion { get; set; }

        public EstadoOperacionDomiciliaciones Estado { get; set; }

        public DateTime? FechaOperacion { get; set; }

        public string Emisora { get; set; }

        public string ReferenciaDomiciliacion { get; set; }

        public string ReferenciaMandato { get; set; }

        public string CuentaCargo { get; set; }

        public string Titular { get; set; }

        public DateTime? FechaUltimoRecibo { get; set; }

        public string Ordenante { get; set; }

        public DateTime? FechaOrden { get; set; }

        public DateTime? FechaFirma { get; set; }

        /// <summary>
        /// A plain int that defaults to 0; it is kept apart from the Firmantes list, and nothing
        /// here makes it match the number of entries in that list.
        /// </summary>
        public int FirmasAceptadas { get; set; }

        /// <summary>
        /// The list of signers; it may be null when the service sends none.
        /// </summary>
        public IEnumerable<Firmante> Firmantes { get; set; }

        public TipoDomiciliacion TipoDomiciliacion { get; set; }

        public string NumeroServicio { get; set; }

        public string ReferenciaAbonado { get; set; }
    }
}
