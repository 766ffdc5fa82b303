/*
 * Groups everything about an auto policy in one object: the vehicle, the policy in force, the
 * preferences for the new policy, the policyholder, the owner and the drivers.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Auto.Contratacion
{
    public class DatosPoliza
    {
        public DatosVehiculo DatosVehiculo { get; set; } = default!;
        public PolizaVigor PolizaVigor { get; set; } = default!;
        public PreferenciasNuevaPolizaConModalidadDto PreferenciasNuevaPoliza { get; set; } = default!;
        public Tomador Tomador { get; set; } = default!;
        public Propietario Propietario { get; set; } = default!;
        public IEnumerable<Conductor> Conductores { get; set; } = default!;

    }
}
