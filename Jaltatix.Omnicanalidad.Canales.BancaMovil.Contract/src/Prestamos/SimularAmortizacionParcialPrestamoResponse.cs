/*
 * Result of a partial amortization simulation: an operation Guid, commission figures, the
 * recalculated schedule as a list of Vencimiento rows, new balance, fee and end date, and an Aviso
 * flag. Vencimiento is also used by the V2 response in this namespace, so changing it affects
 * both.
 */
using System;
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos
{
    public class SimularAmortizacionParcialPrestamoResponse : BaseApiResponse
    {
        public Guid IdOperacion { get; set; }

        public decimal ComisionRiesgoTipoInteres { get; set; }

        public List<Vencimiento> CuadroAmortizacion { get; set; }

        public decimal SaldoPosterior { get; set; }

        public decimal NuevaCuota { get; set; }

        public DateTime? NuevaFechaCancelacion { get; set; }

        public decimal ComisionCompensacionPorAmortizacion { get; set; }

        public IndicadorComisionOCompensacion IndicadorComisionOCompensacion { get; set; }

        public bool Aviso { get; set; }
    }



    /// <summary>
    /// Only InteresesPeriodo is nullable; the other amounts default to zero.
    /// </summary>
    public class Vencimiento
    {
        public DateTime FechaVencimiento { get; set; }

        public decimal TipoInteres { get; set; }

        public decimal? InteresesPeriodo { get; set; }

        public decimal AmortizacionPeriodo { get; set; }

        public decimal SaldoPendiente { get; set; }

        public decimal SubvencionIntereses { get; set; }

        public decimal SubvencionAmortizacion { get; set; }
    }
}
