/*
 * Receipt download for an auto insurance operation: file bytes in Justificante and the file name
 * in Nombre; the byte array is serialized as base64 text.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Auto.Contratacion
{
    using System.Runtime.Serialization;

    [DataContract]
    public class GetJustificanteSeguroAutomovilResponse : BaseApiResponse
    {
        /// <summary>
        /// Documento.
        /// </summary>
        [DataMember]
        public byte[] Justificante { get; set; }

        /// <summary>
        /// Nombre del documento.
        /// </summary>
        [DataMember]
        public string Nombre { get; set; }
    }
}
