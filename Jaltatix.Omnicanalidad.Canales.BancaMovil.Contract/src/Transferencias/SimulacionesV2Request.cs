/*
 * V2 simulation input: the base request plus a list of Nicis and a VerificationOfPayee result.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias
{
    public class SimulacionesV2Request : SimulacionesRequest
    {
        public IEnumerable<string> Nicis { get; set; }
        public VerificationOfPayee VoP { get; set; }
    }
}
