using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Auto.Contratacion
{
    /// <summary>
    /// Respuesta de obtención de marcas de automóviles.
    /// </summary>
    [DataContract]
    public class GetMarcasResponse : BaseApiResponse
    {
        /// <summary>
        /// Listado de las marcas.
        /// </summary>
        [DataMember]
        public IEnumerable<string> Marcas { get; set; }

        /// <summary>
        /// Listado con las marcas destacadas.
        /// </summary>
        [DataMember]
        public IEnumerable<MarcasDestacadas> MarcasDestacadas { get; set; }
    }
}
