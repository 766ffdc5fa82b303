/*
 * Returns a stored funeral insurance simulation: the same payment method, effective date,
 * policyholder and insured list that the save request carries, plus the priced Modalidad.
 */
using System;
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Decesos.Contratacion
{
    public class GetSimulacionSeguroDecesosResponse : BaseApiResponse
    {
        public FormasPagoSeguroDecesos FormaDePago { get; set; } = default!;
        public DateTime FechaEfecto { get; set; } = default!;
        public TomadorSeguroDecesos Tomador { get; set; } = default!;
        public IEnumerable<AseguradoDecesos> Asegurados { get; set; } = default!;
        public ModalidadDecesosDto Modalidad { get; set; } = default!;
    }
}
