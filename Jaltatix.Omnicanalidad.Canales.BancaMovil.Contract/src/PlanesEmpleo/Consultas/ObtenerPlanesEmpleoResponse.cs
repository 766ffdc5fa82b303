using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.PlanesEmpleo.Consultas
{
    /// <summary>
    /// Answer of the call of the same name.
    /// </summary>
    public class ObtenerPlanesEmpleoResponse : BaseApiResponse
    {
        public List<PlanEmpleoResponseDto> PlanesEmpleo { get; set; }
    }
}
