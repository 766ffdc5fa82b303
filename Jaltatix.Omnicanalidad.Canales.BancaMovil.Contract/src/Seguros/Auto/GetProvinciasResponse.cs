/*
 * Returns provinces as a dictionary from an integer id to the province name.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Auto
{
    public class GetProvinciasResponse
    {
        public Dictionary<int, string> ListaProvincias { get; set; } = default!;
    }
}
