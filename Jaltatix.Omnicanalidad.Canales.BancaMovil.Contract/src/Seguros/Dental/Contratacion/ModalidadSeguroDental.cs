/*
 * Priced dental quote inside a simulation: premiums, operation amount, first-payment taxes and
 * date, and insured capitals, with no payment method or errors.
 */
using System;
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Dental.Contratacion
{
    public class ModalidadSeguroDental
    {
        public decimal PrimaTotalSeguro { get; set; }
        public decimal ImporteOperacion { get; set; }
        public decimal PrimaTotalPorPago { get; set; }
        public decimal ImpuestosPrimerPago { get; set; }
        public DateTime? FechaDelPrimerPago { get; set; }
        public IEnumerable<decimal>? CapitalAccidenteAsegurado { get; set; }
        public decimal CapitalAsegurado { get; set; }
    }
}
