using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.PlanesEmpleo.Consultas
{
    /// <summary>
    /// Answer of the call of the same name.
    /// </summary>
    public class ObtenerPlanesEmpleoResponse
    {
        public List<PlanEmpleoResponseDto> PlanesEmpleo { get; set; }
        public bool Rejected { get; set; }
        public string RejectedMessage { get; set; }
    }
}
