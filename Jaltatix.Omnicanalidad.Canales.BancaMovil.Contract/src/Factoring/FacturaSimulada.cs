/*
 * Describes one invoice in an advance simulation: its reference, debtor and NIF, due date, amount
 * financed, settlement days, interest rate and interest amount.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Factoring
{
    public class FacturaSimulada
    {
        public string ReferenciaFactura { get; set; }

        public string Deudor { get; set; }

        public string NifDeudor { get; set; }

        public DateTime FechaVencimiento { get; set; }

        public decimal ImporteFinanciado { get; set; }

        /// <summary>
        /// Only the settlement days are nullable, so null means no value was given and is not the
        /// same as 0.
        /// </summary>
        public int? DiasLiquidacion { get; set; }

        public decimal TipoInteres { get; set; }

        public decimal ImporteInteres { get; set; }
    }
}
