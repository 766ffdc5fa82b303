/*
 * Saves a funeral insurance project from the payment method, effective date, policyholder and
 * insured persons; the save response carries the resulting IdOperacion.
 */
using System;
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Decesos.Contratacion
{
    public class GuardarProyectoSeguroDecesosRequest
    {
        public FormasPagoSeguroDecesos FormaDePago { get; set; } = default!;
        public DateTime FechaEfecto { get; set; } = default!;
        public TomadorSeguroDecesos Tomador { get; set; } = default!;
        public IEnumerable<AseguradoDecesos> Asegurados { get; set; } = default!;
    }
}
