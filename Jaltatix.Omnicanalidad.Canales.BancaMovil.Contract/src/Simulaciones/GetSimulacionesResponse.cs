/*
 * Simulation list response, adding a Simulaciones sequence to the fields inherited from
 * BaseApiResponse.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Simulaciones
{
    public class GetSimulacionesResponse : BaseApiResponse
    {
        public IEnumerable<Simulacion> Simulaciones { get; set; }
    }
}
