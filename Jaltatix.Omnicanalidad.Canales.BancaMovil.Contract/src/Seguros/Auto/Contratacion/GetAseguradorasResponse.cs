using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Auto.Contratacion
{
    /// <summary>
    /// Principal insurers are sent as a separate list from all enabled insurers.
    /// </summary>
    [DataContract]
    public class GetAseguradorasResponse : BaseApiResponse
    {
        /// <summary>
        /// Listado de aseguradoras habilitadas.
        /// </summary>
        [DataMember]
        public IEnumerable<Aseguradora> Aseguradoras { get; set; }

        /// <summary>
        /// Listado de aseguradoras principales.
        /// </summary>
        [DataMember]
        public IEnumerable<AseguradoraPrincipal> AseguradorasPrincipales { get; set; }
    }
}
