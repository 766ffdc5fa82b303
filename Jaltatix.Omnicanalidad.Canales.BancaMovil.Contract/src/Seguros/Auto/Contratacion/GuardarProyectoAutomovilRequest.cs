namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Auto.Contratacion
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Saves a draft policy; the response returns its IdOperacion.
    /// </summary>
    [DataContract]
    public class GuardarProyectoAutomovilRequest
    {
        /// <summary>
        /// Datos para registrar la póliza.
        /// </summary>
        [DataMember]
        public DatosPoliza DatosPoliza { get; set; }
    }
}
