using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Auto.Contratacion
{
    /// <summary>
    /// RegularExpressionAttribute matches the whole value, so only the single letters T, G, D or O
    /// pass. A null value skips the regex and is rejected by Required instead.
    /// </summary>
    [DataContract]  
    public class GetVersionesRequest
    {
        /// <summary>
        /// Tipo de combustible del vehículo.
        /// T - Todos.
        /// G - Gasolina.
        /// D - Diesel.
        /// O - Otros.
        /// </summary>
        [Required]
        [RegularExpression("T|G|D|O")]
        [DataMember]
        public string Combustible { get; set; }

        /// <summary>
        /// Marca del vehiculo.
        /// </summary>
        [Required]
        [DataMember]
        public string Marca { get; set; }

        /// <summary>
        /// Modelo del vehiculo.
        /// </summary>
        [Required]
        [DataMember]
        public string Modelo { get; set; }
    }
}
