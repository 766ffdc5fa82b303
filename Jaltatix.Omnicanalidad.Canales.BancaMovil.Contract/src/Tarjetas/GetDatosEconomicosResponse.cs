/*
 * Returns economic data for cards as a sequence of DatosEconomicos items.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas
{
    public class GetDatosEconomicosResponse
    {
        public IEnumerable<DatosEconomicos> DatosEconomicosTarjetas { get; set; }
    }
}
