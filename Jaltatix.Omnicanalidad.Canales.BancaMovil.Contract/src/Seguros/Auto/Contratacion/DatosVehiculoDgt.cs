namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Auto.Contratacion
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// One entry per vehicle match returned by the registry lookup. Value-type members (ints,
    /// FechaLanzamiento) cannot be null, so a missing value arrives as 0 or DateTime.MinValue and
    /// cannot be told apart from a real zero. Vip is a free string; nothing here limits it to G or
    /// V.
    /// </summary>
    [DataContract]
    public class DatosVehiculoDgt
    {
        /// <summary>
        /// Código del Vehiculo.
        /// Líneas 3 a 7 del fichero de DATOS FIJOS.
        /// </summary>
        [DataMember]
        public long CodigoVehiculo { get; set; }

        /// <summary>
        /// Código del Tipo de Vehículo.
        /// </summary>
        [DataMember]
        public int CodigoTipoVehiculo { get; set; }

        /// <summary>
        /// Categoría del Vehículo.
        /// </summary>
        [DataMember]
        public int Categoria { get; set; }

        /// <summary>
        /// Marca del Vehículo.
        /// </summary>
        [DataMember]
        public string Marca { get; set; }

        /// <summary>
        /// Modelo del vehículo.
        /// </summary>
        [DataMember]
        public string Modelo { get; set; }

        /// <summary>
        /// Version del Vehículo.
        /// </summary>
        [DataMember]
        public string Version { get; set; }

        /// <summary>
        /// Número de Puertas del Vehículo.
        /// </summary>
        [DataMember]
        public int Puertas { get; set; }

        /// <summary>
        /// Potencia en Kilovatios del Motor.
        /// </summary>
        [DataMember]
        public int Potencia { get; set; }

        /// <summary>
        /// Descripción de la Tipología del Vehículo.
        /// </summary>
        [DataMember]
        public string TipoVehiculo { get; set; }

        /// <summary>
        /// Descripción del Tipo de Combustible.
        /// </summary>
        [DataMember]
        public string TipoCombustible { get; set; }

        /// <summary>
        /// Tara del Vehículo.
        /// </summary>
        [DataMember]
        public int Tara { get; set; }

        /// <summary>
        /// PMA del Vehículo.
        /// </summary>
        [DataMember]
        public int Pma { get; set; }

        /// <summary>
        /// Cilindrada del Vehículo.
        /// </summary>
        [DataMember]
        public int Cilindrada { get; set; }

        /// <summary>
        /// Volumen del Vehículo.
        /// </summary>
        [DataMember]
        public int Volumen { get; set; }

        /// <summary>
        /// Descripción del Tipo de Chasis del Vehículo.
        /// </summary>
        [DataMember]
        public string TipoChasis { get; set; }

        /// <summary>
        /// Descripción del tipo de longitud del Vehículo.
        /// </summary>
        [DataMember]
        public string TipoLongitud { get; set; }

        /// <summary>
        /// Descripción del tipo de Caja del Vehículo.
        /// </summary>
        [DataMember]
        public string TipoCaja { get; set; }

        /// <summary>
        /// Descripción del tipo de Cerramiento del Vehículo.
        /// </summary>
        [DataMember]
        public string TipoCerramiento { get; set; }

        /// <summary>
        /// Descripción del Tipo de Techro del Vehículo.
        /// </summary>
        [DataMember]
        public string TipoTecho { get; set; }

        /// <summary>
        /// Fecha de Lanzamiento del Vehiculo.
        /// </summary>
        [DataMember]
        public DateTime FechaLanzamiento { get; set; }

        /// <summary>
        /// Número de Plazas del Vehículo.
        /// </summary>
        [DataMember]
        public int Plazas { get; set; }

        /// <summary>
        /// Indica si el Código de Vehículo pertenece al Catálogo General o Catálogo VIP.
        /// G - Catálogo General.
        /// V - Catálogo VIP.
        /// </summary>
        [DataMember]
        public string Vip { get; set; }

        /// <summary>
        /// Código de la Clase de Vehículo.
        /// </summary>
        [DataMember]
        public string ClaseVehiculo { get; set; }

        /// <summary>
        /// Indica si el Vehículo admite la contratación de Remolque o Semirremolque.
        /// </summary>
        [DataMember]
        public string PermiteRemolque { get; set; }
    }
}
