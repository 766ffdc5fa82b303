namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Auto.Contratacion
{
    using Newtonsoft.Json;
    using System.Runtime.Serialization;

    /// <summary>
    /// Id is a string code, not a number. The JSON names are pinned to the current property names.
    /// </summary>
    [DataContract]
    public class GarantiaModalidadDto
    {
        /// <summary>
        /// Código de la garantía.
        /// </summary>
        [JsonProperty("Id")]
        [DataMember]
        public string Id { get; set; }

        /// <summary>
        /// Descripción de la garantía.
        /// </summary>
        [JsonProperty("Descripcion")]
        [DataMember]
        public string Descripcion { get; set; }
    }
}
