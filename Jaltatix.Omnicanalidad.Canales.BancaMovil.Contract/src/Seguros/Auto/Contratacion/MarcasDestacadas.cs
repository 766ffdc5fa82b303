namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Auto.Contratacion
{
    using Newtonsoft.Json;
    using System.Runtime.Serialization;
    
    /// <summary>
    /// Position and brand shown in the featured-brands list. The JsonProperty names match the
    /// property names, so renaming a property in C# keeps the JSON name fixed while the
    /// DataContract name follows the rename.
    /// </summary>
    [DataContract]
    public class MarcasDestacadas
    {
        /// <summary>
        /// Orden del listado en el que aparece la marca destacada.
        /// </summary>
        [JsonProperty("Orden")]
        [DataMember]
        public int Orden { get; set; }

        /// <summary>
        /// Nombre de la marca destacada.
        /// </summary>
        [JsonProperty("Marca")]
        [DataMember]
        public string Marca { get; set; }
    }
}
