/*
 * Priced result of a funeral insurance quote: total premium, operation amount, premium per
 * payment, first-payment taxes and date, and insured capitals.
 */
using System;
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Decesos.Contratacion
{
    public class ModalidadDecesosDto
    {
        public decimal PrimaTotalSeguro { get; set; }
        public decimal ImporteOperacion { get; set; } = default!;
        public FormasPagoSeguroDecesos FormaDePago { get; set; } = default!;
        public decimal PrimaTotalPorPago { get; set; } = default!;
        public decimal ImpuestosPrimerPago { get; set; } = default!;
        public DateTime? FechaDelPrimerPago { get; set; }
        /// <summary>
        /// Nullable sequence, so absent accident capitals arrive as null rather than as an empty
        /// list.
        /// </summary>
        public IEnumerable<decimal>? CapitalAccidenteAsegurado { get; set; }
        public decimal CapitalAsegurado { get; set; } = default!;
    }
}
