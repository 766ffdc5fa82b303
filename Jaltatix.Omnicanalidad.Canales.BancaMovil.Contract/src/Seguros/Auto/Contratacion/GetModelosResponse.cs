using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Auto.Contratacion
{
    /// <summary>
    /// Respuesta de obtención de modelos de automóviles.
    /// </summary>
    [DataContract]
    public class GetModelosResponse : BaseApiResponse
    {
        /// <summary>
        /// Listado de los modelos.
        /// </summary>
        [DataMember]
        public IEnumerable<string> Modelos { get; set; }
    }
}
