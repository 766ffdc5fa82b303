/*
 * Filters for downloading a card's movements as a document: the card PAN, optional dates, amounts
 * and flags, and a TipoDocumentoDescarga format.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas
{
    public class ObtenerDocumentoMovimientosTarjetaRequest
    {
        /// <summary>
        /// Unlike GetTarjetaMovimientosRequest, this type names the card by PAN and has no page
        /// number.
        /// </summary>
        public string Pan { get; set; }
        public DateTime? FechaInicio { get; set; }
        public DateTime? FechaFin { get; set; }
        public decimal? ImporteMin { get; set; }
        public decimal? ImporteMax { get; set; }
        public bool? Financiada { get; set; }
        public bool? PendienteContabilizar { get; set; }
        public TipoDocumentoDescarga TipoDocumento { get; set; }
    }
}
