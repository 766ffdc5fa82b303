/*
 * Pairs a periodicity with the AportacionesPeriodicasDto items listed under it in Agrupacion.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes
{
    public class AportacionesPeriodicasResponseDto
    {
        public TipoPeriodicidadPlanesEnum Periodicidad { get; set; }
        public IEnumerable<AportacionesPeriodicasDto> Agrupacion { get; set; }

    }
}
