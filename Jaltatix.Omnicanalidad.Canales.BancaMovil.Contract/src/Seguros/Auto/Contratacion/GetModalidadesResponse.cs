using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Auto.Contratacion
{
    /// <summary>
    /// Errores starts as an empty sequence, so objects built in code can be enumerated without a
    /// null check. Quotes and errors can arrive together.
    /// </summary>
    [DataContract]
    public class GetModalidadesResponse : BaseApiResponse
    {
        /// <summary>
        /// Listado de las modalidades.
        /// </summary>
        [DataMember]
        public IEnumerable<Modalidad> Modalidades { get; set; }

        /// <summary>
        /// Listado de los errores.
        /// </summary>
        [DataMember]
        public IEnumerable<ErrorBase> Errores { get; set; } = Enumerable.Empty<ErrorBase>();
    }
}
