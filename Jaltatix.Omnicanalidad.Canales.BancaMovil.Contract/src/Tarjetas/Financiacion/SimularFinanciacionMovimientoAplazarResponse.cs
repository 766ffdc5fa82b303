/*
 * Deferral simulation result: the operation Guid for the start request, cost figures and the
 * instalment schedule.
 */
using System;
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Financiacion
{
    public class SimularFinanciacionMovimientoAplazarResponse : BaseApiResponse
    {
        public Guid IdOperacion { get; set; }
        /// <summary>
        /// All cost figures are nullable decimals, so any missing figure stays null.
        /// </summary>
        public decimal? Interes { get; set; }
        public decimal? TasaAnualEquivalente { get; set; }
        public decimal? TipoInteres { get; set; }
        public decimal? Comision { get; set; }
        public decimal? ComisionTotal { get; set; }
        public IEnumerable<PlazoFinanciacion> Plazos { get; set; }
    }
}
