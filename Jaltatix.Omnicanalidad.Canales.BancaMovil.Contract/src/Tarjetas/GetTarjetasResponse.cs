/*
 * Returns cards as a sequence of Tarjeta items from the Tarjetas namespace.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas
{
    public class GetTarjetasResponse
    {
        public IEnumerable<Tarjeta> Tarjetas { get; set; }
    }
}
