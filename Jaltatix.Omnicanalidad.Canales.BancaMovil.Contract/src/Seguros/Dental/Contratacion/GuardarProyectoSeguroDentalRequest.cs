/*
 * Saves a dental insurance project from payment method, effective date, policyholder and insured
 * persons; the save response carries its IdOperacion.
 */
using System;
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Dental.Contratacion
{
    public class GuardarProyectoSeguroDentalRequest
    {
        public FormasPagoSeguroDental FormaDePago { get; set; }
        public DateTime FechaEfecto { get; set; } = default!;
        public TomadorSeguroDental Tomador { get; set; } = default!;
        public IEnumerable<AseguradoDental> Asegurados { get; set; } = default!;
    }
}
