/*
 * Response for an amortization schedule query: a sequence of per-date Vencimientos rows plus
 * optional summary figures, a status and a message. The summary amounts and dates are nullable, so
 * an absent figure stays null and can be told apart from a real zero.
 */
using System;
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos
{
    public class ConsultaCuadroAmortizacionPrestamoResponse : BaseApiResponse
    {
        public IEnumerable<Vencimientos> Vencimientos { get; set; }
        public decimal? NuevaCuota { get; set; }
        public DateTime? FechaHasta { get; set; }
        public DateTime? NuevaFechaCancel { get; set; }
        public decimal? SaldoPosterior { get; set; }
        public decimal? ComisionRiesgo { get; set; }
        public string VencimientoRegularizado { get; set; }
        public string IndComision { get; set; }        
        public decimal? Comision { get; set; }
        public StatusPeticion Status { get; set; }
        public string Message { get; set; }
    }

    /// <summary>
    /// One schedule row; every amount is a non-nullable decimal, so a value that is never set reads
    /// as zero rather than null.
    /// </summary>
    public class Vencimientos
    {
        public DateTime Fecha { get; set; }
        public decimal BaseCalculo { get; set; }
        public decimal Amortizacion { get; set; }
        public decimal Intereses { get; set; }
        public decimal TotalPago { get; set; }
        public decimal SaldoPendiente { get; set; }
        public decimal TipoInteres { get; set; }
        public decimal SubvencionIntereses { get; set; }
        public decimal SubvencionAmortizacion { get; set; }
    }
}
