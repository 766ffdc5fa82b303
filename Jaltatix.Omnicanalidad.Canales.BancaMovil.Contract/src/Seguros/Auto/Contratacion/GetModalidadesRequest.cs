namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Auto.Contratacion
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    /// Same data as IniciarOperacionSeguroAutomovilRequest but with no operation id, and the
    /// preferences do not yet carry a chosen modality.
    /// </summary>
    [DataContract]
    public class GetModalidadesRequest
    {
        /// <summary>
        /// Datos del vehículo.
        /// </summary>
        [DataMember]
        public DatosVehiculo DatosVehiculo { get; set; }

        /// <summary>
        /// Datos de la póliza.
        /// </summary>
        [DataMember]
        public PolizaVigor PolizaVigor { get; set; }

        /// <summary>
        /// Preferencias de nueva póliza.
        /// </summary>
        [DataMember]
        public PreferenciasNuevaPoliza PreferenciasNuevaPoliza { get; set; }

        /// <summary>
        /// Datos del tomador.
        /// </summary>
        [DataMember]
        public Tomador Tomador { get; set; }

        /// <summary>
        /// Datos del propietario.
        /// </summary>
        [DataMember]
        public Propietario Propietario { get; set; }

        /// <summary>
        /// Listado de conductores.
        /// </summary>
        [DataMember]
        public IEnumerable<Conductor> Conductores { get; set; }
    }
}
