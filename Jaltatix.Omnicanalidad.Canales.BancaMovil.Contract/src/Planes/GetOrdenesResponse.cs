using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes
{
    /// <summary>
    /// Answer of the call of the same name.
    /// </summary>
    public class GetOrdenesResponse
    {
        public List<OrdenPlan> Ordenes { get; set; }
        public bool VerMas { get; set; }
    }
}
