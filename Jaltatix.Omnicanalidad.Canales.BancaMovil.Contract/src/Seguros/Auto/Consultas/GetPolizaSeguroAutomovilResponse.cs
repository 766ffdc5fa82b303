/*
 * Policy document download: a Retorno string, the raw file bytes in Documento and their
 * NombreDocumento, alongside the BaseApiResponse fields.
 */
using System.Runtime.Serialization;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Auto.Consultas
{
    [DataContract]
    public class GetPolizaSeguroAutomovilResponse : BaseApiResponse
    {
        [DataMember]
        public string Retorno { get; set; }

        [DataMember]
        public byte[] Documento { get; set; }

        [DataMember]
        public string NombreDocumento { get; set; }
    }
}
