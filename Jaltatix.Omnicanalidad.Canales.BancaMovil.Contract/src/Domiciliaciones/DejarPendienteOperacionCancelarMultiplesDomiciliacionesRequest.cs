/*
 * Wraps several cancellation items in one request; nothing here rejects a null or empty
 * collection.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Domiciliaciones
{
    public class DejarPendienteOperacionCancelarMultiplesDomiciliacionesRequest
    {
        public IEnumerable<OperacionCancelarDomiciliacion> Domiciliaciones { get; set; }
    }
}
