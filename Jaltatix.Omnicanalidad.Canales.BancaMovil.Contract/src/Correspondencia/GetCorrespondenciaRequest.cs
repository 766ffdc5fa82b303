/*
 * Filter and paging input for listing correspondence. It takes optional date and amount ranges, a
 * read state, groupings and accounts, highlighted and other-document filters, an all-accounts flag
 * and a page number.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.Consulta;
using System;
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Correspondencia
{
    public class GetCorrespondenciaRequest
    {
        public DateTime? FechaDesde { get; set; }

        public DateTime? FechaHasta { get; set; }

        /// <summary>
        /// Nullable, so null applies no read-state filter, while true or false selects one state.
        /// </summary>
        public bool? Leido { get; set; }

        /// <summary>
        /// Plain int, so zero is sent if no page is set.
        /// </summary>
        public int PaginaAMostrar { get; set; }

        public decimal? ImporteDesde { get; set; }

        public decimal? ImporteHasta { get; set; }

        public List<AgrupacionCorrespondenciaEnumDto> Agrupacion { get; set; }

        public List<CuentasCorrespondenciaGetDto> Cuentas { get; set; }

        public bool FiltroDestacados { get; set; }

        public bool? FiltroOtrosDocumentos { get; set; }

        public bool IncluirTodasCuentas { get; set; }

        public bool? EsBancaPrivada { get; set; }
    }
}
