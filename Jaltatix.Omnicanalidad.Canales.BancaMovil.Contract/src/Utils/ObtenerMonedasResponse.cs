/*
 * Returns the available currencies as MonedaDto entries under Result.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Utils
{
    public class ObtenerMonedasResponse
    {
        public IEnumerable<MonedaDto> Result { get; set; }
    }
}
