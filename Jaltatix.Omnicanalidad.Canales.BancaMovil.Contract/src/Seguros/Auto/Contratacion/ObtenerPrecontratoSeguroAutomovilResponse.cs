/*
 * Pre-contract document for the auto insurance as a file name and raw bytes, alongside the
 * BaseApiResponse fields; serializers encode the byte array as base64 text.
 */
using System.Runtime.Serialization;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Auto.Contratacion
{
    [DataContract]
    public class ObtenerPrecontratoSeguroAutomovilResponse : BaseApiResponse
    {
        /// <summary>
        /// Nombre del documento.
        /// </summary>
        [DataMember]
        public string NombreDocumento { get; set; }

        /// <summary>
        /// Documento precontrato
        /// </summary>
        [DataMember]
        public byte[] Documento { get; set; }
    }
}
