using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.PlanesEmpleo.Consultas
{
    /// <summary>
    /// Answer of the call of the same name.
    /// </summary>
    public class ObtenerOrdenesPlanesEmpleoResponse : BaseApiResponse
    {
        public List<OrdenesPlanEmpleoDto> Ordenes { get; set; }
        public bool VerMas { get; set; }
    }
}
