/*
 * Returns an account, the AgrDomiciliaciones entries found for it and a VerMas flag.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Domiciliaciones
{
    public class GetDomiciliacionesResponse
    {
        public string Cuenta { get; set; }

        public IEnumerable<AgrDomiciliaciones> Domiciliaciones { get; set; }

        public bool VerMas { get; set; }
    }
}
