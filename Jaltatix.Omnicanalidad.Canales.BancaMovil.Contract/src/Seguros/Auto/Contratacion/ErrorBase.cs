namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Auto.Contratacion
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Error returned with a modalities quote. It is carried in GetModalidadesResponse.Errores.
    /// </summary>
    [DataContract]
    public class ErrorBase
    {
        /// <summary>
        /// Código del error.
        /// </summary>
        [DataMember]
        public string Codigo { get; set; }

        /// <summary>
        /// Mensaje del error.
        /// </summary>
        [DataMember]
        public string Mensaje { get; set; }
    }
}
