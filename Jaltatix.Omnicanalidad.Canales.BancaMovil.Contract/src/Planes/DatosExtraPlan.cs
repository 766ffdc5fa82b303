/*
 * Extra plan data: a short name and the plan's returns per period as EjerciciosResponseDto.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes
{
    public class DatosExtraPlan
    {
        public string NombreAbreviado { get; set; }
        public IEnumerable<EjerciciosResponseDto> RentabilidadTramos { get; set; }
    }
}
