/*
 * Carries the systematic plans as a sequence of PlanesSistematicosResponseDto on top of
 * BaseApiResponse.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos
{
    /// <summary>
    /// Información del plan sistematico
    /// </summary>
    public class PlanesSistematicosResponse: BaseApiResponse
    {
        public IEnumerable<PlanesSistematicosResponseDto> PlanesSistematicos { get; set; }
	}
}
