using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Auto.Contratacion
{
    /// <summary>
    /// Coincidencias counts the registry matches, and DatosVehiculo holds one entry per match.
    /// FechaMatriculacion is non-nullable and becomes DateTime.MinValue when absent. Tipo_Matricula
    /// keeps the underscore as its wire name.
    /// </summary>
    [DataContract]
    public class GetDatosDgtAutomovilResponse : BaseApiResponse
    {
        /// <summary>
        /// Colección de Datos del Vehículo.
        /// </summary>
        [DataMember]
        public IEnumerable<DatosVehiculoDgt> DatosVehiculo { get; set; }

        /// <summary>
        /// Código situación del Vehículo.
        /// </summary>
        [DataMember]
        public int CodigoConsultaDgt { get; set; }

        /// <summary>
        /// Número de los Registros que han coincidido en la búsqueda.
        /// </summary>
        [DataMember]
        public int Coincidencias { get; set; }

        /// <summary>
        /// Matrícula del Vehículo.
        /// </summary>
        [DataMember]
        public string Matricula { get; set; }

        /// <summary>
        /// Matrícula del Vehículo de tres ruedas.
        /// </summary>
        [DataMember]
        public string MatriculaCicos { get; set; }

        /// <summary>
        /// Tipo de Matrícula del Vehículo.
        /// </summary>
        [DataMember]
        public string Tipo_Matricula { get; set; }

        /// <summary>
        /// Fecha de Matriculación del Vehículo.
        /// </summary>
        [DataMember]
        public DateTime FechaMatriculacion { get; set; }

        /// <summary>
        /// Provincia de Matriculación del Vehículo.
        /// </summary>
        [DataMember]
        public string ProvinciaMatriculacion { get; set; }

        /// <summary>
        /// Tipo de Placa del Vehículo.
        /// </summary>
        [DataMember]
        public string TipoPlaca { get; set; }

        /// <summary>
        /// Provincia de la Circulación del Vehículo.
        /// </summary>
        [DataMember]
        public string ProvinciaCirculacion { get; set; }

        /// <summary>
        /// Número Bastidor del Vehículo.
        /// </summary>
        [DataMember]
        public string Bastidor { get; set; }
    }
}
