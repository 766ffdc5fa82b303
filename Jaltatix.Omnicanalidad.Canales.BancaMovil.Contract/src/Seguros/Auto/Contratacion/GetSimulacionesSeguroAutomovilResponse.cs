/*
 * Saved auto insurance simulations, returned as DatosBasicosSimulacion summaries alongside the
 * BaseApiResponse fields.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Auto.Contratacion
{
    [DataContract]
    public class GetSimulacionesSeguroAutomovilResponse : BaseApiResponse
    {
        [DataMember]
        public IEnumerable<DatosBasicosSimulacion> Simulaciones { get; set; }
    }
}
