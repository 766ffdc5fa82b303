/*
 * Asks to price a funeral policy from the policyholder, insured persons, payment method and
 * effective date, without an IdOperacion.
 */
using System;
using System.Collections.Generic;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Decesos.Contratacion;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Decesos
{
    public class GetModalidadSeguroDecesosRequest
    {
        public TomadorSeguroDecesos Tomador { get; set; } = default!;
        public IEnumerable<AseguradoDecesos> Asegurados { get; set; } = default!;
        public FormasPagoSeguroDecesos FormaDePago { get; set; } = default!;
        public DateTime FechaEfecto { get; set; } = default!;
    }
}
