/*
 * Driving licence types for the auto flow, each a TipoCarnetDto with integer Id and name.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Auto.Contratacion
{
    [DataContract]
    public class GetTiposCarnetResponse : BaseApiResponse
    {
        [DataMember]
        public IEnumerable<TipoCarnetDto> TiposCarnet { get; set; }
    }
}
