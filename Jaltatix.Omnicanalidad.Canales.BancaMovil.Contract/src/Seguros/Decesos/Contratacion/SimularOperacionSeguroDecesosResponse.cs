/*
 * Returns the IdOperacion of the simulated operation on top of the base response.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Decesos.Contratacion
{
    public class SimularOperacionSeguroDecesosResponse:BaseApiResponse
    {
        public Guid IdOperacion { get; set; }
    }
}
