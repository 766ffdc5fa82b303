/*
 * Wraps the insurer list as AseguradorasPPADto items; unlike several responses here, it does not
 * extend BaseApiResponse.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes
{
    public class AseguradorasPPAResponse
    {
        public IEnumerable<AseguradorasPPADto> AseguradorasPPA { get; set; }
    }
}
