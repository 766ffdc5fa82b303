/*
 * Query for plan orders. It sets a page number and page size, plus optional filters by states,
 * operation types, date range, amount range, selected plans and account.
 */
using System;
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes
{
    public class GetOrdenesRequest
    {
        /// <summary>
        /// Plain ints rather than nullable ones, so an unset page number or page size both arrive
        /// as zero.
        /// </summary>
        public int NumeroPagina { get; set; }
        public int RegistrosPorPagina { get; set; }
        public IEnumerable<EstadoOperacionPlanesEnum> Estados { get; set; }
        public IEnumerable<TipoOperacionPlanesEnum> TiposOperacionSeleccionados { get; set; }
        public DateTime? FechaDesde { get; set; }
        public DateTime? FechaHasta { get; set; }
        public decimal? ImporteDesde { get; set; }
        public decimal? ImporteHasta { get; set; }
        public IEnumerable<string> PlanesSeleccionados { get; set; }
        public string Cuenta { get; set; }
    }
}
