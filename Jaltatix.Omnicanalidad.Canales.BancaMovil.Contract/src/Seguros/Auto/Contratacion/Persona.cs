namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Auto.Contratacion
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// Clase base para los objetos persona, que contienen los datos de usuario.
    /// </summary>
    [DataContract]
    public class Persona
    {
        /// <summary>
        /// Nombre del usuario.
        /// </summary>
        [DataMember]
        public string Nombre { get; set; }

        /// <summary>
        /// Primer apellido del usuario.
        /// </summary>
        [DataMember]
        public string Apellido1 { get; set; }

        /// <summary>
        /// Segundo apellido del usuario.
        /// </summary>
        [DataMember]
        public string Apellido2 { get; set; }

        /// <summary>
        /// NIF del usuario.
        /// </summary>
        [DataMember]
        public string Nif { get; set; }

        /// <summary>
        /// Código del país de nacionalidad del usuario.
        /// </summary>
        [DataMember]
        public string Pais { get; set; }

        /// <summary>
        /// Fecha de nacimiento del usuario.
        /// </summary>
        [DataMember]
        public DateTime FechaNacimiento { get; set; }

        /// <summary>
        /// Dirección del domicilio del usuario.
        /// </summary>
        [DataMember]
        public string Direccion { get; set; }

        /// <summary>
        /// Código del tipo de vía del usuario.
        /// </summary>
        [DataMember]
        public string TipoVia { get; set; }

        /// <summary>
        /// Código postal del usuario.
        /// </summary>
        [DataMember]
        public string CodigoPostal { get; set; }

        /// <summary>
        /// Población del usuario.
        /// </summary>
        [DataMember]
        public string Poblacion { get; set; }

        /// <summary>
        /// Provincia del usuario.
        /// </summary>
        [DataMember]
        public string Provincia { get; set; }

        /// <summary>
        /// Fecha de obtención del carnet del usuario.
        /// </summary>
        [DataMember]
        public DateTime FechaCarnet { get; set; }

        /// <summary>
        /// Código del tipo de carnet del usuario.
        /// </summary>
        [DataMember]
        public int TipoCarnet { get; set; }
    }
}
