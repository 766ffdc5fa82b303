/*
 * Starts an auto insurance operation with the full quote data. It carries the same vehicle, policy
 * and people sections as GetModalidadesRequest, but adds IdOperacion and uses
 * PreferenciasNuevaPolizaConModalidadDto, so the chosen modality and its amounts travel with the
 * request.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Auto.Contratacion
{
    [DataContract]
    public class IniciarOperacionSeguroAutomovilRequest
    {
        [DataMember]
        public Guid IdOperacion { get; set; }

        [DataMember]
        public DatosVehiculo DatosVehiculo { get; set; }

        [DataMember]
        public PolizaVigor PolizaVigor { get; set; }

        [DataMember]
        public PreferenciasNuevaPolizaConModalidadDto PreferenciasNuevaPoliza { get; set; }

        [DataMember]
        public Tomador Tomador { get; set; }

        [DataMember]
        public Propietario Propietario { get; set; }

        /// <summary>
        /// Additional drivers; Tomador, Propietario and each Conductor all share the Persona
        /// fields.
        /// </summary>
        [DataMember]
        public IEnumerable<Conductor> Conductores { get; set; }
    }
}
