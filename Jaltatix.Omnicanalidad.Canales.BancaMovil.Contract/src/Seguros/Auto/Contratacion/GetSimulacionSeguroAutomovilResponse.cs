namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Auto.Contratacion
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Full simulation data together with its vehicle version and its chosen modality.
    /// </summary>
    [DataContract]
    public class GetSimulacionSeguroAutomovilResponse : BaseApiResponse
    {
        /// <summary>
        /// Datos de la simulación.
        /// </summary>
        [DataMember]
        public DatosPoliza Simulacion { get; set; }

        /// <summary>
        /// Datos del vehículo.
        /// </summary>
        [DataMember]
        public VersionVehiculo DatosAutomovil { get; set; }

        /// <summary>
        /// Datos de la modalidad.
        /// </summary>
        [DataMember]
        public Modalidad DatosModalidad { get; set; }
    }
}
