/*
 * V2 international simulation input: the base request plus a list of Nicis.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias
{
    public class SimulacionInternacionalV2Request : SimulacionInternacionalRequest
    {
        public IEnumerable<string> Nicis { get; set; }
    }
}
