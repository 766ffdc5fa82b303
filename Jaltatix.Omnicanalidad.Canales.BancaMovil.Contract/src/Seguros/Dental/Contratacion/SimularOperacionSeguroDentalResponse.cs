/*
 * Returns the IdOperacion of the simulated dental operation.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Dental.Contratacion
{
    public class SimularOperacionSeguroDentalResponse : BaseApiResponse
    {
        public Guid IdOperacion { get; set; }
    }
}
