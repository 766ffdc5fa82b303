/*
 * Lists Contrato items; unlike most responses here, it does not derive from BaseApiResponse.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Contratos
{
    public class GetContratosResponse    
    {
        public IEnumerable<Contrato> Contratos { get; set; }
    }
}
