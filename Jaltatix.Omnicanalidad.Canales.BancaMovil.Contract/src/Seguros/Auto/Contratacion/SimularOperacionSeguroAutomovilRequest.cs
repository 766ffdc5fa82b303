using System;
using System.Runtime.Serialization;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Auto.Contratacion
{
    /// <summary>
    /// IdOperacion stays null on the first step, and the service then creates the identifier.
    /// </summary>
    [DataContract]  
    public class SimularOperacionSeguroAutomovilRequest
    {
        /// <summary>
        /// Identificador de la operación que se debe iniciar. Si es el primer paso del flujo, se debe dejar a <c>null</c> y el servicio se encargará de generarlo. De lo contrario, se debe informar para que el servicio sepa qué operación inicializar.
        /// </summary>
        [DataMember]
        public Guid? IdOperacion { get; set; }

        /// <summary>
        /// Número de cuenta bancaria desde la cual se cargará la prima del seguro.
        /// </summary>
        [DataMember]
        public string CuentaCargo { get; set; }

        /// <summary>
        /// Nombre del creador.
        /// </summary>
        [DataMember]
        public string NombreCreador { get; set; }
    }
}
