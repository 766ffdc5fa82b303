/*
 * Response listing the available Mifid test types with their descriptions.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Mifid
{
    public class ObtenerTipoTestMifidResponse
    {
        public IEnumerable<TipoTests> TiposTest { get; set; }
    }
}
