/*
 * Mobile top-up details: operation identity, ordering party, dates, card, reference, amount, phone
 * and operator, signers, state, holder and creator.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.RecargaMovil
{
    public class GetDetalleRecargaMovilResponse : BaseApiResponse
    {
        public Guid IdOperacion { get; set; }
        public string Ordenante { get; set; }
        public DateTime? FechaOrden { get; set; }
        public DateTime? FechaOperacion { get; set; }
        public string Tarjeta { get; set; }
        public string TipoOperacion { get; set; }
        public string ReferenciaRecarga { get; set; }
        public decimal Importe { get; set; }
        public string Telefono { get; set; }
        public string NombreOperadora { get; set; }
        public DateTime? FechaFirma { get; set; }
        public DateTime? FechaCaducidad { get; set; }
        /// <summary>
        /// Signer data under the name Firmantes, typed DatosFirma as in the financing details.
        /// </summary>
        public DatosFirma Firmantes { get; set; }
        /// <summary>
        /// Non-nullable here, unlike the nullable Estado in the financing details.
        /// </summary>
        public EstadoOperacionTarjeta Estado { get; set; }
        public string Titular { get; set; }
        public string NombreCreador { get; set; }
    }
}
