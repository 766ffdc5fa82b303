using System.Runtime.Serialization;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Auto.Consultas
{
    /// <summary>
    /// Clase de datos del automovil.
    /// </summary>
    [DataContract]
    public class DatosAutomovil
    {
        /// <summary>
        /// Marca del automovil.
        /// </summary>
        [DataMember]
        public string Marca { get; set; }

        /// <summary>
        /// Modelo del automovil.
        /// </summary>
        [DataMember]
        public string Modelo { get; set; }

        /// <summary>
        /// Matrícula del automovil.
        /// </summary>
        [DataMember]
        public string Matricula { get; set; }
    }
}
