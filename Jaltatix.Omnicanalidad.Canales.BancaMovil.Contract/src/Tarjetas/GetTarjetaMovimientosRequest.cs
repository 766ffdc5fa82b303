/*
 * Filters for a page of card movements: an optional date range, an amount range, and flags for
 * financed and pending-posting movements.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas
{
    public class GetTarjetaMovimientosRequest
    {
        public DateTime? FechaInicio { get; set; }
        public DateTime? FechaFin { get; set; }
        public decimal? ImporteMin { get; set; }
        public decimal? ImporteMax { get; set; }
        /// <summary>
        /// Pagina is a plain int, so it is 0 when omitted, while every other filter stays null and
        /// is left unset.
        /// </summary>
        public int Pagina { get; set; }
        public bool? Financiada { get; set; }
        public bool? PendienteContabilizar { get; set; }
    }
}
