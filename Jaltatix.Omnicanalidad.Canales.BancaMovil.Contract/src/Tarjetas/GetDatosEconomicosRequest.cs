/*
 * Lists the card PANs whose economic data is requested; the type puts no rule on order or
 * duplicates.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas
{
    public class GetDatosEconomicosRequest
    {
        public IEnumerable<string> PanTarjetas { get; set; }
    }
}
