/*
 * Pages and filters the list of tax operations: a page number and page size, optional sets of
 * states, action types and tax types, a description, and date and amount ranges.
 */
using System;
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Impuestos
{
    public class GetOperacionesImpuestosRequest
    {
        public int Pagina { get; set; }
        public int RegistrosPorPagina { get; set; }

        /// <summary>
        /// A sequence per filter, so one request can ask for several states, action types or tax
        /// types at once.
        /// </summary>
        public IEnumerable<EstadoOperacionConsultaImpuestoEnum> Estados { get; set; }
        public IEnumerable<TipoAccionImpuestosEnum> TiposAccion { get; set; }
        public IEnumerable<TipoImpuestoEnum> TipoImpuestoOperacion { get; set; }
        
        public string Descripcion { get; set; }
        /// <summary>
        /// Nullable bounds, so either end of a date or amount range may be left out.
        /// </summary>
        public DateTime? FechaDesde { get; set; }
        public DateTime? FechaHasta { get; set; }
        public decimal? ImporteMinimo { get; set; }
        public decimal? ImporteMaximo { get; set; }
    }
}
