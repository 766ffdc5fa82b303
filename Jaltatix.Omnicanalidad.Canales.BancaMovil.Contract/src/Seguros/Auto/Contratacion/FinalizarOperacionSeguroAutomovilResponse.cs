/*
 * Result of finishing an auto insurance operation: signing state as EstadoFirmaSeguros plus a
 * title and message; it does not extend BaseApiResponse.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Auto.Contratacion
{
    using System.Runtime.Serialization;

    [DataContract]
    public class FinalizarOperacionSeguroAutomovilResponse
    {
        [DataMember]
        public EstadoFirmaSeguros EstadoFirma { get; set; }

        [DataMember]
        public string Mensaje { get; set; }

        [DataMember]
        public string Titulo { get; set; }
    }
}
