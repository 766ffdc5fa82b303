using System.Runtime.Serialization;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Auto.Contratacion
{
    /// <summary>
    /// Vehicle version from the catalogue. Codes are strings, and Puertas and Potencia are
    /// nullable. FechaLanzamiento is a string here, unlike the DateTime in DatosVehiculoDgt, so its
    /// format comes from the source.
    /// </summary>
    [DataContract]
    public class VersionVehiculo
    {
        /// <summary>
        /// Código del vehiculo.
        /// </summary>
        [DataMember]
        public string CodVehiculo { get; set; }

        /// <summary>
        /// Código del uso del vehiculo.
        /// </summary>
        [DataMember]
        public string CodigoUso { get; set; }

        /// <summary>
        /// Código del subuso del vehiculo.
        /// </summary>
        [DataMember]
        public string CodigoSubuso { get; set; }

        /// <summary>
        /// Marca del vehiculo.
        /// </summary>
        [DataMember]
        public string Marca { get; set; }

        /// <summary>
        /// Modelo del vehiculo.
        /// </summary>
        [DataMember]
        public string Modelo { get; set; }

        /// <summary>
        /// Versión del vehiculo.
        /// </summary>
        [DataMember]
        public string Version { get; set; }

        /// <summary>
        /// Descripción del combustible del vehiculo.
        /// </summary>
        [DataMember]
        public string Combustible { get; set; }

        /// <summary>
        /// Número de puertas del vehiculo.
        /// </summary>
        [DataMember]
        public int? Puertas { get; set; }

        /// <summary>
        /// Potencia en kilovatios (KW) del vehiculo.
        /// </summary>
        [DataMember]
        public int? Potencia { get; set; }

        /// <summary>
        /// Fecha de lanzamiento al mercado del modelo del vehiculo.
        /// </summary>
        [DataMember]
        public string FechaLanzamiento { get; set; }
    }
}
