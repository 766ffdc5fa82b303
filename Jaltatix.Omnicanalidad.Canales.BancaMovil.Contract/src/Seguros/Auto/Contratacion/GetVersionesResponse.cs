using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Auto.Contratacion
{
    /// <summary>
    /// Respuesta de obtención de versiones de automóviles.
    /// </summary>
    [DataContract]
    public class GetVersionesResponse : BaseApiResponse
    {
        /// <summary>
        /// Listado de las versiones.
        /// </summary>
        [DataMember]
        public IEnumerable<VersionVehiculo> Versiones { get; set; }
    }
}
