/*
 * Priced dental quote: premiums, operation amount, payment method, first-payment taxes and date,
 * insured capitals, and any errors.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Dental.Contratacion
{
    public class GetModalidadSeguroDentalResponse : BaseApiResponse
    {
        public decimal PrimaTotalSeguro { get; set; }
        public decimal ImporteOperacion { get; set; } = default!;
        /// <summary>
        /// Named FormasPago here while the request calls the same enum FormaDePago, so any mapping
        /// between them must match by hand.
        /// </summary>
        public FormasPagoSeguroDental FormasPago { get; set; } = default!;
        public decimal PrimaTotalPorPago { get; set; } = default!;
        public decimal ImpuestosPrimerPago { get; set; } = default!;
        public DateTime? FechaDelPrimerPago { get; set; }
        public IEnumerable<decimal>? CapitalAccidenteAsegurado { get; set; }
        public decimal CapitalAsegurado { get; set; } = default!;
        /// <summary>
        /// Empty rather than null by default.
        /// </summary>
        public IEnumerable<ErrorBaseSeguroDental> Errores { get; set; } = Enumerable.Empty<ErrorBaseSeguroDental>();
    }
}
