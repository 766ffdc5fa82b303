/*
 * Response listing the offers for the user as DescuentoDto items.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.MisProductos
{
    public class ObtenerOfertasParaTiResponse
    {
        public IEnumerable<DescuentoDto> Descuentos { get; set; }
    }
}
