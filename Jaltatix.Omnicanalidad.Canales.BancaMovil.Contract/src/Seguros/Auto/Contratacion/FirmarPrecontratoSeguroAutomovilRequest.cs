using System;
using System.Runtime.Serialization;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Auto.Contratacion
{
    /// <summary>
    /// IdOperacion must be the identifier created when the operation was simulated or saved.
    /// </summary>
    [DataContract]  
    public class FirmarPrecontratoSeguroAutomovilRequest
    {
        /// <summary>
        /// Identificador de la operación a firmar.
        /// </summary>
        [DataMember]
        public Guid IdOperacion { get; set; }
    }
}
