/*
 * Country list for the auto insurance forms, each a PaisSeguroAutomovil code and description.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Auto.Contratacion
{
    [DataContract]
    public class GetPaisesSeguroAutomovilResponse : BaseApiResponse
    {
        [DataMember]
        public IEnumerable<PaisSeguroAutomovil> Paises { get; set; }
    }
}
