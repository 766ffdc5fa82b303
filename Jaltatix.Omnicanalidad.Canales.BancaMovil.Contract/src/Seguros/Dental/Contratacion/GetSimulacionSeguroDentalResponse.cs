/*
 * Returns a stored dental simulation with its inputs and its priced Modalidad; the payment method
 * is named FormasPago here but FormaDePago on the save request.
 */
using System;
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Dental.Contratacion
{
    public class GetSimulacionSeguroDentalResponse : BaseApiResponse
    {
        public FormasPagoSeguroDental FormasPago { get; set; }
        public DateTime FechaEfecto { get; set; } = default!;
        public TomadorSeguroDental Tomador { get; set; } = default!;
        public IEnumerable<AseguradoDental> Asegurados { get; set; } = default!;
        public ModalidadSeguroDental Modalidad { get; set; } = default!;
    }
}
