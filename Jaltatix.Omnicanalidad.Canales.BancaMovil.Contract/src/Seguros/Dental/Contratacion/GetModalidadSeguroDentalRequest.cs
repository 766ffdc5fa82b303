/*
 * Asks to price dental cover from payment method, effective date, policyholder and insured
 * persons; FormaDePago is an enum and defaults to its zero value.
 */
using System;
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Dental.Contratacion
{
    public class GetModalidadSeguroDentalRequest
    {
        public FormasPagoSeguroDental FormaDePago { get; set; }
        public DateTime FechaEfecto { get; set; } = default!;
        public TomadorSeguroDental Tomador { get; set; } = default!;
        public IEnumerable<AseguradoDental> Asegurados { get; set; } = default!;
    }
}
