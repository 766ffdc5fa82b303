/*
 * Periodic contributions result, extending BaseApiResponse with the contributions grouped into
 * AportacionesPeriodicasResponseDto entries.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes
{
    public class AportacionesPeriodicasResponse : BaseApiResponse
    {
        public IEnumerable<AportacionesPeriodicasResponseDto> AportacionesPeriodicas { get; set; }
    }
}
