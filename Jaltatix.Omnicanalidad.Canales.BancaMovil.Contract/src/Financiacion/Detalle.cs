/*
 * Holds amortisation data: instalment, period, interest, residual value, returned instalments with
 * their amount, and the refresh date. Every value except the period is nullable.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Financiacion
{
    public class Detalle
    {
        public decimal? Cuota { get; set; }
        public TipoPeriodoFinanciacion PeriodicidadAmortizacion { get; set; }
        public decimal? PorcentajeInteres { get; set; }
        public decimal? ValorResidual { get; set; }
        public int? CuotasDevueltas { get; set; }
        public decimal? ImporteCuotasDevueltas { get; set; }
        public DateTime? FechaActualizacionInfo { get; set; }
    }
}
