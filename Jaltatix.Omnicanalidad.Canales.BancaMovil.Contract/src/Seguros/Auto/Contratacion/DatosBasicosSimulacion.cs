/*
 * Carries the operation id, simulation date and the vehicle's make, model and registration, all
 * serialized as data members.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Auto.Contratacion
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// Summary of a saved car insurance simulation.
    /// </summary>
    [DataContract]
    public class DatosBasicosSimulacion
    {
        /// <summary>
        /// With [DataContract] on the class, DataContractSerializer writes only members marked
        /// [DataMember]; a new property left unmarked would be skipped.
        /// </summary>
        [DataMember]
        public Guid IdOperacion { get; set; }

        [DataMember]
        public DateTime FechaSimulacion { get; set; }

        [DataMember]
        public string Marca { get; set; }

        [DataMember]
        public string Modelo { get; set; }

        [DataMember]
        public string Matricula { get; set; }
    }
}
