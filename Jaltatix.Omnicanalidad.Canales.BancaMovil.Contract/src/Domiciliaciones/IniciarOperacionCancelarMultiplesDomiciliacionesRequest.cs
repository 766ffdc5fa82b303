/*
 * Wraps several cancellation items so they start in one call; nothing here rejects a null
 * collection.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Domiciliaciones
{
    public class IniciarOperacionCancelarMultiplesDomiciliacionesRequest
    {
        public IEnumerable<OperacionCancelarDomiciliacion> Domiciliaciones { get; set; }
    }
}
