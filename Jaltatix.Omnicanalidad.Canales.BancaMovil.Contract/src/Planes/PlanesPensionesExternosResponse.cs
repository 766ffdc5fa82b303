using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes
{
    /// <summary>
    /// Answer of the call of the same name.
    /// </summary>
    public class PlanesPensionesExternosResponse
    {
        public List<PlanPensionExternoDto> PlanesPensionesExternos { get; set; }
    }
}
