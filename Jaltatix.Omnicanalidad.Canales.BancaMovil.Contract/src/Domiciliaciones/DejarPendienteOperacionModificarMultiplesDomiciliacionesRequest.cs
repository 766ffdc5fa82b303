/*
 * Wraps several modification items in one request; nothing here rejects a null or empty collection
 * of items.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Domiciliaciones
{
    public class DejarPendienteOperacionModificarMultiplesDomiciliacionesRequest
    {
        public IEnumerable<OperacionModificarDomiciliacion> Domiciliaciones { get; set; }
    }
}
